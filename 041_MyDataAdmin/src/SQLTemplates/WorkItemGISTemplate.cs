/*
 * Produces one of two fixed scripts for work item map data, chosen by the constructor flag. With
 * false, it creates a WorkItem_GIS table holding one point per work item, keyed by and referencing
 * WorkItem.Oid. With true, it rebuilds three views that split those points by completion and due
 * date. All names are constants, so no caller input reaches the SQL. The views read WorkItem_GIS,
 * so the table script must run first.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;

namespace MyData.Admin.SQLTemplates
{
    public class WorkItemGISTemplate : ISQLTemplate
    {
        private const string WorkItemGisTable = "WorkItem_GIS";

        private const string OverDueWorkItemView = "WorkItem_Overdue_GISV";

        private const string OutStandingWorkItemView = "WorkItem_Outstanding_GISV";

        private const string ClosedWorkItemView = "WorkItem_Complete_GISV";

        private bool _isView;

        /// <summary>
        /// The NOT EXISTS guard means a repeat run leaves an existing table and its data in place.
        /// </summary>
        private string _templateCommand = @"
            IF NOT EXISTS (SELECT * FROM sysobjects WHERE name = '<GISTABLENAME>' and xtype='U')
            CREATE TABLE <GISTABLENAME>(
	            [WorkItemOid] [UniqueIdentifier] NOT NULL,
	            [GeoPoint] [geometry] NULL,
                [_Timestamp] [datetime] NULL,
                CONSTRAINT pk_<GISTABLENAME> PRIMARY KEY CLUSTERED (WorkItemOid),
                CONSTRAINT fk_<GISTABLENAME> FOREIGN KEY(WorkItemOid)
                REFERENCES WorkItem(Oid))
        ";

        /// <summary>
        /// The overdue view selects incomplete items with DueDate &lt; GETDATE(), the past dates the
        /// outstanding view excludes. GETDATE() is evaluated on each query, so view membership
        /// changes over time without the views being rebuilt.
        /// </summary>
        private string _view_TemplateCommand = @"
        IF EXISTS (SELECT * FROM sysobjects WHERE name = '<OVERDUEVIEW>' and xtype='V')
        DROP VIEW <OVERDUEVIEW>
        GO
        CREATE VIEW <OVERDUEVIEW> AS
        SELECT WorkItem.ID, <GISTABLENAME>.GeoPoint
        FROM <GISTABLENAME> JOIN WorkItem ON <GISTABLENAME>.WorkItemOid = WorkItem.Oid AND WorkItem.CompleteDate IS NULL AND WorkItem.DueDate < GETDATE()
        GO

        IF EXISTS (SELECT * FROM sysobjects WHERE name = '<CLOSEDVIEW>' and xtype='V')
        DROP VIEW <CLOSEDVIEW>
        GO
        CREATE VIEW <CLOSEDVIEW> AS
        SELECT WorkItem.ID, <GISTABLENAME>.GeoPoint
        from <GISTABLENAME> join WorkItem on <GISTABLENAME>.WorkItemOid = WorkItem.Oid AND WorkItem.CompleteDate IS NOT NULL
        GO

        IF EXISTS (SELECT * FROM sysobjects WHERE name = '<OUTSTANDINGVIEW>' and xtype='V')
        DROP VIEW <OUTSTANDINGVIEW>
        GO
        CREATE VIEW <OUTSTANDINGVIEW> AS
        SELECT  WorkItem.ID, <GISTABLENAME>.GeoPoint
        from <GISTABLENAME> join WorkItem on <GISTABLENAME>.WorkItemOid = WorkItem.Oid AND WorkItem.CompleteDate IS NULL AND (WorkItem.DueDate IS NULL or WorkItem.DueDate >= GETDATE())
        ";

        public WorkItemGISTemplate(bool isView)
        {
            _isView = isView;
        }
        public string GetCommandString()
        {
            var retString = "";

            if (_isView)
            {
                // Every work item is in exactly one view. A non-null CompleteDate puts it in the
                // closed view. A null CompleteDate puts it in the overdue view if DueDate is
                // before now, or in the outstanding view if DueDate is null or not in the past.
                // The joins are inner, so GIS rows with no matching work item appear in none of
                // them.
                retString = _view_TemplateCommand.Replace("<GISTABLENAME>", WorkItemGisTable)
                    .Replace("<OVERDUEVIEW>", OverDueWorkItemView)
                    .Replace("<CLOSEDVIEW>", ClosedWorkItemView)
                    .Replace("<OUTSTANDINGVIEW>", OutStandingWorkItemView);     
            }
            else
            {
                retString = _templateCommand.Replace("<GISTABLENAME>", WorkItemGisTable);
            }

            return retString;
        }

        public bool ExecuteCommand(DbCommand command)
        {
            // The view script has five GO separators and runs as six batches: a drop guard and a
            // CREATE VIEW for each of the three views. If a piece fails, the exception propagates
            // and the views before it stay rebuilt.
            var go = new Regex("GO");
            var splitedlist = go.Split(GetCommandString());

            if (splitedlist != null && splitedlist.Count() > 0)
            {
                foreach (string str in splitedlist)
                {
                    command.CommandText = str;
                    command.ExecuteNonQuery();
                }

            }
            return true;
        }
    }
}

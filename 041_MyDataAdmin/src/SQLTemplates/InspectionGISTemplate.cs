/*
 * Produces one of two fixed scripts for inspection map data, chosen by the constructor flag. With
 * false, it creates an Inspection_GIS table with one point per InspectionsAssets row, keyed by and
 * referencing that row's Oid. With true, it drops and recreates four views that sort those points
 * by the parent inspection's status. All names are constants, so no caller input reaches the SQL.
 * The views read Inspection_GIS, so the table script has to run first.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;

namespace MyData.Admin.SQLTemplates
{
    public class InspectionGISTemplate : ISQLTemplate
    {
        private const string InspectionGisTable = "Inspection_GIS";

        private const string InspectionCreatedView = "Inspection_Created_GISV";

        private const string InspectionCompleteView = "Inspection_Complete_GISV";

        private const string InspectionInprogressView = "Inspection_Inprogress_GISV";

        private const string InspectionScheduledView = "Inspection_Scheduled_GISV";

        private bool _isView;

        /// <summary>
        /// The NOT EXISTS guard means a repeat run leaves an existing table and its data in place.
        /// </summary>
        private string _templateCommand = @"
            IF NOT EXISTS (SELECT * FROM sysobjects WHERE name = '<GISTABLENAME>' and xtype='U')
            CREATE TABLE <GISTABLENAME>(
	            [InspectionsAssetsOid] [UniqueIdentifier] NOT NULL,
	            [GeoPoint] [geometry] NULL,
                [_Timestamp] [datetime] NULL,
                CONSTRAINT pk_<GISTABLENAME> PRIMARY KEY CLUSTERED (InspectionsAssetsOid),
                CONSTRAINT fk_<GISTABLENAME> FOREIGN KEY(InspectionsAssetsOid)
                REFERENCES InspectionsAssets(Oid))
        ";

        /// <summary>
        /// Each view joins the GIS point to its InspectionsAssets row and then, by inner join, to
        /// the Inspection. A point whose asset row has no inspection therefore appears in none of
        /// the views. Status 5 feeds the scheduled view, 6 the in-progress view, and 7 the complete
        /// view. The created view takes every status except 11, 5, 6 and 7, so status 11 is shown
        /// nowhere.
        /// </summary>
        private string _view_TemplateCommand = @"

        IF EXISTS (SELECT * FROM sysobjects WHERE name = '<INSPECTIONCREATED>' and xtype='V')
        DROP VIEW <INSPECTIONCREATED>
        GO

        CREATE VIEW <INSPECTIONCREATED> AS
        SELECT TOP (100) PERCENT ia.ID,igis.GeoPoint, ip.InspectionType
        FROM dbo.<GISTABLENAME> as igis
        LEFT JOIN dbo.InspectionsAssets AS ia  ON igis.InspectionsAssetsOid = ia.Oid 
        INNER JOIN dbo.Inspection AS ip ON ia.Inspections = ip.Oid
        WHERE (ip.Status <> 11 AND ip.Status <> 5 AND ip.Status <> 6 AND ip.Status <> 7 )
        GO

        IF EXISTS (SELECT * FROM sysobjects WHERE name = '<INSPECTIONSCHEDULED>' and xtype='V')
        DROP VIEW <INSPECTIONSCHEDULED>
        GO

        CREATE VIEW <INSPECTIONSCHEDULED> AS
        SELECT TOP (100) PERCENT ia.ID,igis.GeoPoint, ip.InspectionType
        FROM dbo.<GISTABLENAME> as igis
        LEFT JOIN dbo.InspectionsAssets AS ia  ON igis.InspectionsAssetsOid = ia.Oid 
        INNER JOIN dbo.Inspection AS ip ON ia.Inspections = ip.Oid 
        WHERE ip.Status = 5
        GO

        IF EXISTS (SELECT * FROM sysobjects WHERE name = '<INSPECTIONINPROGRESS>' and xtype='V')
        DROP VIEW <INSPECTIONINPROGRESS>
        GO

        CREATE VIEW <INSPECTIONINPROGRESS> AS
        SELECT TOP (100) PERCENT ia.ID,igis.GeoPoint, ip.InspectionType
        FROM dbo.<GISTABLENAME> as igis
        LEFT JOIN dbo.InspectionsAssets AS ia  ON igis.InspectionsAssetsOid = ia.Oid 
        INNER JOIN dbo.Inspection AS ip ON ia.Inspections = ip.Oid 
        WHERE ip.Status = 6
        GO

        IF EXISTS (SELECT * FROM sysobjects WHERE name = '<INSPECTIONCOMPLETE>' and xtype='V')
        DROP VIEW <INSPECTIONCOMPLETE>
        GO

        CREATE VIEW <INSPECTIONCOMPLETE> AS
        SELECT TOP (100) PERCENT ia.ID,igis.GeoPoint, ip.InspectionType
        FROM dbo.<GISTABLENAME> as igis
        LEFT JOIN dbo.InspectionsAssets AS ia  ON igis.InspectionsAssetsOid = ia.Oid 
        INNER JOIN dbo.Inspection AS ip ON ia.Inspections = ip.Oid 
        WHERE ip.Status = 7
        ";

        public InspectionGISTemplate(bool isView)
        {
            _isView = isView;
        }

        public string GetCommandString()
        {
            var retString = "";

            if (_isView)
            {
                // Each placeholder is replaced with its constant view name. For example,
                // <INSPECTIONSCHEDULED> becomes Inspection_Scheduled_GISV.
                retString =
                    _view_TemplateCommand.Replace("<GISTABLENAME>", InspectionGisTable)
                        .Replace("<INSPECTIONCREATED>", InspectionCreatedView)
                        .Replace("<INSPECTIONSCHEDULED>", InspectionScheduledView)
                        .Replace("<INSPECTIONINPROGRESS>", InspectionInprogressView)
                        .Replace("<INSPECTIONCOMPLETE>", InspectionCompleteView);
            }
            else
            {
                retString = _templateCommand.Replace("<GISTABLENAME>", InspectionGisTable);
            }

            return retString;
        }

        public bool ExecuteCommand(DbCommand command)
        {
            // The view script has seven GO separators, so it runs as eight batches in order: a
            // drop guard and a CREATE VIEW for each of the four views. The table script has none
            // and runs as one.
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

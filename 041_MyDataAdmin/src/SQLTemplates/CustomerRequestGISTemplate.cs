/*
 * Produces one of two fixed scripts for customer request map data, chosen by the constructor flag.
 * With false, it creates a CustomerRequest_GIS table holding one point per request, keyed by and
 * referencing the request's Oid. With true, it creates three views over that table split by
 * request status. All names are constants, so no caller input reaches the SQL text. The views read
 * CustomerRequest_GIS, so the table script has to run before the view script.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;

namespace MyData.Admin.SQLTemplates
{
    public class CustomerRequestGISTemplate : ISQLTemplate
    {
        private const string CustomerRequestGisTable = "CustomerRequest_GIS";
        private const string CustomerRequestViewInprogress = "CustomerRequest_Inprogress_GISV";
        private const string CustomerRequestViewComplete = "CustomerRequest_Complete_GISV";
        private const string CustomerRequestViewCreated = "CustomerRequest_Created_GISV";

        private bool _isView;

        /// <summary>
        /// The NOT EXISTS guard means a repeat run leaves an existing table and its rows in place.
        /// </summary>
        private string _templateCommand = @"
            IF NOT EXISTS (SELECT * FROM sysobjects WHERE name = '<GISTABLENAME>' and xtype='U')
            CREATE TABLE <GISTABLENAME>(
	            [CustomerRequestOid] [UniqueIdentifier] NOT NULL,
	            [GeoPoint] [geometry] NULL,
                [_Timestamp] [datetime] NULL,
                CONSTRAINT pk_<GISTABLENAME> PRIMARY KEY CLUSTERED (CustomerRequestOid),
                CONSTRAINT fk_<GISTABLENAME> FOREIGN KEY(CustomerRequestOid)
                REFERENCES customerRequest(Oid))
        ";


        /// <summary>
        /// Status 2 goes to the in-progress view, status 3 to the complete view, and every other
        /// status to the created view. The joins are LEFT, but the WHERE tests on cr.Status drop
        /// GIS rows without a matching request, because a null status fails both = and &lt;&gt;.
        /// </summary>
        private string _view_TemplateCommand = @"
        IF EXISTS (SELECT * FROM sysobjects WHERE name = '<CUSTOMERREQUESTINPROGRESS>' and xtype='V')
        DROP VIEW <CUSTOMERREQUESTINPROGRESS>
        GO

        CREATE VIEW <CUSTOMERREQUESTINPROGRESS> AS 
        SELECT TOP (100) PERCENT cr.ID, crgis.GeoPoint,  cr.RequestType
        FROM dbo.<GISTABLENAME> as crgis 
        LEFT JOIN dbo.CustomerRequest AS cr on crgis.CustomerRequestOid = cr.Oid 
        WHERE cr.Status = 2
        GO

        IF EXISTS (SELECT * FROM sysobjects WHERE name = '<CUSTOMERREQUESTCOMPLETE>' and xtype='V')
        DROP VIEW <CUSTOMERREQUESTCOMPLETE>
        GO

        CREATE VIEW <CUSTOMERREQUESTCOMPLETE> AS 
        SELECT TOP (100) PERCENT cr.ID, crgis.GeoPoint,  cr.RequestType
        FROM dbo.<GISTABLENAME> as crgis 
        LEFT JOIN dbo.CustomerRequest AS cr on crgis.CustomerRequestOid = cr.Oid 
        WHERE cr.Status = 3
        GO
        
        IF EXISTS (SELECT * FROM sysobjects WHERE name = '<CUSTOMERREQUESTCREATED>' and xtype='V')
        DROP VIEW <CUSTOMERREQUESTCREATED>
        GO

        CREATE VIEW <CUSTOMERREQUESTCREATED> AS 
        SELECT TOP (100) PERCENT cr.ID, crgis.GeoPoint,  cr.RequestType
        FROM dbo.<GISTABLENAME> as crgis 
        LEFT JOIN dbo.CustomerRequest AS cr on crgis.CustomerRequestOid = cr.Oid
        WHERE (cr.Status <> 2 AND cr.Status <> 3)
         
        ";

        public CustomerRequestGISTemplate(bool isView)
        {
            _isView = isView;
        }

        public string GetCommandString()
        {
            var retString = "";

            if (_isView)
            {
                retString = _view_TemplateCommand.Replace("<GISTABLENAME>", CustomerRequestGisTable)
                    .Replace("<CUSTOMERREQUESTINPROGRESS>", CustomerRequestViewInprogress)
                    .Replace("<CUSTOMERREQUESTCOMPLETE>", CustomerRequestViewComplete)
                    .Replace("<CUSTOMERREQUESTCREATED>", CustomerRequestViewCreated);
            }
            else
            {
                retString = _templateCommand.Replace("<GISTABLENAME>", CustomerRequestGisTable);
            }

            return retString;
        }

        public bool ExecuteCommand(DbCommand command)
        {
            // Each view is dropped and recreated in its own batch, because CREATE VIEW must open a
            // batch. The pieces run in order. If one piece throws, the views before it are already
            // rebuilt.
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

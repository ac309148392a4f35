/*
 * Creates a companion geometry table for a category table unless a user table of that name already
 * exists. The name is the category name plus _GIS, so Pumps gives Pumps_GIS with constraints
 * pk_Pumps_GIS and fk_Pumps_GIS. AssetUniqueID is both the primary key and a foreign key to the
 * category's uniqueID, so each category row has at most one polygon, line and point.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;

namespace MyData.Admin.SQLTemplates
{
    public class CategoryGISTemplate : ISQLTemplate
    {
        private string _categoryTableName;
        private string _gisTableName;

        private string _templateCommand = @"
            IF NOT EXISTS (SELECT * FROM sysobjects WHERE name = '<GISTABLENAME>' and xtype='U')
            CREATE TABLE <GISTABLENAME>(
	            [AssetUniqueID] [int] NOT NULL,
	            [GeoPolygon] [geometry] NULL,
	            [GeoLine] [geometry] NULL,
	            [GeoPoint] [geometry] NULL,
                [_Timestamp] [datetime] NULL,
                CONSTRAINT pk_<GISTABLENAME> PRIMARY KEY CLUSTERED (AssetUniqueID),
                CONSTRAINT fk_<GISTABLENAME> FOREIGN KEY(AssetUniqueID)
                REFERENCES <CATEGORYTABLENAME>(uniqueID))
        ";



        public CategoryGISTemplate(string categoryTableName)
        {
            _categoryTableName = categoryTableName;
            _gisTableName = _categoryTableName + "_GIS";
        }

        public string GetCommandString()
        {
            var retString = "";

            retString = _templateCommand.Replace("<GISTABLENAME>", _gisTableName)
                                            .Replace("<CATEGORYTABLENAME>", _categoryTableName);

            return retString;
        }

        /// <summary>
        /// The template has no GO separator, so the statement goes out as one batch. Running it
        /// again leaves an existing table and its rows untouched because of the NOT EXISTS guard.
        /// </summary>
        public bool ExecuteCommand(DbCommand command)
        {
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

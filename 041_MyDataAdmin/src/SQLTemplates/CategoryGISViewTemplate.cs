/*
 * Recreates a view named after a category table plus _GISV, which pairs each row of the category's
 * _GIS table with that asset's assetID and assetName. The drop-if-exists step and the CREATE VIEW
 * are separated by GO and run as two commands, because CREATE VIEW must be the first statement in
 * its batch. The view reads the _GIS table that CategoryGISTemplate creates, so that table has to
 * exist first.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;

namespace MyData.Admin.SQLTemplates
{
    public class CategoryGISViewTemplate : ISQLTemplate
    {
        private string _categoryTableName;
        private string _gisTableName;
        private string _gisViewTableName;

        private string _templateCommand = @"
        IF EXISTS (SELECT * FROM sysobjects WHERE name = '<GISVIEWTABLENAME>' and xtype='V')
        DROP VIEW <GISVIEWTABLENAME>
        GO
        CREATE VIEW <GISVIEWTABLENAME> AS
        SELECT <GISTABLENAME>.AssetUniqueID, <CATEGORYTABLENAME>.assetID, <CATEGORYTABLENAME>.assetName,
        <GISTABLENAME>.GeoLine,<GISTABLENAME>.GeoPoint, <GISTABLENAME>.GeoPolygon
         from <GISTABLENAME> left join <CATEGORYTABLENAME> on <GISTABLENAME>.AssetUniqueID = <CATEGORYTABLENAME>.uniqueID
        ";



        public CategoryGISViewTemplate(string categoryTableName)
        {
            _categoryTableName = categoryTableName;
            _gisTableName = _categoryTableName + "_GIS";
            _gisViewTableName = _categoryTableName + "_GISV";
        }

        public string GetCommandString()
        {
            var retString = "";

            // For example, category Pumps maps to Pumps_GIS and Pumps_GISV. The left join keeps
            // GIS rows that have no matching category row and gives them null assetID and
            // assetName.
            retString = _templateCommand.Replace("<GISTABLENAME>", _gisTableName)
                                            .Replace("<CATEGORYTABLENAME>", _categoryTableName)
                                            .Replace("<GISVIEWTABLENAME>", _gisViewTableName);

            return retString;
        }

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

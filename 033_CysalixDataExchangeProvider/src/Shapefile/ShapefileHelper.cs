/*
 * Converts between shapefile attribute data and DataTables. ReadFrom loads the records of the .dbf
 * file beside a .shp file into an all-string table and reads no geometry. WriteTo goes the other
 * way. It writes each row as a point feature at (0,0), with one 254-character text field per
 * column, named by the column name cut to 10 characters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Dbf;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using NetTopologySuite.IO.Esri.Shapefiles.Writers;

namespace Cysalix.DataExchange.Provider.Shapefile
{
    public static class ShapefileHelper
    {
        public static DataTable ReadFrom(string path)
        {
            // The attribute file is found by name, e.g. roads.shp -> roads.dbf.
            string dbfName = path.Replace(".shp", ".dbf");
            DbfReader reader = new DbfReader(dbfName, null);
            DbfFieldCollection fields = reader.Fields;

            DataTable dataTable = new DataTable();
            for (int i = 0; i < fields.Count; i++)
            {
                // Every column is typed string, whatever the dBASE field type is.
                dataTable.Columns.Add(fields[i].Name, typeof(string));
            }

            while (reader.Read())
            {
                object[] dataList = fields.GetValues();
                DataRow dr = dataTable.NewRow();

                for (int i = 0; i < fields.Count; i++)
                {
                    // Null field values become "", so the returned table never holds DBNull.
                    string item = "";
                    if (dataList[i] != null)
                    {
                        item = dataList[i].ToString();
                    }
                    
                    dr[fields[i].Name] = item;
                }

                dataTable.Rows.Add(dr);
            }
            reader.Dispose();

            return dataTable;
        }

        public static void WriteTo(string path, DataTable dt)
        {
            // A table with no columns or no rows writes no file at all.
            if (dt.Columns.Count == 0 || dt.Rows.Count == 0) return;

            
            Dictionary<String, string> conflictKeys = new Dictionary<string, string>();
            ShapefileWriterOptions options = new ShapefileWriterOptions(ShapeType.Point);
            foreach (DataColumn dataColumn in dt.Columns)
            {
                String columnName = dataColumn.ColumnName;
                // Names are cut to 10 characters (dBASE); two columns sharing a cut name throw rather than
                // overwrite each other.
                if (columnName.Length > 10)
                    columnName = columnName.Substring(0, 10);
                if (conflictKeys.Keys.Contains(columnName))
                    throw new Exception("Duplicate header names.");
                conflictKeys.Add(columnName,dataColumn.ColumnName);
                
                // Each column becomes a text field of 254 characters, the dBASE maximum.
                options.AddCharacterField(columnName, 254);
            }

            List<Feature> features = new List<Feature>();
            foreach (DataRow dataRow in dt.Rows)
            {
                Feature f=new Feature();
                AttributesTable attributesTable=new AttributesTable();
                foreach (KeyValuePair<string, string> conflictKeyPair in conflictKeys)
                {
                    // The value is read by the full column name and stored under the cut field
                    // name. DBNull.ToString() gives "", so null cells are written as empty text.
                    attributesTable.Add(conflictKeyPair.Key,dataRow[conflictKeyPair.Value].ToString());
                }
                // The writer is set up for points, and the table carries no coordinates, so every
                // feature gets the same dummy point.
                f.Geometry=new Point(0,0);
                f.Attributes = attributesTable;
                features.Add(f);
            }
            // Disposing the writer finishes and closes the shapefile's files.
            using (ShapefileWriter w = NetTopologySuite.IO.Esri.Shapefile.OpenWrite(path, options))
            {
                w.Write(features);
            }
        }
    }
}

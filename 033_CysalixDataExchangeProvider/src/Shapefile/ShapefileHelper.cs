using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;

namespace Cysalix.DataExchange.Provider.Shapefile
{
    /// <summary>
    /// Reads and writes only the dBase attribute table of a shapefile; geometry is never read and
    /// is written as a placeholder.
    /// </summary>
    public static class ShapefileHelper
    {
        public static DataTable ReadFrom(string path)
        {
            // Replaces every ".shp" in the path, case-sensitively; a path without it is opened as
            // given.
            string dbfName = path.Replace(".shp", ".dbf");
            DbaseFileReader reader = new DbaseFileReader(dbfName);
            DbaseFileHeader header = reader.GetHeader();

            DataTable dataTable = new DataTable();
            foreach (DbaseFieldDescriptor dbaseFieldDescriptor in header.Fields)
            {
                // Every column is read as string, whatever its dBase type.
                dataTable.Columns.Add(dbaseFieldDescriptor.Name, typeof(string));
            }

            foreach (object o in reader)
            {
                System.Collections.ArrayList dataList = o as System.Collections.ArrayList;
                DataRow dr = dataTable.NewRow();

                for (int i = 0; i < header.Fields.Length; i++)
                {
                    string item = "";
                    // Null field values become empty strings.
                    if (dataList[i] != null)
                    {
                        item = dataList[i].ToString();
                    }
                    
                    dr[header.Fields[i].Name] = item;
                }

                dataTable.Rows.Add(dr);
            }

            return dataTable;
        }

        public static void WriteTo(string path, DataTable dt)
        {
            // A table with no columns or no rows writes no files at all.
            if (dt.Columns.Count == 0 || dt.Rows.Count == 0) return;

            
            Dictionary<String, string> conflictKeys = new Dictionary<string, string>();
            DbaseFileHeader dfh = new DbaseFileHeader()
            {
                NumRecords = dt.Rows.Count,
                NumFields = dt.Columns.Count,
            };
            foreach (DataColumn dataColumn in dt.Columns)
            {
                String columnName = dataColumn.ColumnName;
                // Names are cut to 11 characters; two columns sharing a cut name throw rather than
                // overwrite each other.
                if (columnName.Length > 11)
                    columnName = columnName.Substring(0, 11);
                if (conflictKeys.Keys.Contains(columnName))
                    throw new Exception("Duplicate header names.");
                conflictKeys.Add(columnName,dataColumn.ColumnName);
                
                // Every column is written as a 254-character text field.
                dfh.AddColumn(columnName, 'C', 254, 0);
            }

            // The writer takes the base name without the extension.
            ShapefileDataWriter w = new ShapefileDataWriter(path.Replace(".shp",""),GeometryFactory.Fixed);
            w.Header = dfh;

            List<Feature> features = new List<Feature>();
            foreach (DataRow dataRow in dt.Rows)
            {
                Feature f=new Feature();
                AttributesTable attributesTable=new AttributesTable();
                foreach (KeyValuePair<string, string> conflictKeyPair in conflictKeys)
                {
                    // DBNull values are written as empty strings.
                    attributesTable.AddAttribute(conflictKeyPair.Key,dataRow[conflictKeyPair.Value].ToString());
                }
                // Each record gets a point at 0,0 because only the attributes carry data.
                f.Geometry=new Point(0,0);
                f.Attributes = attributesTable;
                features.Add(f);
            }
            w.Write(features);
        }
    }
}

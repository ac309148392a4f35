/*
 * Turns asset records returned by the web service into a DataTable. Columns come from the field
 * schemas, keeping only fields present in the first record. Each column is typed by the FieldType
 * name and captioned by the description. Each record then becomes a row, with values converted to
 * the column types and null values stored as DBNull.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.DataExchange.Provider.MyDataServiceReference;
using myDataWebService.Data;

namespace Cysalix.DataExchange.Provider.WebService
{
    public static class WebServiceDataTableHelper
    {
        public static DataTable ToDataTable(IEnumerable<FieldSchema> fieldschemas,
                                            IEnumerable<AssetRecordContract> assetRecords, string tableName)
        {
            DataTable dt = new DataTable();
            // Null or empty input returns a table with no columns, no rows and no TableName set.
            if (assetRecords != null && assetRecords.Any())
            {
                var firstAssetRecord = assetRecords.FirstOrDefault();
                var fieldValuePairs = firstAssetRecord.ValuePairs;

                // build schema
                foreach (var schema in fieldschemas)
                {
                    // A schema field absent from the first record gets no column. toDataRow then
                    // skips that field's values in every later record.
                    if (fieldValuePairs.Any(x => x.FieldName == schema.FieldName))
                    {
                        dt.Columns.Add(toDataColumn(schema));
                    }
                }

                // rows
                foreach (var assetRecord in assetRecords)
                {
                    dt.Rows.Add(toDataRow(dt, assetRecord));
                }
                dt.TableName = tableName;
            }
            return dt;
        }

        private static DataRow toDataRow(DataTable table, AssetRecordContract assetRecord)
        {
            var dr = table.NewRow();

            // Pairs for fields with no column are skipped. Columns a record does not mention keep
            // the new row's DBNull.
            foreach (var valuePair in assetRecord.ValuePairs)
            {
                if (table.Columns.Contains(valuePair.FieldName))
                {
                    var columnFieldType = table.Columns[valuePair.FieldName].DataType;
                    var convertedFieldValue = valuePair.FieldValue == null
                        ? (object) System.DBNull.Value
                        : System.Convert.ChangeType(valuePair.FieldValue, columnFieldType);
                    if (columnFieldType == typeof(System.DateTime) && convertedFieldValue is System.DateTime) //Sepcial treatment for DateTime
                    {
                        var dtmp = (System.DateTime) convertedFieldValue;
                        // A value equal to default(DateTime), i.e. DateTime.MinValue, is stored as
                        // DBNull rather than as that date.
                        if (dtmp == new System.DateTime())
                        {
                            convertedFieldValue = System.DBNull.Value;
                        }
                    }
                    dr[valuePair.FieldName] = convertedFieldValue;
                }
            }

            return dr;
        }

        private static DataColumn toDataColumn(FieldSchema schema)
        {
            var columnSchema = new DataColumn(schema.FieldName);
            columnSchema.Caption = schema.FieldDescription;
            // Type.GetType needs a name it can resolve, such as "System.Int32". A short name like
            // "int" returns null and leads to the exception below.
            var columnType = System.Type.GetType(schema.FieldType);
            if (columnType == null)
            {
                throw new System.Exception(string.Format("Cannot convert given FieldType {0}.", schema.FieldType));
            }
            columnSchema.DataType = columnType;
            return columnSchema;
        }
    }
}

/*
 * Extension methods that read and write DataRow columns by name, convert values to each column's
 * type, and map between DBNull and per-type defaults. They also provide a soft-delete flag and an
 * archive helper for a DataTable. SetValue converts and writes one field and reports the old and
 * new values, and UpdateData runs SetValue over a dictionary, keeping only real changes. GetValue
 * is the reading side: DBNull comes back as an empty string, DateTime.MinValue or the type's
 * default. So a DateTime.MinValue written through SetValue is stored as DBNull and read back as
 * DateTime.MinValue.
 */
using Cysalix.Common.Util;
using log4net;
using myDataWebService.Audit.Util;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using PostSharp.Aspects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database;
using System.Collections;
using PostSharp.Extensibility;

namespace myDataWebService.Engine
{
    public static class ADOExtensions
    {
        /// <summary>
        /// Snapshot of one field write made by SetValue: the value in the row before the write and
        /// the converted value that was written.
        /// </summary>
        public class FieldChangedData 
        {
            private readonly string fieldName;
            private readonly object oldValue;
            private readonly object newValue;

            public FieldChangedData(string fieldName, object oldValue, object newValue)
            {
                this.fieldName = fieldName;
                this.oldValue = oldValue;
                this.newValue = newValue;
            }

            public string FieldName { get { return fieldName; } }
            public object OldValue { get { return oldValue; } }
            public object NewValue { get { return newValue; } }

            public bool IsChanged 
            {
                get
                {
                    // A null NewValue counts as changed only when OldValue is non-null; otherwise
                    // the value's Equals decides. SetValue writes DBNull.Value rather than null,
                    // so for its results a cleared field compares DBNull.Value against the old
                    // value, and DBNull against DBNull counts as unchanged.
                    if (NewValue == null) return OldValue == null ? false : true;
                    return !NewValue.Equals(OldValue);
                }
            }
            
        }

        private static readonly ILog log = LogManager.GetLogger(typeof(ADOExtensions));
        /// <summary>
        /// Shared marker for an empty date: SetValue stores it as DBNull and getDefaultValue
        /// returns it for DateTime columns.
        /// </summary>
        private static readonly DateTime nullDateTimeValue = DateTime.MinValue;

        /// <summary>
        /// Sets the value passed in for the field.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="value">The value.</param>
        /// <returns>Returns instance of <code>FieldChangedData</code> or null.</returns>
        public static FieldChangedData SetValue(this DataRow row, string fieldName, object value)
        {
            // Empty names and unknown columns are logged and yield null instead of throwing;
            // UpdateData relies on that null to drop the entry.
            if (string.IsNullOrEmpty(fieldName))
            {
                log.Warn("Field name can not be empty.");
                return null;
            }

            if (!row.Table.Columns.Contains(fieldName))
            {
                log.WarnFormat("'{0}' table does not contain '{1}' column",
                    row.Table.TableName, fieldName);
                return null;
            }

            var column = row.Table.Columns[fieldName];
            var dataType = column.DataType;

            // A null input is stored as DBNull; anything else is converted to the column's
            // DataType before being written.
            object newValue = (value == null) ? DBNull.Value :
                            DataConverter.ConvertData(typeof(object), dataType, value);

            // Example: a DateTime column given DateTime.MinValue is written as DBNull, which
            // GetValue later turns back into DateTime.MinValue.
            if (dataType == typeof(DateTime) && newValue.Equals(nullDateTimeValue))
                newValue = DBNull.Value;

            // Read before the write so the returned change record can compare the old value with
            // the new one.
            object oldValue = row[fieldName];
            row.SetPropertyValue(fieldName, newValue);

            return new FieldChangedData(fieldName, oldValue, newValue);
        }

        /// <summary>
        /// Gets the value for the specified field.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns></returns>
        public static object GetValue(this DataRow row, string fieldName)
        {
            if (String.IsNullOrEmpty(fieldName))
            {
                log.Warn("Field name can not be empty.");
                return null;
            }

            // The name indexer of DataColumnCollection returns null for an unknown column, so this
            // null check takes the place of the Contains check used in SetValue.
            DataColumn Column = row.Table.Columns[fieldName];

            if (Column == null)
            {
                log.WarnFormat("{0} not found in data table {1}",
                    fieldName, row.Table.TableName);
                return null;
            }
         
            object value = row.GetPropertyValue(fieldName);

            // DBNull or null becomes a type default through getDefaultValue, so callers never get
            // DBNull from this method.
            if (value == null || value == DBNull.Value)
                value = Column.DataType.getDefaultValue();

            return value;
        }

        /// <summary>
        /// Gets the internal identifier.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <returns></returns>
        public static int GetInternalId(this DataRow row)
        {
            // Field<int> throws if uniqueID holds DBNull, so this only works on rows where that
            // column is filled.
            return row.Field<int>("uniqueID");
        }
        
        public static void Dispose(this DataRow row)
        {
            // Marks the row through its invisible flag instead of removing it; IsDisposed reads
            // the same flag.
            row.SetPropertyValue("invisible", true);
        }

        /// <summary>
        /// Determines whether this DataRow is deleted in the qbp db
        /// </summary>
        public static bool IsDisposed(this DataRow row)
        {
            return row.GetPropertyValue<bool>("invisible");
        }

        /// <summary>
        /// Sets the value for specific fields.
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        /// <param name="values">The values to be updated.</param>
        /// <returns>Returns the fields which were updated succesfully.</returns>
        public static IEnumerable<FieldChangedData> UpdateData(this DataRow dataRow, Dictionary<string, object> values)
        {
            if (values == null)
                return new FieldChangedData[0];

            // ToList runs every SetValue immediately, so all writes happen once here and not each
            // time the returned sequence is enumerated.
            var allUpdateData = values.Select((updateData) =>
            {
                return dataRow.SetValue(updateData.Key, updateData.Value);
            }).ToList();

            // Drops null results from rejected field names and writes that left the value equal to
            // the old one.
            return allUpdateData.Where((change) =>
            {
                return change != null && change.IsChanged;
            });

        }

        /// <summary>
        /// Per-type fallback used by GetValue: empty string for strings, the shared empty-date
        /// marker for DateTime, and GetDefaultValue for any other type.
        /// </summary>
        private static object getDefaultValue(this Type dataType)
        {
            if (dataType == typeof(string))
                return string.Empty;

            if (dataType == typeof(DateTime))
                return nullDateTimeValue;

            return dataType.GetDefaultValue();
        }


        [Archive]
        public static DateTime CreateArchive(this DataTable dataTable, IAssetCategoryMetadata assetCategoryDataMetadata, 
                                             IDatabaseService databaseService, System.Data.Common.DbConnection connection = null)
        {
            var archiveHelper = new ArchiveHelper(assetCategoryDataMetadata, databaseService);
            // One timestamp is taken, handed to the archive call and returned, so the caller gets
            // the same time the archive was created with.
            DateTime dateTime = DateTime.Now;
            using (IStateToArchive stateToArchive = archiveHelper.Archive(dataTable, dateTime, false, connection))
            {
                // The preview is committed and disposed before the archive state is disposed; the
                // optional connection is passed to each step.
                using (IArchivePreview archivePreview = stateToArchive.CreatePreview(null, connection))
                {
                    archivePreview.Commit(connection);
                }
            }

            return dateTime;
        }
        
    }
}

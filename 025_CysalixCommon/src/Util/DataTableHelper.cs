using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Cysalix.Common.Util
{
    /// <summary>
    /// Provides methods for convert value from target value type to source value type
    /// </summary>
    public static class DataConverter
    {
        /// <summary>
        /// Checks if the conversion between source type and target is supported
        /// </summary>
        /// <typeparam name="Source"></typeparam>
        /// <typeparam name="Target"></typeparam>
        /// <returns></returns>
        public static bool CanConvert<Source, Target>()
        {
            return CanConvert(typeof(Source), typeof(Target));
        }

        /// <summary>
        /// Checks if the conversion between source type and target is supported
        /// </summary>
        /// <returns></returns>
        public static bool CanConvert(Type source, Type target)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (target == null) throw new ArgumentNullException("target");

            // Note the direction: this asks whether a target value fits a source variable.
            if(source.IsAssignableFrom(target)) return true;

            // Guid converts only to and from string or Guid.
            if (target == typeof(Guid)) return canConvertGuiTo(source);

            if (source == typeof(Guid)) return canConvertGuiFrom(target);

            bool returnValue = true;
            // Probes with the source type's default value; for reference types that is null, which
            // proves nothing unless the target holds the source as it is, so otherwise the target
            // type's TypeConverter decides.
            object value = CysalixUtilities.GetDefaultValue(source);
            if (value == null && !target.IsAssignableFrom(source))
                return TypeDescriptor.GetConverter(target).CanConvertFrom(source);

            try
            {
                Convert.ChangeType(value, target);                                
            }
            catch (Exception)
            {
                // When ChangeType rejects the probe, the target type's TypeConverter decides.
                TypeConverter converter = TypeDescriptor.GetConverter(target);
                returnValue = (converter.CanConvertFrom(source));
            }

            return returnValue;
        }

        private static bool canConvertGuiFrom(Type target)
        {
            return target == typeof(string) || target == typeof(Guid);
        }
        
        private static bool canConvertGuiTo(Type target)
        {
            return target == typeof(string) || target == typeof(Guid);
        }

        /// <summary>
        /// Converts the given data to the target type
        /// </summary>
        public static Target ConvertData<Source, Target>(Source sourceData)
        {
            return (Target)ConvertData(typeof(Source), typeof(Target), sourceData);
        }

        /// <summary>
        /// Converts the given data to the target type
        /// </summary>
        public static object ConvertData(Type sourceType, Type targetType, object sourceData)
        {
            if (sourceData == null)
            {
                // Null fits only reference or Nullable targets.
                if (targetType.IsValueType && !CysalixUtilities.IsNullableType(targetType))
                    throw new ArgumentNullException("sourceData");
                
                return null;
            }

            // Data must be of the declared source type or derived from it.
            if (!sourceType.IsAssignableFrom(sourceData.GetType()))
                throw new ArgumentException("Data must match the source data type.");

            try
            {
                if (sourceType == typeof(Guid))
                    return convertFromGuid((Guid)sourceData, targetType);
                if (targetType == typeof(Guid))
                    return convertToGuid(sourceData);
                if (targetType == typeof(int))
                {
                    // This works for real numbers that fit within an int and also for non real numbers that fit within an int
                    return Convert.ToInt32(Convert.ToDouble(sourceData));
                }
                return Convert.ChangeType(sourceData, Nullable.GetUnderlyingType(targetType) ?? targetType);
            }
            catch (OverflowException ex)
            {
                string message = String.Format(
                    "Source data '{0}' is too large for the target type '{1}'",
                    sourceData, targetType.Name);
                throw new OverflowException(message, ex);
            }
            catch (FormatException ex)
            {
                string message = String.Format(
                    "Source data '{0}' has incorrect format for the target type '{1}'",
                    sourceData, targetType.Name);
                throw new FormatException(message, ex);
            }
            catch (InvalidCastException ex)
            {
                string message = String.Format("Can not convert from '{0}' to '{1}'",
                                               sourceType.Name, targetType.Name);
                throw new InvalidCastException(message, ex);
            }
            catch (Exception)
            {
                try
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(targetType);
                    return converter.ConvertFrom(sourceData);
                }
                catch (Exception ex2)
                {
                    string message2 = String.Format(
                        "Can not convert '{0}' of '{1}' type to '{2}' type.",
                        sourceData, sourceType.Name, targetType.Name);
                    throw new Exception(message2, ex2);
                }
            }
        }

        private static Guid convertToGuid(object data)
        {
            return new Guid(data.ToString());
        }

        private static object convertFromGuid(Guid guid, Type targetType)
        {
            if (targetType == typeof(string))
                return guid.ToString();
            if (targetType == typeof(Guid))
                return guid;
            throw new InvalidCastException();
        }
    }

    public static class DataSetHelper
    {
        /// <summary>
        /// Return value for the specified property. If the property is null, return the default value.
        /// The type of default value is as the property.
        /// </summary>
        /// <typeparam name="T">The property data type</typeparam>
        /// <param name="row">The datarow to retrieve the given property from</param>
        /// <param name="propertyName">Property's name</param>
        /// <returns>The default value for the given type </returns>
        public static T GetPropertyValue<T>(this DataRow row, string propertyName)
        {
            // Null for nullable targets, zero-like for value types.
            T defaultValue = (T)CysalixUtilities.GetDefaultValue(typeof(T));
            return GetPropertyValue(row, propertyName, defaultValue);
        }

        /// <summary>
        /// Return value for the specified property. If the property is null, return the default value.
        /// </summary>
        /// <typeparam name="T">The property data type</typeparam>
        /// <param name="row">The datarow to retrieve the given property from</param>
        /// <param name="propertyName">Property's name</param>
        /// <param name="defaultValue">The provided default value to use if the specified property is null</param>
        /// <returns>The default value for the given type </returns>
        public static T GetPropertyValue<T>(this DataRow row, string propertyName, T defaultValue)
        {
            if (!validProperty(row, propertyName))
            {
                // A null row or missing column gives the type default, ignoring the caller's
                // defaultValue.
                return (T)CysalixUtilities.GetDefaultValue(typeof(T));//the getter will return the property value type's default value 
            }
            object propertyValue = GetPropertyValue(row, propertyName);
            // GetPropertyValue already replaces DBNull by the column default; this handles a
            // column default that is itself DBNull.
            if (propertyValue == null || propertyValue == DBNull.Value)
            {
                return defaultValue;
            }
            return DataConverter.ConvertData<object, T>(propertyValue);            
        }

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(DataSetHelper));

        public static object GetPropertyValue(this DataRow row, string property)
        {
            if (!validProperty(row, property))
            {
                return null;
            }

            if (row[property] == DBNull.Value || row[property] == null)
            {
                // Empty cells read as the column's DefaultValue, which is DBNull unless set.
                return row.Table.Columns[property].DefaultValue;
            }
            return row[property];
        }

        /// <summary>
        /// Determines whether the row has the specified Property
        /// </summary>
        /// <returns>True if valid</returns>
        private static bool validProperty(DataRow row, string propertyName)
        {
            if (row == null) return false;
            // A missing column is logged at debug level and treated as absent rather than
            // throwing.
            if(!row.Table.Columns.Contains(propertyName))
            {
                string message = String.Format("Column '{0}' does not exist in '{1}'.", propertyName, row.Table.TableName);
                logger.Debug(message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the given data row property, uses the data column's default value if null is provided.
        /// </summary>
        /// <param name="row">datarow</param>
        /// <param name="property">property</param>
        /// <param name="value">value</param>
        public static void SetPropertyValue(this DataRow row, string property, object value)
        {
            if (!validProperty(row, property))
            {
                return;
            }

            // Null is stored as the column default; DBNull is written as given.
            row[property] = value ?? row.Table.Columns[property].DefaultValue;
        }

        /// <summary>
        /// Sets the value for the "Original" version of the row, using the column name to specifiy the column.
        /// </summary>
        /// <remarks>
        /// The approach for setting the original value is complex, if a better technique is available use that.
        /// The .Net Framework does not include a public method for setting the original value. The normal approach
        /// is to set the columns value (causing it to be stored in the Proposed version) and call Row.AcceptChanges()
        /// (this will change the Proposed column value to the (current) column value and delete the Proposed value).
        /// </remarks>
        /// <param name="row">The row</param>
        /// <param name="member">The member.</param>
        /// <param name="value">The value.</param>
        public static void SetOriginal(DataRow row, string member, object value)
        {
            DataColumn column = row.Table.Columns[member];
            SetOriginal(row, column, value);
        }

        /// <summary>
        /// Sets the value for the "Original" version of the row, using the column instance to specifiy the column.
        /// </summary>
        /// <remarks>
        /// The approach for setting the original value is complex, if a better technique is available use that.
        /// The .Net Framework does not include a public method for setting the original value. The normal approach
        /// is to set the columns value (causing it to be stored in the Proposed version) and call Row.AcceptChanges()
        /// (this will change the Proposed column value to the (current) column value and delete the Proposed value).
        /// </remarks>
        /// <param name="row">The row</param>
        /// <param name="column">The column</param>
        /// <param name="value">The value.</param>
        public static void SetOriginal(DataRow row, DataColumn column, object value)
        {
            // Note that this uses reflection, this is approach is slow, the RowVersionDefault enum could be
            // used to determine if this data row can be accessed.
            var columns = typeof(DataColumn).GetProperty("Item", System.Reflection.BindingFlags.NonPublic |
                                                                 System.Reflection.BindingFlags.Instance);
            // Finds the record index that holds the Original version; throws if the row has none,
            // such as a newly added row.
            var methodInfo = typeof(DataRow).GetMethod("GetRecordFromVersion",
                                                       System.Reflection.BindingFlags.NonPublic |
                                                       System.Reflection.BindingFlags.Instance);

            var record = (int)methodInfo.Invoke(row, new object[] { DataRowVersion.Original });
            // Writes directly into the column storage at that record, bypassing change tracking
            // and events.
            columns.SetValue(column, value, new object[] { record });
        }

        /// <summary>
        /// Gets the current values of the primary key columns from a data row.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <returns>The value of the key columns</returns>
        public static IEnumerable<object> GetKeyValues(this DataRow row)
        {
            // Values follow the order of Table.PrimaryKey; an empty array when no key is set.
            var primaryKey = new object[row.Table.PrimaryKey.Length];
            for (int i = 0; i < row.Table.PrimaryKey.Length; i++)
            {
                DataColumn key = row.Table.PrimaryKey[i];
                primaryKey[i] = row[key];
            }
            return primaryKey;
        }

        public static void CopyPropertiesToClipboard(this DataRow row, Func<DataColumn, bool> columnSelector)
        {
            var builder = new System.Text.StringBuilder();
            var query =
                from DataColumn column in row.Table.Columns
                where columnSelector(column)
                select string.Format("{0}: {1}", column.Caption, row[column]);

            foreach (string propertyText in query)
            {
                builder.AppendLine(propertyText);
            }
            // Clipboard access needs an STA thread.
            System.Windows.Forms.Clipboard.SetText(builder.ToString());
        }

        /// <summary>
        /// Clears the validation error if there is validation error
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="columnName">Name of the column.</param>
        public static void ClearValidationError(this DataRow row, string columnName)
        {
            if (!string.IsNullOrEmpty(row.GetColumnError(columnName)))
            {
                row.SetColumnError(columnName, string.Empty);
            }
        }

        public static DataRowState GetRowState(DataRow row)
        {
            // Only Modified rows are rechecked; other states are returned as is.
            if (row.RowState != DataRowState.Modified)
            {
                return row.RowState;
            }

            // The row is in a DataSet   
            if (row.Table == null) return row.RowState;

            // A row edited back to its original values reports Unchanged.
            if (!isModified(row)) return DataRowState.Unchanged;

            return DataRowState.Modified;
        }

        // Compares all the columns to determine if
        // there are any modifications to the row.
        private static bool isModified(DataRow row)
        {
            foreach (DataColumn column in row.Table.Columns)
            {
                if (GetColumnValueDifferences(row, column) != null)
                    return true;
            }

            return false;
        }

        public static Diff GetColumnValueDifferences(DataRow row, DataColumn column, bool lookForProposedValue = false)
        {
            object originalValue;
            object currentValue;
            try
            {
                // Added and Detached rows have no Original version, so no difference is reported.
                originalValue = row[column, DataRowVersion.Original];
            }
            catch (VersionNotFoundException)
            {
                return null;
            }
            try
            {
                currentValue = lookForProposedValue
                    ? row[column, DataRowVersion.Proposed]
                    : row[column, DataRowVersion.Current];
            }
            catch (VersionNotFoundException)
            {
                return null;
            }
            // Doubles are compared to 5 decimals, so 1.000001 and 1.000004 count as equal.
            if (originalValue is double && currentValue is double)
            {
                // Floating point comparison is risky
                originalValue = Math.Round((Double)originalValue, 5);
                currentValue = Math.Round((Double)currentValue, 5);
            }

            bool areDifferent;
            // Array columns are compared element by element, since Equals on arrays compares
            // references.
            if (typeof(Array).IsAssignableFrom(column.DataType))
            {
                areDifferent = !Equals(originalValue as Array, currentValue as Array);
            }
            else
            {
                // Values here are never null; empty cells are DBNull.
                areDifferent = !originalValue.Equals(currentValue);
            }
            if (!areDifferent) return null;

            return new Diff(originalValue, currentValue);
        }

        // Determines if two arrays are 'Equal'.
        // Note that the array System.Linq 'Equals' method requires *exactly* the same array types
        // It uses 'array1[index].Equals(array2[index])' for each element, so this works too
        private static bool Equals(Array array1, Array array2)
        {
            if (array1 == array2)
                return true;
            if (array1 == null || array2 == null)
                return false;

            if (array1.Length != array2.Length)
                return false;

            for (int i = 0; i < array1.Length; i++)
                if (!array1.GetValue(i).Equals(array2.GetValue(i)))
                    return false;

            // All elements of the arrays are 'Equal'
            return true;
        }
        
        /// <summary>
        /// Gets a list of the columns that have differences and their oiginal and current
        /// values. This will only check for changed (modified) rows.
        /// </summary>
        /// <param name="row">The row to examine.</param>
        public static Dictionary<DataColumn, Diff> GetModifications(DataRow row)
        {
            var modifications = new Dictionary<DataColumn, Diff>();
            // Skips the per-column scan when nothing differs.
            if (!isModified(row)) return modifications;

            foreach (DataColumn column in row.Table.Columns)
            {
                var diff = GetColumnValueDifferences(row, column);
                if (diff != null)
                    modifications.Add(column, diff);
            }
            return modifications;
        }

        public sealed class Diff
        {
            internal Diff(object orginal, object @new)
            {
                Old = orginal;
                New = @new;
            }

            public object Old { get; private set; }
            public object New { get; private set; }
        }
    }
}

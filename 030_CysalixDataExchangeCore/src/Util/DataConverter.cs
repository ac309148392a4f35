/*
 * Converts a value from a column mapping's source column type to its target column type by
 * delegating to the common DataConverter. The generic overload demands that Source and Target
 * exactly equal the two columns' DataType and throws ArgumentException otherwise. The object
 * overload skips those type checks but returns null when the target column treats the value as
 * empty.
 */
using System;
using CommonUtil = Cysalix.Common.Util;

namespace Cysalix.DataExchange.Core.Util
{
    public static class DataConverter
    {
        public static Target ConvertData<Source, Target>(ColumnMapping mapping, Source sourceData)
        {
            if (mapping == null)
            {
                throw new ArgumentNullException("mapping", "Mapping can not be null.");
            }

            if (typeof (Source) != mapping.SourceColumn.DataType)
            {
                throw new ArgumentException("Source type is invalid");
            }

            if (typeof (Target) != mapping.TargetColumn.DataType)
            {
                throw new ArgumentException("Target type is invalid");
            }

            return (Target) CommonUtil.DataConverter.ConvertData(mapping.SourceColumn.DataType, mapping.TargetColumn.DataType,
                                                                 sourceData);
        }

        public static object ConvertData(ColumnMapping mapping, object sourceData)
        {
            if (mapping == null)
            {
                throw new ArgumentNullException("mapping", "Mapping can not be null.");
            }

            // Emptiness is judged by the target column's IsEmpty, even though the value is still
            // in source form.
            if (mapping.TargetColumn.IsEmpty(sourceData))
            {
                return null;
            }

            return CommonUtil.DataConverter.ConvertData(mapping.SourceColumn.DataType, mapping.TargetColumn.DataType,
                                                        sourceData);
        }
    }
}

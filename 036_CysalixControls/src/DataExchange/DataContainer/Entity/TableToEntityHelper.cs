/*
 * Turns the columns of an ITable into property descriptors that read and write an IRow through a
 * RowObjectWrapper, and wraps rows for binding. GetProperties builds one descriptor per column,
 * and ConvertToBindableObject pairs a row with such a collection so that binding sees the columns
 * as properties.
 */
using System.Collections.Generic;
using System.ComponentModel;

using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.DataExchange.DataContainer.Entity
{
    public static class TableToEntityHelper
    {
        public static PropertyDescriptor ConvertToPropertyDescriptor(IColumn column)
        {
            // The getter assumes the component is a RowObjectWrapper, as supplied by its
            // GetPropertyOwner, and reads the column from the wrapped row.
            GetDelegate getter = o => ((RowObjectWrapper)o).Row[column];
            SetDelegate setter = null;

            // Read-only columns get a null setter, so their descriptor is created without write
            // access.
            if (!column.IsReadOnly)
            {
                setter = (o, newValue) =>
                {
                    // Checks the flag again at write time, so a column that has become read-only
                    // since the descriptor was built ignores the write.
                    if (column.IsReadOnly)
                        return;

                    var rowObjectWrapper = (RowObjectWrapper)o;

                    // Skips the write when the new value is the same object already stored,
                    // avoiding a needless change notification and re-validation.
                    if (newValue == rowObjectWrapper.Row[column])
                        return;

                    rowObjectWrapper.Row[column] = newValue;
                };
            }

            // FieldName becomes the property name that RowObjectWrapper and its error cache use,
            // and DisplayName is the caption.
            var property = new DynamicPropertyDescriptor(typeof(RowObjectWrapper), column.FieldName, column.DisplayName,
               column.DataType, getter, setter);

            return property;
        }

        public static PropertyDescriptor[] GetProperties(ITable table)
        {
            var list = new List<PropertyDescriptor>();
            // Descriptors follow the column order of the table.
            foreach (var column in table.Columns)
            {
                var pd = ConvertToPropertyDescriptor(column);
                list.Add(pd);
            }
            return list.ToArray();
        }

        public static RowObjectWrapper ConvertToBindableObject(IRow row,
            PropertyDescriptorCollection rowProperties)
        {
            var result = new RowObjectWrapper(row, rowProperties);
            return result;
        }
    }
}

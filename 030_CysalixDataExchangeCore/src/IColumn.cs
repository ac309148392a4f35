using System;

namespace Cysalix.DataExchange.Core
{
    /// <summary>
    /// One column of an ITable, with its metadata and its empty-value rule.
    /// </summary>
    public interface IColumn
    {
        /// <summary>
        /// The ITable this column belongs to.
        /// </summary>
        ITable Owner { get; }

        /// <summary>
        /// The physical name of this column.
        /// </summary>
        string FieldName { get; }

        /// <summary>
        /// The data type of this column.
        /// </summary>
        Type DataType { get; }

        /// <summary>
        /// The display name of this column, used for UI display.
        /// </summary>
        string DisplayName { get; set; }

        /// <summary>
        /// The category of this column.
        /// </summary>
        string Category { get;set; }

        /// <summary>
        /// Whether this column is required, required column must be mapped in mapping.
        /// </summary>
        bool IsRequired { get; set; }

        /// <summary>
        /// Whether allow empty for this column, throw exception if not for real import.
        /// </summary>
        bool AllowEmpty { get; set; }

        /// <summary>
        /// Whether is can not be modified, the data will be generated once and
        /// used during the transformation process.
        /// </summary>
        bool IsReadOnly { get; }

        /// <summary>
        /// When a row is added to the table, the value of this field is initialized as this value.
        /// </summary>
        object DefaultValue { get; set; }

        /// <summary>
        /// Whether values in this column must be distinct among rows.
        /// </summary>
        bool IsUnique { get; set; }

        /// <summary>
        /// Check if the <paramref name="value"/> represents an empty value for the data field.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        bool IsEmpty(object value);

        /// <summary>
        /// Extra validation for this column; it adds any failures to the results passed in.
        /// </summary>
        RowValidationDelegate ValidationRule { get; set; }
    }
}

using System;
using Cysalix.Common.Util;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Cysalix.DataExchange.Core
{
    //Represents a row in the data container.
    public interface IRow
    {
        /// <summary>
        /// The data table this row belongs to.
        /// </summary>
        ITable Owner { get; }

        /// <summary>
        /// Get or set the value of a column.
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        object this[IColumn field] { get; set; }

        /// <summary>
        /// Get the value of a column and convert to specified type.
        /// </summary>
        /// <typeparam name="DataType"></typeparam>
        /// <param name="field"></param>
        /// <returns></returns>
        DataType GetValue<DataType>(IColumn field);
        /// <summary>
        /// Untyped forms of the indexer.
        /// </summary>
        object GetValue(IColumn field);
        void SetValue(IColumn field, object value);
        /// <summary>
        /// Raised when a value in the row changes.
        /// </summary>
        event EventHandler<SimplePropertyChangedEventArgs<object>> PropertyChanged;

        /// <summary>
        /// BeginEdit and EndEdit bracket a group of changes made to the row.
        /// </summary>
        void BeginEdit();
        void EndEdit();

        //Check if the value of each column is empty as defined by it's ValidValueRule.
        bool IsValid { get; }

        //Validate the current row using Microsoft EntLib, returns validation results.
        ValidationResults Validate();
        /// <summary>
        /// Validates a single column of this row.
        /// </summary>
        ValidationResults Validate(IColumn field);
    }
}

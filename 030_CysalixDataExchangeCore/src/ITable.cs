using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System;
using Cysalix.Common.Util;

namespace Cysalix.DataExchange.Core
{
    //Represents a data table in the data container.
    public interface ITable
    {
        /// <summary>
        /// The data container that contains this table.
        /// </summary>
        IDataContainer DataContainer { get; }

        /// <summary>
        /// The technical name of this table.
        /// </summary>
        string TableName { get; }

        /// <summary>
        /// The display name of this table.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// A brief description of the columns of this table.
        /// </summary>
        string ColumnDescription { get; }

        /// <summary>
        /// The columns.
        /// </summary>
        IEnumerable<IColumn> Columns { get; }

        /// <summary>
        /// Get column by its name.
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        IColumn this[string columnName] { get; }

        /// <summary>
        /// Returns all required columns.
        /// </summary>
        IEnumerable<IColumn> RequiredColumns { get; }

        /// <summary>
        /// When this is false, columns cannot be added to the table.
        /// </summary>
        bool AllowCreateColumn { get; }
        /// <summary>
        /// This overload takes no display name.
        /// </summary>
        IColumn AddNewColumn(string fieldName, Type dataType);
        IColumn AddNewColumn(string fieldName, string displayName, Type dataType);
        void RemoveColumn(IColumn column);
        /// <summary>
        /// Checks membership of the column object itself, whereas the string overload checks by
        /// name.
        /// </summary>
        bool ContainsColumn(IColumn column);
        bool ContainsColumn(string columnName);

        /// <summary>
        /// The rows
        /// </summary>
        IEnumerable<IRow> Rows { get; }

        /// <summary>
        /// Get row by its index.
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        IRow this[int rowIndex] { get; }
        /// <summary>
        /// Index of the row within Rows, for use with the int indexer.
        /// </summary>
        int GetIndex(IRow row);
        IRow AddNewRow();

        ValidationResults Validate();

        /// <summary>
        /// Column changes are raised as events so that mappings can follow them.
        /// </summary>
        event EventHandler<EventArgs<IColumn>> ColumnAdded;
        event EventHandler<EventArgs<IColumn>> ColumnRemoved;
    }
}

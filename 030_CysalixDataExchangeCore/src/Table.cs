using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Cysalix.Common.Util;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Cysalix.DataExchange.Core
{
    /// <summary>
    /// Wraps one ADO.NET DataTable. Its columns are mirrored by name and its rows by DataRow, in
    /// caches that the table's own events keep current.
    /// </summary>
    public class Table : ITable, IComparable, IComparable<ITable>
    {
        #region Constant variable
        /// <summary>
        /// Extended-property keys read from the inner DataTable. A missing value falls back to the
        /// defaults used below.
        /// </summary>
        public const string ALLOW_CREATE_COLUMN = "AllowCreateColumn";
        public const string DISPLAY_NAME = "DisplayName";        
        public const string COLUMN_DESCRIPTION = "ColumnDescription";
        #endregion Constant variable

        #region readonly instance variable
        private readonly IDataContainer dataContainer;
        private readonly DataTable dataTable;
        private readonly bool allowCreateColumn;
        private readonly Dictionary<string, IColumn> columns = new Dictionary<string, IColumn>();
        private readonly Dictionary<DataRow, Row> rows = new Dictionary<DataRow, Row>();
        #endregion readonly instance variable

        #region instance variable
        //Used to ensure only a "cell" value is fired on row property changed.
        private RowValueChanged rowValueChanged;
        #endregion instance variable

        #region event
        public event EventHandler<EventArgs<IColumn>> ColumnAdded;
        public event EventHandler<EventArgs<IColumn>> ColumnRemoved;
        #endregion event 

        #region constructor
        /// <summary>
        /// Constructor...
        /// </summary>
        /// <param name="dataContainer">Reference to the data container...</param>
        /// <param name="dataTable">Reference to the inner data table...</param>
        public Table(DataContainer dataContainer, DataTable dataTable)
            : this(dataContainer, dataTable, getAllowCreateColumn(dataTable))
        { }

        /// <summary>
        /// Constrcutor
        /// </summary>
        /// <param name="dataContainer">Reference to the data container...</param>
        /// <param name="dataTable">Reference to the inner data table...</param>
        /// <param name="allowCreateColumn">True to allow the user to create new columns...</param>
        public Table(DataContainer dataContainer, DataTable dataTable, bool allowCreateColumn)
        {
            #region Check
            if (dataContainer == null)
                throw new ArgumentNullException("dataContainer");
            if (dataTable == null)
                throw new ArgumentNullException("dataTable", "Data table can not be null.");

            if (string.IsNullOrEmpty(dataTable.TableName))
                throw new ArgumentException("Data table must have a name.", "dataTable");

            // The table must belong to the container's own DataSet, so the container and this
            // wrapper describe the same data.
            if (! dataTable.DataSet.Equals(dataContainer.DataSet) )
            {
                string msg = string.Format(
                    "Data table's parent data set does match the data container's data set.");
                throw new ArgumentException(msg, "dataContainer");
            }
            #endregion Check

            this.dataContainer = dataContainer;
            this.dataTable = dataTable;
            this.allowCreateColumn = allowCreateColumn;

            // hook to the collection changed event...
            dataTable.Columns.CollectionChanged +=
                new CollectionChangeEventHandler(dataTableColumns_CollectionChanged);
            // The handlers only see later changes. The loops below load the columns and rows that
            // already exist.
            dataTable.TableNewRow += new DataTableNewRowEventHandler(dataTable_TableNewRow);
            dataTable.RowDeleted += new DataRowChangeEventHandler(dataTable_RowDeleted);
            dataTable.TableCleared += new DataTableClearEventHandler(dataTable_TableCleared);
            dataTable.ColumnChanged += new DataColumnChangeEventHandler(dataTable_ColumnChanged);
            dataTable.RowChanged += new DataRowChangeEventHandler(dataTable_RowChanged);
            
            // put all the inner data column into our column collection.
            foreach (DataColumn dataColumn in dataTable.Columns)
            {
                columns.Add(dataColumn.ColumnName, new Column(this, dataColumn, false));                
            }

            // put all the inner data rows into our row cache
            foreach(DataRow dataRow in dataTable.Rows)
            {
                rows.Add(dataRow, new Row(this, dataRow));
            }
        }

        /// <summary>
        /// RowChanged follows ColumnChanged when a cell edit is committed. The pending edit is
        /// consumed once, so each edit raises exactly one property change. A RowChanged with no
        /// pending cell edit raises nothing.
        /// </summary>
        void dataTable_RowChanged(object sender, DataRowChangeEventArgs args)
        {
            if (rowValueChanged == null) return;
            
            // A row added without TableNewRow, or restored after a delete, is cached here on first use.
            Row row = getRow(args.Row);            
            row.FirePropertyChanged(rowValueChanged.ColumnName, rowValueChanged.OldValue, rowValueChanged.NewValue);
            rowValueChanged = null;
        }

        void dataTable_ColumnChanged(object sender, DataColumnChangeEventArgs args)
        {
            // This replaces any earlier pending edit. If several columns change before RowChanged,
            // only the last one is reported.
            rowValueChanged = new RowValueChanged();
            DataColumn dataColumn = args.Column;
            object latest = args.Row[dataColumn];
            
            // A row with no Original version (for example a newly added one) reports null as its
            // old value.
            object oldVersion = null;
            if (args.Row.HasVersion(DataRowVersion.Original))
            {
                oldVersion = args.Row[dataColumn, DataRowVersion.Original];
            }

            rowValueChanged.ColumnName = dataColumn.ColumnName;
            rowValueChanged.OldValue = oldVersion;
            rowValueChanged.NewValue = latest;
        }

        /// <summary>
        /// Defaults to true. Only a stored bool value can turn column creation off.
        /// </summary>
        private static bool getAllowCreateColumn(DataTable table)
        {
            bool allowCreateColumn = true;
            object extendedProp = table.ExtendedProperties[ALLOW_CREATE_COLUMN];
            if (extendedProp != null && extendedProp is bool)
            {
                allowCreateColumn = (bool)extendedProp;
            }
            return allowCreateColumn;
        }
        
        /// <summary>
        /// Clearing raises no per-row delete, so the whole row cache is dropped here.
        /// </summary>
        void dataTable_TableCleared(object sender, DataTableClearEventArgs e)
        {
            rows.Clear();
        }

        void dataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            // A row marked Deleted stays in the table and may be restored, so it stays cached.
            if (e.Row.RowState == DataRowState.Detached) rows.Remove(e.Row);
        }

        /// <summary>
        /// NewRow raises this before the row is attached, so the row is cached at once. AddNewRow
        /// relies on this to find the row.
        /// </summary>
        void dataTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            rows.Add(e.Row, new Row(this, e.Row));
        }

        /// <summary>
        /// Keeps the column cache and the ColumnAdded/ColumnRemoved events in step with the
        /// DataTable, including columns added directly on the DataTable.
        /// </summary>
        void dataTableColumns_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {

            DataColumn dataColumn = (DataColumn)e.Element;
            switch (e.Action)
            {
                case CollectionChangeAction.Add:
                    Column newColumn = new Column(this, dataColumn, false);
                    columns.Add(dataColumn.ColumnName, newColumn);
                    fireColumnAdded(newColumn);
                    break;
                case CollectionChangeAction.Remove:
                    // The wrapper is captured before removal so the event can carry it.
                    IColumn column = columns[dataColumn.ColumnName];
                    columns.Remove(dataColumn.ColumnName);
                    fireColumnRemoved(column);
                    break;
                case CollectionChangeAction.Refresh:
                    List<string> staleNames = new List<string>();
                    foreach (string name in columns.Keys)
                    {
                        if (!dataTable.Columns.Contains(name)) staleNames.Add(name);
                    }
                    foreach (string name in staleNames)
                    {
                        IColumn staleColumn = columns[name];
                        columns.Remove(name);
                        fireColumnRemoved(staleColumn);
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        
        void fireColumnRemoved(IColumn column)
        {
            if (ColumnRemoved == null) return;
            ColumnRemoved(this, new EventArgs<IColumn>(column));
        }

        void fireColumnAdded(Column column)
        {
            if (ColumnAdded == null) return;
            ColumnAdded(this, new EventArgs<IColumn>(column));
        }
        #endregion constructor

        #region properties
        /// <summary>
        /// Reference to the inner data table.
        /// </summary>
        public DataTable DataTable
        {
            get { return dataTable; }
        }

        /// <summary>
        /// Reference to the parent data container object where this table belongs.
        /// </summary>
        public IDataContainer DataContainer
        {
            get { return dataContainer; }
        }

        /// <summary>
        /// Gets the table's name...
        /// </summary>
        public string TableName
        {
            get { return dataTable.TableName; }
        }

        /// <summary>
        /// Gets this table's display name...
        /// </summary>
        public string DisplayName
        {
            get 
            {
                // Falls back to the table name when no display name is stored.
                if (dataTable.ExtendedProperties[DISPLAY_NAME] == null) return TableName;
                return (string)dataTable.ExtendedProperties[DISPLAY_NAME]; 
            }
        }

        /// <summary>
        /// Gets this table's column description.
        /// </summary>
        public string ColumnDescription
        {
            get
            {
                if(dataTable.ExtendedProperties[COLUMN_DESCRIPTION] == null)
                    return string.Format("{0} Columns", DisplayName);
                return (string)dataTable.ExtendedProperties[COLUMN_DESCRIPTION];
            }
        }

        /// <summary>
        /// Get a collection of columns that belongs to this table.
        /// </summary>
        public IEnumerable<IColumn> Columns
        {
            get { return columns.Values; }
        }

        /// <summary>
        /// Returns the column with the given name.
        /// </summary>
        /// <param name="columnName">The name of the column...</param>
        /// <returns>Column or null</returns>
        public IColumn this[string columnName]
        {
            get
            {
                // An unknown name gives null rather than an exception.
                if (ContainsColumn(columnName))
                {
                    return columns[columnName];
                }
                return null;
            }
        }

        /// <summary>
        /// Returns a collection of columns of this table that must have values.
        /// </summary>
        public IEnumerable<IColumn> RequiredColumns
        {
            get
            {
                // The list is built fresh on each call, so later column changes are not reflected
                // in a returned list.
                List<IColumn> requiredColumns = new List<IColumn>();
                foreach (IColumn column in Columns)
                {
                    if (column.IsRequired)
                    {
                        requiredColumns.Add(column);
                    }
                }
                return requiredColumns;
            }
        }

        /// <summary>
        /// Returns true if the user can create a new column.
        /// </summary>
        public bool AllowCreateColumn
        {
            get { return allowCreateColumn; }
        }
        #endregion properties

        #region methods
        /// <summary>
        /// Add a new column to this table.
        /// </summary>
        /// <param name="fieldName">The field name of the new column...</param>
        /// <param name="dataType">The data type of the new column...</param>
        /// <returns>New column</returns>
        public IColumn AddNewColumn(string fieldName, Type dataType)
        {
            return AddNewColumn(fieldName, fieldName, dataType);
        }

        /// <summary>
        /// Add a new column to this table.
        /// </summary>
        /// <param name="fieldName">The field name of the new column...</param>
        /// <param name="displayName">The display name of the new column</param>
        /// <param name="dataType">The data type of the new column...</param>
        /// <returns>New column</returns>
        public IColumn AddNewColumn(string fieldName, string displayName, Type dataType)
        {
            #region Check
            if(string.IsNullOrEmpty(fieldName)) 
                throw new ArgumentException("Field name can not be empty.", "fieldName");
            if(string.IsNullOrEmpty(displayName)) 
                throw new ArgumentException("Display name can not be empty.", "displayName");
            if (dataType == null) throw new ArgumentNullException("dataType", "Data type can not be null.");
            #endregion Check

            // Returns null, not an exception, when creation is disallowed or the name is taken.
            if (!canCreateColumn(fieldName)) return null;

            DataColumn newDataColumn = new DataColumn();
            newDataColumn.ColumnName = fieldName;
            newDataColumn.Caption = displayName;
            newDataColumn.DataType = dataType;

            // Adding raises CollectionChanged, which creates the wrapper and fires ColumnAdded.
            // That is why the indexer can return the new column.
            dataTable.Columns.Add(newDataColumn);
            return this[fieldName];
        }
        
        /// <summary>
        /// Remove the given column...
        /// </summary>
        /// <param name="column">The column to remove.</param>
        public void RemoveColumn(IColumn column)
        {
            #region Check
            if (column == null) throw new ArgumentNullException("column");
            if (!columns.ContainsValue(column))
            {
                string msg = string.Format("'{0}' does not exist.", column.DisplayName);
                throw new ArgumentException(msg, "column");
            }
            #endregion Check
            // Removal goes through the DataTable. The cache entry and the ColumnRemoved event
            // follow through the collection handler.
            dataTable.Columns.Remove(column.FieldName);
        }

        /// <summary>
        /// Returns true if this table contains the given column...
        /// </summary>
        /// <param name="column">The columm to check.</param>
        /// <returns>True if exists, otherwise false.</returns>
        public bool ContainsColumn(IColumn column)
        {
            // The column must be owned by this table, not just share a field name with one of its
            // columns.
            return column.Owner.Equals(this) && ContainsColumn(column.FieldName);
        }

        /// <summary>
        /// True is the column with the given name exists...
        /// </summary>
        /// <param name="columnName">The column name to check</param>
        /// <returns>True if exists, otherwise, false</returns>
        public bool ContainsColumn(string columnName)
        {
            return columns.ContainsKey(columnName);
        }

        /// <summary>
        /// Get a collection of rows that belongs to this table.
        /// </summary>
        public IEnumerable<IRow> Rows
        {
            get
            {
                // Only rows attached to the table are listed; rows marked Deleted are skipped.
                List<IRow> tableRows = new List<IRow>();
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    if (dataRow.RowState != DataRowState.Deleted) tableRows.Add(getRow(dataRow));
                }
                return tableRows;
            }
        }

        /// <summary>
        /// Gets the row at the specified index. 
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        public IRow this[int rowIndex]
        {
            get
            {
                // The index follows the DataTable's row order, not the cache's.
                DataRow dataRow = dataTable.Rows[rowIndex];
                return getRow(dataRow);
            }
        }
        
        public int GetIndex(IRow row)
        {
            #region Check
            if (row == null) throw new ArgumentNullException("row"); 
            #endregion Check
            // Returns -1 when the row's DataRow is not in this table.
            return dataTable.Rows.IndexOf(((Row)row).DataRow);
        }

        /// <summary>
        /// Add a new row to this table...
        /// </summary>        
        public IRow AddNewRow()
        {
            DataRow newRow = dataTable.NewRow();
            // Attaching the row raises no ColumnChanged, so no property change fires for it.
            dataTable.Rows.Add(newRow);
            return rows[newRow];
        }

        public ValidationResults Validate()
        {
            ValidationResults results = new ValidationResults();
            // Results from every row are merged. An empty table yields empty results.
            foreach (IRow row in Rows)
            {
                results.AddAllResults(row.Validate());
            }
            return results;
        }

        private bool canCreateColumn(string fieldName)
        {
            // Check flag...
            if (!AllowCreateColumn) return false;
            
            // Check for existance of any column with the same name...
            if (dataTable.Columns.Contains(fieldName)) return false;

            return true;
        }

        private Row getRow(DataRow dataRow)
        {
            Row row;
            if (!rows.TryGetValue(dataRow, out row))
            {
                row = new Row(this, dataRow);
                rows.Add(dataRow, row);
            }
            return row;
        }
        #endregion methods

        #region object override
        public override string ToString()
        {
            return TableName;
        }
        #endregion object override

        #region IComparable<Table> Members
        public int CompareTo(ITable other)
        {
            // Tables are ordered by name, using a culture-sensitive string comparison.
            return TableName.CompareTo(other.TableName);
        }
        #endregion

        #region IComparable Members
        public int CompareTo(object obj)
        {
            if (!(obj is ITable))
                throw new ArgumentException("Object must be ITable.");
            return CompareTo(obj as ITable);
        }
        #endregion

        /// <summary>
        /// Stores the Column name, the 'Original' version value and the 'Cuurent' version value.
        /// </summary>
        private class RowValueChanged
        {
            public string ColumnName { get; set; }
            public object OldValue { get; set; }
            public object NewValue { get; set; }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

namespace Cysalix.Data.Database.DataManager
{
    /// <summary>
    /// Loads and saves the rows of one DataTable (photos, documents, disposals...) through a table
    /// helper, and shows them through a BindingSource whose data source is the table's DataSet
    /// and whose data member is the table name. A table that belongs to no DataSet is put in one.
    /// </summary>
    public class DataTableManager : IDataManager
    {
        private readonly DataTable dataTable;
        private readonly ICysalixDataTableHelperCreator helperCreator;
        private readonly IDatabaseService databaseService;
        private readonly BindingSource bindingSource;
        private WherePackage lastWherePackage = WherePackage.AlwaysTrue;

        public DataTableManager(DataTable dataTable, IDatabaseService databaseService)
            : this(dataTable, CysalixDataTableHelper.DefaultCreator.Instance, databaseService)
        {
        }

        public DataTableManager(DataTable dataTable, ICysalixDataTableHelperCreator helperCreator, IDatabaseService databaseService)
        {
            if (dataTable == null) throw new ArgumentNullException("dataTable");
            if (helperCreator == null) throw new ArgumentNullException("helperCreator");
            if (databaseService == null) throw new ArgumentNullException("databaseService");

            this.dataTable = dataTable;
            this.helperCreator = helperCreator;
            this.databaseService = databaseService;

            if (dataTable.DataSet == null)
            {
                new DataSet().Tables.Add(dataTable);
            }
            bindingSource = new BindingSource(dataTable.DataSet, dataTable.TableName);
        }

        public string TableName
        {
            get { return dataTable.TableName; }
        }

        public BindingSource BindingSource
        {
            get { return bindingSource; }
        }

        public IEnumerable<object> GetData()
        {
            return GetData(WherePackage.AlwaysTrue);
        }

        /// <summary>
        /// Replaces the rows of the table with those that match the WherePackage and returns them.
        /// </summary>
        public IEnumerable<object> GetData(WherePackage wherePackage)
        {
            lastWherePackage = wherePackage ?? WherePackage.AlwaysTrue;
            dataTable.Clear();
            using (ICysalixDataTableHelper helper = helperCreator.CreateDataTableHelper(dataTable, databaseService))
            using (DbConnection connection = databaseService.CreateConnection())
            {
                connection.Open();
                helper.FillDataTable(lastWherePackage, connection);
            }
            return dataTable.Rows.Cast<object>().ToArray();
        }

        public void SaveChanges()
        {
            SaveChanges(true);
        }

        public void SaveChanges(bool withConcurrency)
        {
            bindingSource.EndEdit();
            using (ICysalixDataTableHelper helper = helperCreator.CreateDataTableHelper(dataTable, databaseService))
            using (DbConnection connection = databaseService.CreateConnection())
            {
                connection.Open();
                helper.UpdateDataTable(connection, withConcurrency);
            }
        }

        public void RevertChanges()
        {
            bindingSource.CancelEdit();
            dataTable.RejectChanges();
        }

        /// <summary>
        /// Reads the rows again with the filter of the last load, which also brings the current
        /// object back to its stored values.
        /// </summary>
        public void ReloadCurrentObject()
        {
            int position = bindingSource.Position;
            GetData(lastWherePackage);
            if (position >= 0 && position < bindingSource.Count)
            {
                bindingSource.Position = position;
            }
        }

        public bool CurrentObjectHasChanges()
        {
            DataRowView current = bindingSource.Current as DataRowView;
            if (current == null)
            {
                return false;
            }
            return current.IsEdit || current.IsNew || current.Row.RowState != DataRowState.Unchanged;
        }
    }
}

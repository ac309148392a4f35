/*
 * Wraps a DataSet and keeps a dictionary of Table wrappers, keyed by table name, in step with the
 * DataSet's table collection. Wrappers for existing tables are built in the constructor. After
 * that, every change goes through the DataSet: AddNewTable and RemoveTable only edit
 * dataSet.Tables, and the CollectionChanged handler creates or drops the wrapper and raises
 * TableAdded or TableRemoved. Lookups return null rather than throwing for unknown or empty names,
 * and Validate gathers the results of every table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Cysalix.DataExchange.Core
{
    public class DataContainer : IDataContainer
    {
        private const string DOMAIN_NAME = "DataContainer";
        private const string tableDescription = "Tables";
        private readonly bool allowCreateTable;
        private readonly DataSet dataSet;
        private readonly string domainName;
        private readonly Dictionary<string, ITable> tables = new Dictionary<string, ITable>();

        public DataContainer(DataSet dataSet) : this(dataSet, true)
        {
        }

        public DataContainer(DataSet dataSet, bool allowCreateTable) : this(dataSet, allowCreateTable, DOMAIN_NAME)
        {
        }

        public DataContainer(DataSet dataSet, bool allowCreateTable, string domainName)
        {
            if (dataSet == null)
            {
                throw new ArgumentNullException("dataSet", "Data set can not be null.");
            }

            this.dataSet = dataSet;
            // Subscribing here means tables added to or removed from the DataSet by any code, not
            // only this class, update the wrapper dictionary.
            this.dataSet.Tables.CollectionChanged += Tables_CollectionChanged;
            this.allowCreateTable = allowCreateTable;
            this.domainName = domainName;

            foreach (DataTable dataTable in dataSet.Tables)
            {
                var newTable = new Table(this, dataTable);
                // Tables present at construction raise no TableAdded event.
                tables.Add(newTable.TableName, newTable);
            }
        }

        private void Tables_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            // e.Element is the affected DataTable for Add and Remove; the Refresh branch does not
            // use it.
            var table = (DataTable) e.Element;
            switch (e.Action)
            {
                        case CollectionChangeAction.Add:
                    var newTable = new Table(this, table);
                    // Dictionary.Add throws if a wrapper with this name is already registered.
                    tables.Add(table.TableName, newTable);
                    fireTableAdded(newTable);
                    break;
                case CollectionChangeAction.Remove:
                    // Indexing throws KeyNotFoundException if no wrapper was registered under the
                    // removed table's name.
                    var oldTable = tables[table.TableName];
                    tables.Remove(table.TableName);
                    fireTableRemoved(oldTable);
                    break;
                // On a collection reset, wrappers whose tables are no longer in the DataSet are
                // dropped.
                case CollectionChangeAction.Refresh:
                    // ToList copies the stale entries first, because removing from a Dictionary
                    // while enumerating it throws. Tables that are newly present after a refresh
                    // are not wrapped here.
                    foreach (var stale in tables.Where(p => !dataSet.Tables.Contains(p.Key)).ToList())
                    {
                        tables.Remove(stale.Key);
                        fireTableRemoved(stale.Value);
                    }
                    break;
                default:
                    // Only Add, Remove and Refresh are handled.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void fireTableRemoved(ITable table)
        {
            // With no subscribers there is nothing to raise.
            if(TableRemoved == null)
            {
                return;
            }

            TableRemoved(this, new EventArgs<ITable>(table));
        }

        private void fireTableAdded(ITable table)
        {
            if(TableAdded == null)
            {
                return;
            }

            TableAdded(this, new EventArgs<ITable>(table));
        }

        #region IDataContainer Members

        public DataSet DataSet
        {
            get { return dataSet; }
        }

        public string DomainName
        {
            get { return domainName; }
        }

        #endregion

        #region ITableProvider Members

        public string TableDescription
        {
            get { return tableDescription; }
        }

        public IEnumerable<ITable> Tables
        {
            get { return tables.Values; }
        }

        public ITable this[string tableName]
        {
            get
            {
                // Returns null for null, empty or unknown names instead of throwing.
                return (containsTable(tableName)) ? tables[tableName] : null;
            }
        }

        public bool AllowCreateTable
        {
            get { return allowCreateTable; }
        }

        public ITable AddNewTable(string tableName)
        {
            if (!canCreateTable(tableName))
            {
                // Null signals that creation is turned off for this container or that the name is
                // empty.
                return null;
            }

            if (dataSet.Tables.Contains(tableName))
            {
                throw new ArgumentException(string.Format("'{0}' already exists.", tableName), tableName);
            }

            // Adding to the DataSet raises CollectionChanged, whose handler registers the wrapper,
            // so the lookup on the next line finds it.
            dataSet.Tables.Add(tableName);
            return tables[tableName];
        }

        public void RemoveTable(ITable table)
        {
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }

            // Membership is checked among the registered wrappers before the DataSet is touched.
            if (!tables.ContainsValue(table))
            {
                throw new ArgumentException(string.Format("'{0}' does not exist.", table.TableName), "table");
            }

            // Removal goes through the DataSet; the CollectionChanged handler then drops the
            // wrapper and raises TableRemoved.
            dataSet.Tables.Remove(table.TableName);
        }

        public bool ContainsTable(ITable table)
        {
            if (table == null)
            {
                return false;
            }

            // A table from another container is not counted as contained, even if a table of the
            // same name exists here.
            if (!table.DataContainer.Equals(this))
            {
                return false;
            }

            return containsTable(table.TableName);
        }

        public ValidationResults MetadataValidation()
        {
            // Always returns an empty, valid result; no metadata checks are done.
            return new ValidationResults();
        }

        public ValidationResults Validate()
        {
            var result = new ValidationResults();

            foreach (ITable table in this.Tables)
            {
                // Combines the results of each table's own validation into one collection.
                result.AddAllResults(table.Validate());
            }

            return result;
        }

        public event EventHandler<EventArgs<ITable>> TableAdded;
        public event EventHandler<EventArgs<ITable>> TableRemoved;

        private bool canCreateTable(string tableName)
        {
            if (!AllowCreateTable)
            {
                return false;
            }

            if (string.IsNullOrEmpty(tableName))
            {
                return false;
            }

            return true;
        }

        private bool containsTable(string tableName)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                return false;
            }

            return tables.ContainsKey(tableName);
        }

        #endregion
    }
}

/*
 * Keeps an in-memory copy of a database table that links assets to contacts, and lets callers add,
 * remove and search those links. The constructor builds the table's columns, primary key and
 * adapter commands from a column description parsed from a database XML resource, then loads the
 * rows. Add and Remove change only the in-memory table; UpdateDataset writes pending changes back
 * and reloads. Search wraps each matching link in an AssetContactInfo, which looks up its contact
 * through a shared locator, and deletes links whose contact cannot be found. After each insert, a
 * row-updated handler reads back the generated uniqueID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Cysalix.Data.Database;
using MyData.Data;
using MyData.Resource;

namespace MyData.Components
{
    /// <summary>
    /// Pairs one link row's values with the contact record found for its ID when the object is
    /// built. That record can be null, and Search uses this to spot links to missing contacts.
    /// </summary>
    public class AssetContactInfo
    {
        public readonly string contactType;
        public readonly string contactSource;
        public readonly string contactID;
        private readonly Contact.IContactRecord contactRecord;

        public Contact.IContactRecord ContactRecord
        {
            get { return contactRecord; }
        }

        public AssetContactInfo(string contactType, string contactSource, string contactID)
        {
            this.contactType = contactType;
            this.contactSource = contactSource;
            this.contactID = contactID;

            // The lookup happens once, here. The properties below all read through this stored
            // record, so they need it to be non-null.
            contactRecord = Contact.MyDataContactLocator.Instance.FindRecordById(contactID);
        }
        
        public string Name
        {
            // For a deleted contact the first name comes from DeletedFirstname. For example, first
            // name "Ann" and surname "Lee" give "Ann Lee".
            get { return String.Format("{0} {1}", ContactRecord.IsDeleted ? ContactRecord.DeletedFirstname : ContactRecord.Firstname, ContactRecord.Surname); }
        }

        public string ContactType
        {
            get { return contactType; }
        }

        public string ContactSource
        {
            get { return contactSource; }
        }

        public string ContactID
        {
            get { return contactID; }
        }

        public string Mobile
        {
            get { return ContactRecord.Mobile; }
        }

        public string Code
        {
            get { return ContactRecord.Code; }
        }

        public string Company
        {
            get { return ContactRecord.CompanyName; }
        }

        public string BusinessPhone
        {
            get { return ContactRecord.BusinessPhone; }
        }

        public bool IsContactDeleted
        {
            get { return ContactRecord.IsDeleted; }
            // Writes straight through to the contact record; nothing in this class saves that
            // change.
            set { ContactRecord.IsDeleted = value; }
        }
    }

    /// <summary>
    /// Implements ITableObject so the column reader in InitDB can receive this object. TableName is
    /// read when InitDB creates the table, mapping and commands.
    /// </summary>
    public class AssetContactsManager : ITableObject
    {
        private DataTable dataTableContactMap = null;
        private IDatabaseService IDatabaseService;
        private IXmlResourceService xmlResourceService;
        private DataSet dataSetContactMap;
        private System.Data.Common.DbConnection dbConnection;
        /// <summary>
        /// Inner adapter of cysalixDbAdapter. Fill and Update go through it, while the row events
        /// are subscribed on the wrapper.
        /// </summary>
        private System.Data.Common.DbDataAdapter dbAdapter;
        private CysalixDbDataAdapter cysalixDbAdapter;
        private List<DataColumnDescriptor> tableColumns;

        private string tableName;

        /// <summary>
        /// InitDB must run first because UpdateDataset uses the adapter and dataset it creates. At
        /// this point the dataset has no changes, so UpdateDataset only fills.
        /// </summary>
        public AssetContactsManager(IDatabaseService objectFactory, IXmlResourceService xmlResourceService)
        {
            this.IDatabaseService = objectFactory;
            this.xmlResourceService = xmlResourceService;
            InitDB();
            UpdateDataset();
        }

        /// <summary>
        /// Returns false instead of throwing when the new row breaks the primary key, such as a
        /// second row with the same key values. The row stays only in memory until UpdateDataset is
        /// called.
        /// </summary>
        public bool Add(string assetForm, int assetUniqueId, string contactType, string contactSource, string contactID)
        {
            bool success = false;
            DataRow newRow = dataTableContactMap.NewRow();
            newRow["parentName"] = assetForm;
            newRow["parentID"] = assetUniqueId;
            newRow["ContactType"] = contactType;
            newRow["contactSource"] = contactSource;
            newRow["contactID"] = contactID;
            
            try
            {
                dataTableContactMap.Rows.Add(newRow);
                success = true;
            }
            catch (ConstraintException) {}
            return success;
        }

        /// <summary>
        /// Deletes at most one row: the first live row that matches form, ID, type and contact ID
        /// and whose source equals contactSource or is DBNull. Comparisons use Equals on the stored
        /// object, so an argument must have the same runtime type as the column value to match.
        /// </summary>
        public bool Remove(string assetForm, int assetUniqueId, string contactType, string contactSource, string contactID) 
        {
            bool success = false;
            DataTable table = dataTableContactMap;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                if (row.RowState != DataRowState.Deleted && row["parentName"].Equals(assetForm) && row["parentID"].Equals(assetUniqueId) && row["ContactType"].Equals(contactType))
                {
                    if (row["contactSource"].Equals(contactSource) || row["contactSource"].Equals(DBNull.Value))
                    {
                        if (row["contactID"].Equals(contactID))
                        {
                            // The loop breaks right after this, so a row leaving the collection on
                            // Delete, as an Added row does, cannot disturb the scan.
                            row.Delete();
                            success = true;
                            break;
                        }
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// A null or empty type matches every contact type, while form and ID must match exactly.
        /// For example, type "" returns all links of the asset.
        /// </summary>
        public List<AssetContactInfo> Search(string assetForm, int assetUniqueId, string type)
        {
            List<AssetContactInfo> results = new List<AssetContactInfo>();
            bool removedLinks = false;

            DataRowFilter assForm = new DataRowFilterNormal("parentName");
            DataRowFilter assId = new DataRowFilterNormal("parentID");
            DataRowFilter assType = new DataRowFilterType("ContactType");

            DataTable table = dataTableContactMap;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                // Rows already marked Deleted are skipped, including ones removed earlier in this
                // same scan.
                if (row.RowState != DataRowState.Deleted && assForm.Filter(row, assetForm) && assId.Filter(row, assetUniqueId) && assType.Filter(row, type))
                {
                    AssetContactInfo aci = new AssetContactInfo(
                        row["ContactType"].ToString(),
                        row["contactSource"].ToString(), 
                        row["contactID"].ToString());

                    if (aci.ContactRecord != null)
                    {
                        //ensure consistent result in asset
                        results.Add(aci);
                    }
                    else
                    {
                        //ensure the consistent state
                        Remove(assetForm, assetUniqueId, type, aci.ContactSource, aci.ContactID);
                        // Saving and refilling is deferred until the scan ends so the row count
                        // does not change mid-scan.
                        removedLinks = true;
                    }
                }
            }

            if (removedLinks)
                UpdateDataset();

            return results;
        }
        /// <summary>
        /// Each filter compares one named column with a value; the subclass below adds the wildcard
        /// rule for an empty type.
        /// </summary>
        private abstract class DataRowFilter
        {
            public abstract bool Filter(DataRow row, object value);
        }
        private class DataRowFilterNormal : DataRowFilter
        {
            private readonly string fieldName;
            public DataRowFilterNormal(string fieldName)
            {
                this.fieldName = fieldName;
            }
            public override bool Filter(DataRow row, object value)
            {
                return row[fieldName].Equals(value);
            }
        }
        private class DataRowFilterType : DataRowFilterNormal
        {
            public DataRowFilterType(string fieldName) : base(fieldName) { }
            public override bool Filter(DataRow row, object value)
            {
                if (value == null || value.Equals(String.Empty))
                {
                    return true;
                }
                return base.Filter(row, value);
            }
        }

        public String TableName
        {
            set { tableName = value; }
            get { return tableName; }
        }

        /// <summary>
        /// Update sends inserts, updates and deletes through the commands built in InitDB, then
        /// Fill reloads the rows. Because a primary key is set, Fill matches fetched rows to
        /// existing ones by key instead of appending them.
        /// </summary>
        internal void UpdateDataset()
        {
            if (dataSetContactMap.HasChanges())
                dbAdapter.Update(dataSetContactMap);
            dbAdapter.Fill(dataSetContactMap);
        }

        /// <summary>
        /// The order matters. Columns must be parsed before the table exists, and the primary key
        /// must be set before the delete and update commands read it.
        /// </summary>
        private void InitDB()
        {
            dataSetContactMap = new DataSet();
            dataSetContactMap.EnforceConstraints = true;

            dbConnection = IDatabaseService.CreateConnection();
            cysalixDbAdapter = IDatabaseService.CreateMyDataAdapter();
            dbAdapter = cysalixDbAdapter.DbDataAdapter;

            cysalixDbAdapter.RowUpdating += new RowUpdatingEventHandler(this.myDbAdapter_RowUpdating);
            cysalixDbAdapter.RowUpdated += new RowUpdatedEventHandler(this.myDbAdapter_RowUpdated);

            tableColumns = new List<DataColumnDescriptor>();
            TableColumnReader myDbAction = new TableColumnReader((ITableObject)this, tableColumns);
            // The parser receives this object as its ITableObject, and TableName is read right
            // after it runs.
            AssetDatabaseParser.ParseXML((IAssetDatabaseAction)myDbAction, this.xmlResourceService.GetDocument(MyData.Resource.XmlType.Database, "System.Contacts.xml"), AssetDBParseMode.ASSET_DB_PARSE_MODE_NORMAL);

            dataTableContactMap = new DataTable(TableName);
            dataSetContactMap.Tables.Add(dataTableContactMap);

            List<DataColumn> pk = new List<DataColumn>();
            DataColumn dc;
            foreach (DataColumnDescriptor dcd in tableColumns)
            {
                dc = dcd.GetDataColumn();
                if (dcd.PrimaryKey)
                {
                    pk.Add(dc);
                }
                dataTableContactMap.Columns.Add(dc);

            }
            // Clearing constraints before assigning PrimaryKey leaves only the key's unique
            // constraint in force, which is what Add relies on.
            dataTableContactMap.Constraints.Clear();
            dataTableContactMap.PrimaryKey = pk.ToArray();

            DataColumnMapping[] columnMapping = new DataColumnMapping[tableColumns.Count];

            for (int i = 0; i < tableColumns.Count; i++)
            {
                columnMapping[i] = new DataColumnMapping(tableColumns[i].ColumnName, tableColumns[i].ColumnName);
            }

            // "Table" is the default source table name an adapter fills, so this mapping routes
            // fetched rows into dataTableContactMap with matching column names.
            DataTableMapping dataTableMapping = new DataTableMapping("Table", TableName, columnMapping);

            dbAdapter.TableMappings.Add(dataTableMapping);

            SetSelectCmd();
            SetDeleteCmd();
            SetInsertCmd();
            SetUpdateCmd();
        }

        /// <summary>
        /// After each inserted row is written, the generated ID is read by a separate scalar
        /// command and stored in uniqueID.
        /// </summary>
        private void myDbAdapter_RowUpdated(object sender, RowUpdatedEventArgs e)
        {
            if (e.StatementType == StatementType.Insert)
            {
                DataRow currentRow = e.Row;
                currentRow["uniqueID"] = CommandProvider.CreateAutoIDCmd(dbConnection, TableName, IDatabaseService).ExecuteScalar();
            }
        }

        private void myDbAdapter_RowUpdating(object sender, RowUpdatingEventArgs e)
        {
        }

        /// <summary>
        /// Sets every column except uniqueID and identifies the row by the primary key columns.
        /// </summary>
        private void SetUpdateCmd()
        {
            List<DbCmdParameter> paramList = new List<DbCmdParameter>();
            foreach (DataColumnDescriptor dcd in tableColumns)
            {
                if (!dcd.ColumnName.Equals("uniqueID"))
                {
                    System.Data.Common.DbParameter parameter = IDatabaseService.CreateParameter();
                    parameter.ParameterName = dcd.ColumnName;
                    parameter.SourceColumn = dcd.ColumnName;
                    DbCmdParameter cmdParameter = new DbCmdParameter(dcd.ColumnName, parameter);
                    paramList.Add(cmdParameter);
                }
            }

            List<DbCmdParameter> whereList = new List<DbCmdParameter>();
            for (int i = 0; i < dataSetContactMap.Tables[TableName].PrimaryKey.Length; i++)
            {
                DbParameter whereParameter = IDatabaseService.CreateParameter();
                whereParameter.ParameterName = dataSetContactMap.Tables[TableName].PrimaryKey[i].ColumnName;
                whereParameter.SourceColumn = dataSetContactMap.Tables[TableName].PrimaryKey[i].ColumnName;
                whereList.Add(new DbCmdParameter(dataSetContactMap.Tables[TableName].PrimaryKey[i].ColumnName, whereParameter));
            }
            dbAdapter.UpdateCommand = CommandProvider.CreateUpdateCmd(dbConnection, paramList, TableName, whereList);
        }

        /// <summary>
        /// uniqueID is left out of the insert; its value is read back in myDbAdapter_RowUpdated.
        /// </summary>
        private void SetInsertCmd()
        {
            List<DbCmdParameter> paramList = new List<DbCmdParameter>();

            foreach (DataColumnDescriptor dcd in tableColumns)
            {
                if (!dcd.ColumnName.Equals("uniqueID"))
                {
                    DbParameter parameter = IDatabaseService.CreateParameter();
                    parameter.SourceColumn = dcd.ColumnName;
                    parameter.ParameterName = dcd.ColumnName;
                    DbCmdParameter pm = new DbCmdParameter(parameter.SourceColumn, parameter);
                    paramList.Add(pm);
                }
            }
            dbAdapter.InsertCommand = CommandProvider.CreateInsertCmd(dbConnection, TableName, paramList);
        }

        /// <summary>
        /// Rows to delete are matched only on the primary key columns.
        /// </summary>
        private void SetDeleteCmd()
        {
            List<DbCmdParameter> paramList = new List<DbCmdParameter>();
            for (int i = 0; i < dataSetContactMap.Tables[TableName].PrimaryKey.Length; i++)
            {
                DbParameter parameter = IDatabaseService.CreateParameter();
                parameter.ParameterName = dataSetContactMap.Tables[TableName].PrimaryKey[i].ColumnName;
                parameter.SourceColumn = dataSetContactMap.Tables[TableName].PrimaryKey[i].ColumnName;
                paramList.Add(new DbCmdParameter(dataSetContactMap.Tables[TableName].PrimaryKey[i].ColumnName, parameter));
            }
            dbAdapter.DeleteCommand = CommandProvider.CreateDeleteCmd(dbConnection, TableName, paramList);
        }

        private void SetSelectCmd()
        {
            // Null column and condition lists are passed, so no column list or filter is given.
            dbAdapter.SelectCommand = CommandProvider.CreateSelectCmd(dbConnection, (List<string>)null, TableName, (List<DbCmdParameter>)null);
        }
    }
}

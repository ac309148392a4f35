/*
 * Wraps a DataTable for adapter-based saving, adding optimistic concurrency on a timestamp column
 * and returning the database-generated key after an insert; a static factory also builds an empty
 * table schema from an XML description. RefreshDataAdapterCommands takes the base helper's
 * commands and appends SQL to them, and the two row-update handlers registered in the constructor
 * fill in the matching parameters. The insert batch and RowUpdated share the parameter name
 * "@uniqueID_scopeIdentity", so the commands must be refreshed before the adapter runs for the key
 * to come back. Each feature applies only when the table has the named column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Cysalix.Data.Database;
using System.Xml;
using System.Linq;

namespace MyData.Data
{
	public class MDDataTableHelper : CysalixDataTableHelper, ITableObject
	{
		/// <summary>
		/// Column that receives the identity value after an insert; the shorter constructors set it
		/// to "uniqueID".
		/// </summary>
		private readonly string keyColumnName;

		/// <summary>
		/// Column stamped with the current time on each insert or update and compared on update and
		/// delete; the shorter constructors set it to "_Timestamp".
		/// </summary>
		private readonly string timestampColumnName;


		public MDDataTableHelper(DataTable table, IDatabaseService objectFactory)
            : this(table, (DataColumnSelectorDelegate)null, objectFactory)
		{
		}

        public MDDataTableHelper(DataTable table, DataColumnSelectorDelegate columnSelector, IDatabaseService objectFactory)
            : this(table, "uniqueID", "_Timestamp", columnSelector, objectFactory)
        {
        }

        public MDDataTableHelper(DataTable table, string keyColumnName, string timestampColumnName, DataColumnSelectorDelegate columnSelector, IDatabaseService objectFactory)
            : base(table, columnSelector, objectFactory)
        {


            this.keyColumnName = keyColumnName;
            this.timestampColumnName = timestampColumnName;

            // The handlers are attached once per helper, so every adapter update made through it
            // stamps rows and reads back keys.
            RowUpdated += myDataDataTableHelper_RowUpdated;
            RowUpdating += myDataDataTableHelper_RowUpdating;
        }

        public string TableName
        {
            get { return dataTable.TableName; }
            // The setter discards its value; the name always comes from the wrapped table.
            set { }
        }

        #region helper methods

        private bool containsTimestampColumn()
        {
            return dataTable.Columns.Contains(timestampColumnName);
        }

        private bool containsKeyColumn()
        {
            return dataTable.Columns.Contains(keyColumnName);
        }

        #endregion

        #region DataTable event handlers

        /// <summary>
        /// Runs before each row's command executes. Inserts and updates both get the new time, so a
        /// freshly inserted row already has a timestamp for later concurrency checks.
        /// </summary>
        private void myDataDataTableHelper_RowUpdating(object sender, RowUpdatingEventArgs e)
        {

            // Do not need to check anything for delete, just return right away
            if (e.StatementType == StatementType.Delete)
            {
                return;
            }

            // Update timestamp column
            if (containsTimestampColumn())
            {
                DateTime now = DateTime.Now;
                e.Row[timestampColumnName] = now;


                // update param value to reflect any changes to the row made in the RowUpdating event
                DbParameter parameter = ((DbParameter)e.Command.Parameters["@" + timestampColumnName]);
                parameter.Value = now;
            }
        }

        /// <summary>
        /// Runs after each row's command. On an insert it copies the output parameter set by the
        /// appended SCOPE_IDENTITY statement into the key column, so a row inserted as identity 42
        /// gets 42 in its key column.
        /// </summary>
        private void myDataDataTableHelper_RowUpdated(object sender, System.Data.Common.RowUpdatedEventArgs e)
        {
            // Check for error first thing
            if (e.Errors != null)
            {
                // A failed row has no usable output value, so nothing is copied.
                return;
            }

            if (e.StatementType == StatementType.Insert && containsKeyColumn())
            {
                object uniqueIDVal = ((IDbDataParameter)e.Command.Parameters["@uniqueID_scopeIdentity"]).Value;
                e.Row[keyColumnName] = uniqueIDVal;
            }
        }

        #endregion

        /// <summary>
        /// Builds an empty DataTable, with name, columns and primary key, from an asset database
        /// XML document; the parser calls the reader, which fills the table name and the column
        /// descriptor list in place.
        /// </summary>
        public static DataTable CreateDataTable(XmlDocument dbXmlDoc)
        {
            ITableObject table = new TableObject();
            var columnDescriptors = new List<DataColumnDescriptor>();

            IAssetDatabaseAction tableColumnReader = new TableColumnReader(table, columnDescriptors);
            //To read the table and the columns
            AssetDatabaseParser.ParseXML(tableColumnReader, dbXmlDoc, AssetDBParseMode.ASSET_DB_PARSE_MODE_NORMAL);


            // Create the new table
            return CreateDataTable(table, columnDescriptors);
        }

        private static DataTable CreateDataTable(ITableObject tableObject, IEnumerable<DataColumnDescriptor> tableColumns)
        {
            DataTable dataTable = new DataTable();
            dataTable.TableName = tableObject.TableName;

            var primaryKeyColumns = new List<DataColumn>();
            foreach (DataColumnDescriptor tableColumn in tableColumns)
            {
                var dataColumn = tableColumn.GetDataColumn();
                // Example: descriptors A and B both marked as key give a composite key where rows
                // (1,1) and (1,2) are allowed although A repeats.
                if (tableColumn.PrimaryKey)
                {
                    // The table's primary key makes the key unique, so in a composite key only the
                    // combination must be unique.
                    dataColumn.Unique = false;
                    primaryKeyColumns.Add(dataColumn);
                }
                dataTable.Columns.Add(dataColumn);
            }

            // An empty list leaves the table without a primary key.
            dataTable.PrimaryKey = primaryKeyColumns.ToArray();

            return dataTable;
        }

        /// <summary>
        /// Rebuilds the adapter's commands on an open connection; throws ApplicationException if
        /// the connection is null or not open.
        /// </summary>
        protected override void RefreshDataAdapterCommands(DbDataAdapter dataAdapter, DbConnection connection, bool concurrencyCheck, WherePackage wherePackage)
        {
            if (connection == null)
            {
                throw new ApplicationException("Can not refresh connection data adapter when connection is null.", new ArgumentNullException("connection"));
            }

            if (connection != null && connection.State != ConnectionState.Open)
            {
                throw new ApplicationException("Connection is not open to perform the Operation.");
            }

            // With a timestamp column, the base builds commands without its own concurrency check
            // and the timestamp comparison takes its place; otherwise the flag passes through
            // unchanged.
            if (concurrencyCheck && containsTimestampColumn())
            {
                base.RefreshDataAdapterCommands(dataAdapter, connection, false, wherePackage);
                appendTimestampCompare(dataAdapter.DeleteCommand);
                appendTimestampCompare(dataAdapter.UpdateCommand);
            }
            else
            {
                base.RefreshDataAdapterCommands(dataAdapter, connection, concurrencyCheck, wherePackage);
            }

            // Update Key Column to return keyColumn value to the dataTabel
            if (containsKeyColumn())
            {
                // Only the insert command gets the identity statement; update and delete leave the
                // key as it is.
                appendAutoIdCommand(dataAdapter.InsertCommand);
            }
        }

        private void appendAutoIdCommand(IDbCommand insertCommand)
        {
            insertCommand.CommandText = string.Format("{0} SET {1} = SCOPE_IDENTITY()", insertCommand.CommandText,
                                                      "@uniqueID_scopeIdentity");
            IDbDataParameter uniqueIDScopeIdentity = insertCommand.CreateParameter();
            uniqueIDScopeIdentity.Direction = ParameterDirection.Output;
            uniqueIDScopeIdentity.Size = 4;
            uniqueIDScopeIdentity.ParameterName = "@uniqueID_scopeIdentity";
            uniqueIDScopeIdentity.DbType = DbType.Int32;
            insertCommand.Parameters.Add(uniqueIDScopeIdentity);
        }

        /// <summary>
        /// Extends the command's existing text with AND, so that text is expected to end in a WHERE
        /// condition. The parameter takes the row's original timestamp: a row read at T1 and since
        /// changed elsewhere to T3 matches nothing, while T1 still in the database matches even
        /// though RowUpdating is about to write T2.
        /// </summary>
        private void appendTimestampCompare(IDbCommand command)
        {
            command.CommandText = command.CommandText +
                                  string.Format(" AND ([{0}] = {1} OR ([{0}] IS NULL AND {1} IS NULL))",
                                                timestampColumnName, "@timestampConcurrencyCheckParameter");
            IDbDataParameter timestampConcurrencyCheck = command.CreateParameter();
            timestampConcurrencyCheck.ParameterName = "@timestampConcurrencyCheckParameter";
            timestampConcurrencyCheck.SourceColumn = timestampColumnName;
            timestampConcurrencyCheck.SourceVersion = DataRowVersion.Original;
            timestampConcurrencyCheck.DbType = DbType.DateTime;
            command.Parameters.Add(timestampConcurrencyCheck);
        }

        #region Nested type: DefaultCreator

        /// <summary>
        /// Factory the Cysalix layer can use to create this helper in place of its base, with the
        /// default key and timestamp column names.
        /// </summary>
        public class DefaultCreator : ICysalixDataTableHelperCreator
        {
            private static ICysalixDataTableHelperCreator instance; 

            protected DefaultCreator()
            {
            }

            /// <summary>
            /// Created on first access and reused afterwards.
            /// </summary>
            public static ICysalixDataTableHelperCreator Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new DefaultCreator();
                    }

                    return instance;
                }
            }

            public ICysalixDataTableHelper CreateDataTableHelper(DataTable dataTable, IDatabaseService objectFactory)
            {
                return new MDDataTableHelper(dataTable, objectFactory);
            }

            public ICysalixDataTableHelper CreateDataTableHelper(DataTable dataTable, DataColumnSelectorDelegate columnSelectorSelector, IDatabaseService objectFactory)
            {
                return new MDDataTableHelper(dataTable, columnSelectorSelector, objectFactory);
            }
        }

        #endregion

        #region Nested type: TableObject

        /// <summary>
        /// Minimal holder for the table name that the XML reader fills in CreateDataTable.
        /// </summary>
        private class TableObject : ITableObject
        {
            private string tableName;

            #region ITableObject Members

            public string TableName
            {
                get { return tableName; }
                set { tableName = value; }
            }

            #endregion
        }

        #endregion
    }
}

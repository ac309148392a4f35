/*
 * Creates or extends a SQL Server table so it matches a DataTable's chosen columns and keys.
 * InstallDatabase runs a fixed sequence on one shared command. BeginParsing resets the key lists
 * from the DataTable, and OnParseTableName creates the table if it is absent and loads its current
 * schema. OnParseTableColumn adds missing columns or flags key mismatches. EndParsing rebuilds the
 * keys, adds indexes, drops the placeholder column and adds a trigger. State passes between these
 * steps through instance fields, so the steps must run in this order for one table at a time.
 * Static helpers build DataTables from metadata and install GIS and XPO schemas.
 */
#region Usings


using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.Data.Common;
using Cysalix.Data.Database;
using MyData.Data;
using MyData.Metadata;
using MyData.Admin.SQLTemplates;
using log4net;


#endregion

namespace MyData.Admin
{
    /// <summary>
    /// TableInstaller
    /// Class to parse a DataSet and create the repsective SQL Server tables.
    /// </summary>
    class TableInstaller : ITableInstaller
    {

        #region Constructors

        /// <summary>
        /// TableInstaller main construtor
        /// </summary>
        /// <param name="connection">Connection to execute the SQL on</param>
        /// <param name="method">Database server type, this must be SQL Server 2005 or above</param>
        /// <param name="tableType"></param>
        /// <param name="isArchiveTable"> False shows the Asset category system table, </param>
        /// <remarks>True shows the Asset category archive table</remarks>
        public TableInstaller(DbConnection connection, ConnectionMethod method, TableType tableType, bool isArchiveTable = false)
        {
            // The connection method is the only server check before any SQL runs; MsSqlServer is the
            // value this class treats as SQL Server.
            if (method != ConnectionMethod.MsSqlServer)
                throw new ArgumentException("Only SQL Server is supported.");

            // All later statements reuse this single command object, so settings such as
            // CommandTimeout carry over from one step to the next.
            dbConnection = connection;
            dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandType = CommandType.Text;

            try
            {
                // @@MICROSOFTVERSION holds the major version in its top byte; integer division by
                // 0x01000000 keeps only that byte.
                dbCommand.CommandText = "SELECT @@MICROSOFTVERSION / 0x01000000";
                sqlServerVersion = dbCommand.ExecuteScalar().ToString();
            }
            catch (Exception exception)
            {
                // Any failure of this first query, such as running it on a closed connection, is
                // logged and reported as a connection problem.
                logger.Error("Failed to retrieve SQL Server version", exception);
                throw new ArgumentException("Unable to connect to the database server.", exception);
            }

            // A major version below 9 is rejected; for example, a result of 10 passes.
            if (Convert.ToInt32(sqlServerVersion) < 9)
                throw new ArgumentException("Only SQL 2005 or above is supported.");
            _tableType = tableType;
            _isArchiveTable = isArchiveTable;
        }

        #endregion

        #region Public Method

        /// <summary>
        /// InstallDatabase
        /// Takes a DataTable to read the file structure to then write out a database.  
        /// Metadata is gathered from the DataTable and DataColumn objects.
        /// </summary>
        /// <param name="dataTable">DataTable to be parsed into a database.</param>
        /// <param name="fieldChooser">Delegate that tells whether to Chooser tells whether to parse the data column in the data table</param>
        public void InstallDatabase(DataTable dataTable, FieldChooser fieldChooser)
        {
            // EndParsing sits in finally, so the key, index, dummy-column and trigger steps run
            // after normal completion, after the early return for obsolete columns, and after a
            // thrown exception.
            try
            {
                if (dataTable == null)
                    throw new ArgumentException("Missing table name");
                if (fieldChooser == null)
                    throw new ArgumentException("Missing field");

                // The table name is stored on the instance because every later step reads it from
                // the field.
                tableName = dataTable.TableName;

                if (string.IsNullOrEmpty(tableName))
                    throw new ArgumentException("Missing table name");

                BeginParsing(dataTable);

                OnParseTableName(tableName);

                // DataGridViewColumn and DataTable both call their columns a collection, so
                // foreach type casting prevents you from getting it wrong.
                foreach (DataColumn column in dataTable.Columns)
                {
                    // Only columns the chooser accepts are added or checked. The obsolete check
                    // below still compares against every DataTable column, so rejected columns are
                    // never reported as obsolete.
                    if (fieldChooser(column))
                    {
                        OnParseTableColumn(column);
                    }
                }
                // Obsolete columns exist in the database table but not in the DataTable; they are
                // only logged and never dropped.
                List<string> obsoleteContent = GetObsoleteSchemaContent(dataTable);
                if (obsoleteContent.Count > 0)
                {
                    StringBuilder obsoleteContentBuilder = new StringBuilder();
                    foreach (string str in obsoleteContent)
                    {
                        // The first entry always adds at least three characters, so every later
                        // entry gets a leading comma, giving [a],[b].
                        if (obsoleteContentBuilder.Length > 1)
                            obsoleteContentBuilder.Append(",");
                        obsoleteContentBuilder.AppendFormat("[{0}]", str);
                    }
                    logger.InfoFormat("{1} obsolete columns exist in the schema for [{0}] being {2}", tableName, obsoleteContent.Count, obsoleteContentBuilder);
                    // With 1024 or fewer columns in the database table, the method returns after
                    // logging; above that it throws. This limit is checked only when at least one
                    // obsolete column exists.
                    if (schemaTable.Rows.Count <= 1024)
                        return;

                    string message = string.Format("The table {0} in the database contains too many columns and the upgrade cannot continue, please contact your System Admin", tableName);
                    logger.Error(message);
                    throw new Exception(message);
                }
            }
            finally
            {
                EndParsing();
            }
        }

        private List<string> GetObsoleteSchemaContent(DataTable dataTable)
        {
            // Reads every column name from the schema loaded by OnParseTableName, keeps the names
            // the DataTable lacks, and sorts them with the default string comparer, so
            // OnParseTableName must run first.
            List<string> obsoleteContent = (from row in schemaTable.Rows.Cast<DataRow>()
                                            select new { row, ColumnName = row["ColumnName"].ToString() }
                                                into a
                                                where !dataTable.Columns.Contains(a.ColumnName)
                                                select a.row into x
                                                select x["ColumnName"].ToString()).ToList();
            obsoleteContent.Sort();
            return obsoleteContent;
        }

        /// <summary>
        /// Install GIS table
        /// </summary>
        /// <param name="categoryTableName">The table name to be installed'</param>
        /// <param name="isView">is view ot table</param>
        public void InstallGisDatabase(string categoryTableName, bool isView)
        {
            // Only GIS installers do anything here: a table call runs CategoryGISTemplate and a
            // view call runs CategoryGISViewTemplate. Other table types return without running any
            // SQL.
            if (_tableType == TableType.GIS && !isView)
            {
                var gisSqlTemplate = new CategoryGISTemplate(categoryTableName);
                gisSqlTemplate.ExecuteCommand(dbCommand);
            }
            
            if (_tableType == TableType.GIS)
            {
                if (isView)
                {
                    var gisSqlTemplate = new CategoryGISViewTemplate(categoryTableName);
                    gisSqlTemplate.ExecuteCommand(dbCommand);
                }

            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Resets the key lists and flags on every call so one instance can install several tables
        /// in turn.
        /// </summary>
        internal void BeginParsing(DataTable table)
        {
            // isNewTable and requireUpdateOnPK are set later by OnParseTableName and
            // OnParseTableColumn, and EndParsing reads them.
            isNewTable = false;
            requireUpdateOnPK = false;
            // Set parsing pks and UKs
            primaryKeys = new List<string>(2);

            uniqueKeys = new List<string>();

            // Key names are collected in the DataTable's PrimaryKey order and later passed in that
            // order to PrimaryKeyTemplate.
            foreach (DataColumn key in table.PrimaryKey)
            {
                primaryKeys.Add(key.ColumnName);
                // A non-archived system table with a primary key gets "assetID" as its unique key,
                // once, whatever the number of key columns.
                if (_tableType == TableType.Asset && !table.TableName.Contains("_archived") && !uniqueKeys.Contains("assetID"))
                {
                    uniqueKeys.Add("assetID");
                }
            }
        }

        internal void OnParseTableName(string tableName)
        {
            this.tableName = tableName;

            // Filters the Tables schema collection by table name only; no rows means the table is
            // treated as absent.
            DataTable dt = dbConnection.GetSchema("Tables", new string[] { null, null, tableName, null });

            // If the table doesn't exists...
            if (dt.Rows.Count == 0)
            {
                isNewTable = true;

                logger.Info(string.Format("Table {0} does not exist, so I will create now.", tableName));

                // Create the table
                dbCommand.CommandText = string.Format("CREATE TABLE [dbo].[{0}] ([dummyColumn] varchar)", EscapeIdentifier(tableName));
                try
                {
                    dbCommand.ExecuteNonQuery();
                }
                catch (Exception exception)
                {
                    string message = string.Format("Failed to create Table {0}", tableName);
                    logger.Error(message, exception);
                    throw new Exception(message, exception);
                }
            }
            else
            {
                logger.Info(string.Format("Table {0} already exists in the database, so skip creation.", tableName));
            }

            // Build a schema table to compare against
            dbCommand.CommandText = "SELECT TOP 1 * FROM [dbo].[" + EscapeIdentifier(tableName) + "]";
            using (DbDataReader reader = dbCommand.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo))
            {
                schemaTable = reader.GetSchemaTable();
                if (schemaTable != null)
                {
                    // Keying the schema rows by ColumnName lets OnParseTableColumn look up a
                    // column with Rows.Find.
                    schemaTable.PrimaryKey = new DataColumn[] { schemaTable.Columns["ColumnName"] };

                    // Counts the existing key columns; EndParsing drops the old primary key only
                    // when this count is above zero. A freshly created table gives 0.
                    primaryKeyCountInTable = Convert.ToInt32(schemaTable.Compute("Count(ColumnName)", "IsKey = true"));
                }
            }
        }

        internal void OnParseTableColumn(DataColumn column)
        {
            string columnName = column.ColumnName;

            // Find the column in the current schema table
            DataRow columnSchema = schemaTable.Rows.Find(columnName);

            // Tracks whether we applied a default value in DDL 
            // so we can ignore it in the MakeDefaultValueAndNotNull method
            bool defaultValueApplied = false;


            // Only these three column names take a default from DataColumn.DefaultValue, and only
            // on Asset tables.
            var columnsWithDefaults = new List<string> { "assetID", "parentID", "invisible" };
            // An existing column is never altered. The only check is whether its key membership in
            // the database matches the DataTable; on a mismatch the primary key is flagged for a
            // rebuild in EndParsing.
            if (columnSchema != null)
            {
                // The column exists, so check if we need to drop the PK.
                if (Convert.ToBoolean(columnSchema["IsKey"]) != primaryKeys.Contains(columnName))
                {
                    requireUpdateOnPK = true;
                    return;
                }
            }
            else
            {
                logger.Debug(string.Format("Column {0} does not exist, so I will create now", columnName));

                // Add the column
                StringBuilder addColumn = new StringBuilder();

                addColumn.Append("ALTER TABLE [dbo].[");
                addColumn.Append(EscapeIdentifier(tableName));
                addColumn.Append("] ADD [");
                addColumn.Append(EscapeIdentifier(columnName));
                addColumn.Append("]");


                // Auto-increment takes priority over DataType. After it come string, double,
                // DateTime, Guid, Boolean, byte[] and Int32; any other type gets no type text.
                if (column.AutoIncrement)
                {
                    addColumn.Append(" INTEGER IDENTITY");
                }
                else if (column.DataType == typeof(String))
                {
                    int maximumLength = column.MaxLength;
                    // Length is capped at 65535, and anything above 8000 becomes VARCHAR(MAX):
                    // MaxLength 10000 gives VARCHAR(MAX), while 255 gives VARCHAR(255).
                    maximumLength = maximumLength > 65535 ? 65535 : maximumLength;

                    if (maximumLength > 8000)
                        addColumn.Append(" VARCHAR(MAX)");
                    else
                    {
                        addColumn.Append(" VARCHAR(");
                        addColumn.Append(maximumLength);
                        addColumn.Append(")");
                    }
                    if (_tableType == TableType.Asset &&
                        column.DefaultValue != null
                        && column.DefaultValue != DBNull.Value &&
                        columnsWithDefaults.Contains(columnName))
                    {
                        // Quotes in the default value are doubled, so a default of it's becomes
                        // DEFAULT 'it''s' NOT NULL.
                        addColumn.Append(string.Format(" DEFAULT '{0}' NOT NULL", column.DefaultValue.ToString().Replace("'", "''")));
                        defaultValueApplied = true;
                    }
                }
                else if (column.DataType == typeof(double))
                {
                    addColumn.Append(" FLOAT");
                }
                else if (column.DataType == typeof(DateTime))
                {
                    addColumn.Append(" DATETIME");
                    // DateTime, byte[] and non-Asset Boolean columns are marked as already having
                    // a default, which keeps them out of the key-column default branch below.
                    defaultValueApplied = true;
                }
                else if (column.DataType == typeof(Guid))
                {
                    addColumn.Append(" UNIQUEIDENTIFIER");
                }
                else if (column.DataType == typeof(Boolean))
                {
                    addColumn.Append(" BIT");
                    if (_tableType == TableType.Asset)
                    {
                        // On Asset tables whose name lacks _archived, the three default-bearing
                        // Boolean columns become NOT NULL DEFAULT 0.
                        if (columnsWithDefaults.Contains(columnName) && !tableName.Contains("_archived"))
                        {
                            addColumn.Append(" NOT NULL DEFAULT  0");
                            defaultValueApplied = true;
                        }
                    }
                    else
                        defaultValueApplied = true;
                }
                else if (column.DataType == typeof(byte[]))
                {
                    addColumn.Append(" VARBINARY(max)");
                    defaultValueApplied = true;
                }
                else if (column.DataType == typeof(Int32))
                {
                    addColumn.Append(" INTEGER");
                    if (_tableType == TableType.Asset &&
                        column.DefaultValue != null
                        && column.DefaultValue != DBNull.Value
                        && columnsWithDefaults.Contains(columnName))
                    {
                        // The default is written unquoted; for example, DefaultValue 0 gives
                        // INTEGER DEFAULT 0.
                        addColumn.Append(" DEFAULT ").Append(column.DefaultValue);
                        defaultValueApplied = true;
                    }
                }

                // Columns in the primary or unique key list become NOT NULL. If no default was
                // set, they get an empty-string or zero default, because SQL Server needs a
                // default to add a NOT NULL column to a table that already has rows.
                if (primaryKeys.Contains(columnName) || uniqueKeys.Contains(columnName))
                {
                    // Obstacle Solution
                    // Reference URL : http://stackoverflow.com/questions/1727808/create-table-with-identity-and-not-null-after
                    // IDENTITY must be followed by NOT NULL
                    if (!addColumn.ToString().Contains(" NOT NULL"))
                        addColumn.Append(" NOT NULL");

                    if (!defaultValueApplied)
                    {
                        if (column.DataType == typeof(String))
                            addColumn.Append(" DEFAULT ''");
                        else if (column.DataType == typeof(Int32))
                        {
                            // Identity columns get no DEFAULT, since SQL Server does not allow one
                            // on an identity column.
                            if (!column.AutoIncrement)
                                addColumn.Append(" DEFAULT 0");
                        }
                        else if (column.DataType == typeof(DateTime))
                            addColumn.Append(" DEFAULT GETDATE()");


                    }

                    // Any newly added key column forces the primary key rebuild in EndParsing.
                    requireUpdateOnPK = true;
                }
                else if (column.Unique)
                {
                    // Unique columns that are not in either key list get an inline UNIQUE
                    // constraint instead.
                    addColumn.Append(" UNIQUE");
                }

                // The 1800-second timeout stays on the shared command for all later statements.
                dbCommand.CommandTimeout = 1800;
                dbCommand.CommandText = addColumn.ToString();

                try
                {
                    dbCommand.ExecuteNonQuery();
                }
                catch (Exception exception)
                {
                    string message = string.Format("Failed to create column {0}", columnName);
                    logger.Error(message, exception);
                    // The thrown exception carries only the message; the original exception is
                    // kept only in the log entry.
                    throw new Exception(message);
                }
            }
        }

        internal void EndParsing()
        {
            // The key rebuild runs only when OnParseTableColumn found a key mismatch or added a
            // key column.
            if (requireUpdateOnPK)
            {
                // Drop the PK if there are any
                if (primaryKeyCountInTable > 0)
                {
                    try
                    {
                        logger.Debug(String.Format("Attempt to drop PK for {0}", tableName));
                        // The dropped constraint is the one named PK_ plus the table name; for
                        // table Pipes that is [PK_Pipes].
                        dbCommand.CommandText = string.Format("ALTER TABLE [dbo].[{0}] DROP CONSTRAINT [PK_{0}]", EscapeIdentifier(tableName));
                        dbCommand.ExecuteNonQuery();
                    }
                    catch (Exception exception)
                    {
                        string message = string.Format("Failed to drop PK for {0}", tableName);
                        logger.Warn(string.Format("Failed to drop PK for {0}", tableName), exception);
                        throw new Exception(message);
                    }
                }

                // Create the PK
                if (primaryKeys.Count > 0)
                {
                    // The primary key is recreated from the DataTable's key columns. If there are
                    // none, the table is left without a primary key after the drop.
                    try
                    {
                        var primaryKeyTemplate = new PrimaryKeyTemplate(tableName, primaryKeys.ToArray());
                        primaryKeyTemplate.ExecuteCommand(dbCommand);
                        logger.Debug(String.Format("Attempt to create PK for {0}", tableName));
                    }
                    catch (Exception exception)
                    {
                        string message = string.Format("Failed to create PK for {0}", tableName);
                        logger.Error(message, exception);
                        throw new Exception(message);
                    }
                }

                // Create any uniqueKeys
                if (_tableType == TableType.Asset && uniqueKeys.Count > 0)
                {
                    // Unique keys are created only for Asset tables, from the list BeginParsing
                    // filled.
                    try
                    {
                        var uniqueKeyTemplate = new UniqueKeyTemplate(tableName, uniqueKeys.ToArray());
                        uniqueKeyTemplate.ExecuteCommand(dbCommand);
                        logger.Debug(String.Format("Attempt to create UK for {0}", tableName));
                    }
                    catch (Exception exception)
                    {
                        string message = string.Format("Failed to create UK for {0}", tableName);
                        logger.Error(message, exception);
                        throw new Exception(message);
                    }
                }
            }

            if (_tableType == TableType.Asset && !_isArchiveTable)
            {
                // Non-archive Asset tables get a nonclustered index on invisible with these
                // columns, built through NonClusteredIndexTemplate. A failure is logged at Debug
                // and does not stop installation.
                var indexTarget = new List<string> { "uniqueID", "assetID", "assetName", "_Timestamp", "segmentID" };
                if (indexTarget.Count > 0)
                {
                    try
                    {
                        var ixTemplate = new NonClusteredIndexTemplate(tableName, "invisible", indexTarget.ToArray());
                        ixTemplate.ExecuteCommand(dbCommand);
                        logger.Debug(String.Format("Attempt to create IX for {0}", tableName));
                    }
                    catch (Exception exception)
                    {
                        string message = string.Format("Failed to create IX for {0}", tableName);
                        logger.Debug(message, exception);
                    }

                }
            }

            if (_tableType == TableType.Asset && _isArchiveTable)
            {
                // Archive Asset tables get a nonclustered index on uniqueID only, with the same
                // log-and-continue handling on failure.
                try
                {
                    // create non-clustered index on archived tables
                    var ixTemplate = new NonClusteredIndexTemplate(tableName, "uniqueID");
                    ixTemplate.ExecuteCommand(dbCommand);
                    logger.Debug(String.Format("Attempt to create IX for {0}", tableName));
                }
                catch (Exception exception)
                {
                    string message = string.Format("Failed to create IX for {0}", tableName);
                    logger.Debug(message, exception);
                }
            }


            // Drop the dummy column if we created it
            if (isNewTable)
            {
                // The placeholder column is dropped only when OnParseTableName created the table
                // in this run.
                try
                {
                    logger.Debug(String.Format("Attempt to drop dummy column for {0}", tableName));
                    dbCommand.CommandText = string.Format("ALTER TABLE [dbo].[{0}] DROP COLUMN [dummyColumn]", EscapeIdentifier(tableName));
                    dbCommand.ExecuteNonQuery();
                }
                catch (Exception exception)
                {
                    string message = string.Format("Failed to drop dummy column for {0}", tableName);
                    logger.Warn(message, exception);
                    throw new Exception(message);
                }
            }

            if (_tableType == TableType.Asset && !_isArchiveTable)
            {
                // This step runs last and outside any try/catch, so a trigger failure propagates
                // to the caller of InstallDatabase.
                var trigger = new AssetIDTriggerTemplate(tableName);
                trigger.ExecuteCommand(dbCommand);
            }
        }

        /// <summary>
        /// Same bracket escaping as used for the CREATE, ALTER and SELECT statements: a]b becomes
        /// a]]b.
        /// </summary>
        private static string EscapeIdentifier(string name)
        {
            return name == null ? null : name.Replace("]", "]]");
        }

        #endregion

        #region Static

        public static void InstallNormalTable(ITableInstaller installer, IDataMetadata dataMetadata)
        {
            // Builds the DataTable from the metadata and sets column lengths from the metadata
            // field sizes. Only columns that DataMetadata.IsPersistantColumn accepts are then
            // installed.
            DataTable table = dataMetadata.ToDataTable();
            setDataColumnLength(table, dataMetadata);
            installer.InstallDatabase(table,
                                      new FieldChooser(DataMetadata.IsPersistantColumn));
        }

        public static void InstallArchiveTable(ITableInstaller installer,
                                               MyData.Components.AssetRegister.Data.Metadata.
                                                   IAssetCategoryMetadata metadata,
                                               IDatabaseService databaseService)
        {
            // ArchiveHelper builds the archive table's shape, and its own column chooser decides
            // which columns get installed.
            MyData.Components.AssetRegister.Archive.ArchiveHelper helper =
                new MyData.Components.AssetRegister.Archive.ArchiveHelper(metadata, databaseService);
            DataTable table = helper.CreateArchiveTable();
            setDataColumnLength(table, metadata.DataMetadata);
            installer.InstallDatabase(table, MyData.Components.AssetRegister.Archive.ArchiveHelper.archiveColumnChooser);
        }


        public static void InstallGISTable(ITableInstaller installer,
                                            MyData.Components.AssetRegister.Data.Metadata.IAssetCategoryMetadata metadata,
                                            bool isView = false)
        {
            // The metadata Identifier is used as the table name. With a TableInstaller, nothing
            // runs unless it was built with TableType.GIS.
            string categoryTableName = metadata.Identifier;
            installer.InstallGisDatabase(categoryTableName, isView);
        }

        public static void InstallWorkItemGISTable(DbConnection dbConnection, bool isView = false)
        {
            // Each GIS helper makes its own command on the given connection instead of going
            // through a TableInstaller, so no version check runs; isView is passed straight to the
            // template.
            DbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandType = CommandType.Text;
            var gisSqlTemplate = new WorkItemGISTemplate(isView);
            gisSqlTemplate.ExecuteCommand(dbCommand);
        }

        public static void InstallInspectionGISTable(DbConnection dbConnection, bool isView = false)
        {
            DbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandType = CommandType.Text;
            var gisSqlTemplate = new InspectionGISTemplate(isView);
            gisSqlTemplate.ExecuteCommand(dbCommand);
        }

        public static void InstallCustomerRequestGISTable(DbConnection dbConnection, bool isView = false)
        {
            DbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandType = CommandType.Text;
            var gisSqlTemplate = new CustomerRequestGISTemplate(isView);
            gisSqlTemplate.ExecuteCommand(dbCommand);
        }

        public static IDataMetadata BuildSystemMetadata(System.Xml.XmlDocument dbXml)
        {
            // A null document is rejected before any parsing starts.
            if (dbXml == null)
                throw new ArgumentException("DB XML are not specified.");

            DataMetadata dataMetadata = new DataMetadata();

            MyData.Components.Component.DBMetaDataReadAction metadataReadAction = new MyData.Components.Component.DBMetaDataReadAction(dataMetadata);

            // The read action fills dataMetadata while ParseXML walks the document in normal parse
            // mode, so the returned object holds whatever the parse collected.
            AssetDatabaseParser.ParseXML(metadataReadAction, dbXml, AssetDBParseMode.ASSET_DB_PARSE_MODE_NORMAL);

            return dataMetadata;
        }

        public static void CreateXpoTablesFromAssembly(DbConnection connection, string assembleName)
        {
            // Loads the assembly by name with Assembly.Load and passes it to
            // XpoUtilities.UpdateDatabaseSchema; the Type overload below passes a single type
            // instead.
            Cysalix.Data.Database.XPO.XpoUtilities.UpdateDatabaseSchema(connection, System.Reflection.Assembly.Load(assembleName));
        }

        public static void CreateXpoTablesFromType(DbConnection connection, Type type)
        {
            Cysalix.Data.Database.XPO.XpoUtilities.UpdateDatabaseSchema(connection, type);
        }

        #endregion

        #region Private Static Methods

        private static void setDataColumnLength(DataTable table, IDataMetadata dataMetadata)
        {
            foreach (DataColumn column in table.Columns)
            {
                // Every column's MaxLength comes from the matching metadata field's FieldSize, and
                // the VARCHAR mapping in OnParseTableColumn reads that length.
                column.MaxLength = dataMetadata.GetFieldItem(column.ColumnName).FieldSize;
            }
        }

        #endregion

        #region Fields

        private readonly DbConnection dbConnection;
        private readonly DbCommand dbCommand;

        private string tableName;

        private List<string> primaryKeys;
        private List<string> uniqueKeys;

        private readonly string sqlServerVersion;
        /// <summary>
        /// Log entries use the ITableInstaller type as the logger name.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(ITableInstaller));

        /// <summary>
        /// Schema of the current database table. OnParseTableName sets it, and OnParseTableColumn,
        /// GetObsoleteSchemaContent and InstallDatabase's column limit read it.
        /// </summary>
        private DataTable schemaTable;

        private bool isNewTable;
        private bool requireUpdateOnPK;
        /// <summary>
        /// Number of IsKey columns in the database table before any changes; EndParsing uses it to
        /// decide whether to drop the old primary key.
        /// </summary>
        private int primaryKeyCountInTable;

        readonly TableType _tableType;

        private readonly bool _isArchiveTable;
        #endregion
    }
}

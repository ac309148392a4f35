/*
 * Wraps one DataTable so it can be filled from, and saved back to, the database table of the same
 * name through an ADO.NET data adapter. The constructor gets an adapter wrapper and a command
 * builder from the IDatabaseService, and forwards the wrapper's row events as this helper's own
 * events. Any fill or update call given no connection opens one, calls itself again with it, and
 * disposes it afterwards. Each of these calls runs Initialise first, which adds the table mapping
 * once. A fill sets a SELECT built from the selected columns and the where package. An update
 * rebuilds that SELECT, lets the command builder derive insert, update and delete commands from
 * it, and hands copies of those commands to the adapter.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using log4net;

namespace Cysalix.Data.Database
{
  public class CysalixDataTableHelper : ICysalixDataTableHelper, IDisposable, IDBFactory
	{
		/// <summary>
		/// Applied by the constructor through UpdateBatchSize. A size of 1 sends each row in its
		/// own round trip.
		/// </summary>
		private const int DEFAULT_UPDATE_BATCH_SIZE = 1;
		private static readonly ILog logger = LogManager.GetLogger(typeof(CysalixDataTableHelper));
		protected readonly DataTable dataTable;
		/// <summary>
		/// Wrapper whose DbDataAdapter is the adapter held in dbAdapter; it relays that adapter's
		/// row events.
		/// </summary>
		protected CysalixDbDataAdapter cysalixDbAdapter;
        protected internal DbDataAdapter dbAdapter;
		protected DbCommandBuilder dbCommandBuilder;
		/// <summary>
		/// Set only by Initialise, after the table mapping is added, so the mapping is added at
		/// most once per helper.
		/// </summary>
		protected bool isInitialised = false;

	    public IDatabaseService DatabaseService { get; set; }

		public event RowUpdatingEventHandler RowUpdating;
		public event RowUpdatedEventHandler RowUpdated;

		/// <summary>
		/// Set at the end of the constructor to the wrapper, its adapter and the command builder.
		/// Dispose(true) disposes each entry that is not null, then drops the array.
		/// </summary>
		private IDisposable[] disposables;
		/*
		 * Constructor
		 */
		public CysalixDataTableHelper(DataTable table, IDatabaseService objectFactory)
            : this(table, null, objectFactory)
		{
		}

		public CysalixDataTableHelper(DataTable table, DataColumnSelectorDelegate columnSelectorSelector, IDatabaseService objectFactory)
		{
			// A table with no columns could never give a SELECT column list, so it is rejected
			// before any provider objects are made.
			if (table.Columns.Count == 0) {
				throw new ArgumentException("Data table has no structure.", "table");
			}

		    if(objectFactory == null)
		        throw new Exception("Object Factory is null");

            DatabaseService = objectFactory;

			dataColumnSelector = columnSelectorSelector;
			dataTable = table;
			isInitialised = false;
			// Must run before UpdateBatchSize is set and before disposables is built, since both
			// read the fields this fills.
			initDataTable();
			UpdateBatchSize = DEFAULT_UPDATE_BATCH_SIZE;
			disposables = new IDisposable[] { cysalixDbAdapter, dbAdapter, dbCommandBuilder };
		}

		private readonly DataColumnSelectorDelegate dataColumnSelector;

		public DataColumnSelectorDelegate DataColumnSelector
		{
			get { return dataColumnSelector; }
		}

		public DataTable DataTable
		{
			get { return dataTable; }
		}

		public int UpdateBatchSize
		{
			// The batch size lives on the adapter itself, not on this helper.
			get { return dbAdapter.UpdateBatchSize; }
			set {

				// Only a SqlDataAdapter takes the value. For any other adapter the value is
				// dropped and an info line is logged.
				if (supportUpdateBatchSize(dbAdapter))
				{
					dbAdapter.UpdateBatchSize = value;
				}
				else
				{
					logger.Info("UpdateBatchSize is not supported.");
				}
			}
		}

        public void UpdateDataRow(DataRow dataRow, bool concurrencyCheck = true)
		{
		    // A null connection makes the overload below open and close a connection of its own.
		    UpdateDataRow(new[] { dataRow }, null, concurrencyCheck);
		}

        public void UpdateDataRow(DataRow[] dataRows, DbConnection connection = null, bool concurrencyCheck = true)
		{
            // With no connection, one is opened and this method runs again with it. The using
            // block disposes that connection whether the update returns or throws.
            if (connection == null)
            {
                using (DbConnection ownConnection = openConnection())
                    UpdateDataRow(dataRows, ownConnection, concurrencyCheck);
                return;
            }

            if (!isInitialised) Initialise();

            // Commands are rebuilt on every update so the concurrencyCheck of this call decides
            // the WHERE clause of the generated update and delete.
            RefreshDataAdapterCommands(dbAdapter, connection, concurrencyCheck, WherePackage.AlwaysTrue);

			// Every row must belong to the managed DataTable. A single foreign row rejects the
			// whole call before anything is written.
			if (dataRows.Any(row => !row.Table.Equals(dataTable))) {
				throw new ArgumentException("Data row must belong to the table being managed.");
			}

			try {
				// Each row is sent with the insert, update or delete command that matches its
				// RowState. RowUpdating and RowUpdated reach this helper's events through the
				// wrapper.
				dbAdapter.Update(dataRows);
			}
			catch (Exception ex) {
				logger.Error(ex.Message, ex);
				// Rethrows the original exception after logging it, keeping its stack trace for
				// the caller.
				throw;
			}
		}

		public void UpdateDataTable(DbConnection connection = null, bool concurrencyCheck = true)
		{
            if (connection == null)
            {
                using (DbConnection ownConnection = openConnection())
                    UpdateDataTable(ownConnection, concurrencyCheck);
                return;
            }

			if (!isInitialised) Initialise();

			// Same command rebuild as for a row update, so a whole-table update follows the same
			// concurrency rule.
			RefreshDataAdapterCommands(dbAdapter, connection, concurrencyCheck, WherePackage.AlwaysTrue);
			try {
				dbAdapter.Update(dataTable);
			}
			catch (Exception ex) {
				logger.Error(ex.Message, ex);
				throw;
			}
		}

        public void FillDataTable(WherePackage where = null, DbConnection dbConnection = null)
        {
            if (dbConnection == null)
            {
                using (DbConnection ownConnection = openConnection())
                    FillDataTable(where, ownConnection);
                return;
            }

            if (!isInitialised) Initialise();

            // The filtered SELECT stays on the adapter until the next fill or update replaces it.
            dbAdapter.SelectCommand = generateSelectCommand(dbConnection, where);

            try
            {
                // Rows are loaded through the "Table" mapping added by CreateTableMapping, so the
                // result lands in this DataTable.
                dbAdapter.Fill(dataTable);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                throw;
            }
        }

        public void FillDataTable(int startPosition, int maxRecords, WherePackage where = null, DbConnection dbConnection = null)
        {
            if (dbConnection == null)
            {
                using (DbConnection ownConnection = openConnection())
                    FillDataTable(startPosition, maxRecords, where, ownConnection);
                return;
            }

            if (!isInitialised) Initialise();

            dbAdapter.SelectCommand = generateSelectCommand(dbConnection, where);

            try
            {
                // Skips startPosition records of the result and then loads at most maxRecords. For
                // example, 20 and 10 load records 21 to 30.
                dbAdapter.Fill(startPosition, maxRecords, new[] { dataTable });
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                throw;
            }
        }

		/// <summary>
		/// Rebuilds the adapter's delete, insert and update commands for the given open connection.
		/// </summary>
		protected virtual void RefreshDataAdapterCommands(DbDataAdapter dbDataAdapter, DbConnection connection, bool concurrencyCheck, WherePackage alwaysTrue)
		{
			if (connection == null)
			{
				throw new ApplicationException("Can not refresh connection data adapter when connection is null.",
					new ArgumentNullException("connection"));
			}

			if (connection != null && connection.State != ConnectionState.Open)
			{
				throw new ApplicationException("Connection is not open to perform the Operation.");
			}
            
			// The builder derives its commands from the adapter's SelectCommand, so an unfiltered
			// SELECT over the selected columns is set first.
			dbDataAdapter.SelectCommand = generateSelectCommand(connection, WherePackage.AlwaysTrue);
		    // CompareAllSearchableValues puts every searchable original value in the WHERE clause.
		    // A row changed since it was read then matches nothing, and the adapter reports a
		    // concurrency error. OverwriteChanges matches on the primary key only.
		    dbCommandBuilder.ConflictOption = concurrencyCheck
		        ? ConflictOption.CompareAllSearchableValues
		        : ConflictOption.OverwriteChanges;

			// Setting DataAdapter causes SchemaMapping to be FillSchema by default.
			dbCommandBuilder.DataAdapter = dbDataAdapter;
			// Discards commands built earlier, so the calls below use the new SELECT and conflict
			// option.
			dbCommandBuilder.RefreshSchema();

			// These are taken while the builder is still attached, since it generates them from
			// the adapter. Passing true names the parameters after the columns.
			// Copies are kept: detaching the builder disposes the commands it made, and a
			// provider may clear a disposed command.
			var delCmd = (DbCommand)((ICloneable)dbCommandBuilder.GetDeleteCommand(true)).Clone();
			var insCmd = (DbCommand)((ICloneable)dbCommandBuilder.GetInsertCommand(true)).Clone();
			var updCmd = (DbCommand)((ICloneable)dbCommandBuilder.GetUpdateCommand(true)).Clone();

			// Detach from the DataAdapter before setting commands to it.
			// Setting the same DbCommand instances, e.g. delCmd, to their DB's DbAdapter,
			// causes "System.InvalidOperationException: An item with the same key has already been added." 
			// Cuz it is handling commands by using command's .Container as a key.
			dbCommandBuilder.DataAdapter = null;

			// Assigned only after the builder is detached; see the reason above.
			dbDataAdapter.DeleteCommand = delCmd;
			dbDataAdapter.InsertCommand = insCmd;
			dbDataAdapter.UpdateCommand = updCmd;
		}

		/// <summary>
		/// A connection of the helper's own, for a fill or update given none: opened from its
		/// database service, closed by the caller.
		/// </summary>
		private DbConnection openConnection()
		{
			// The caller owns the returned open connection and must dispose it.
			DbConnection connection = DatabaseService.CreateConnection();
			connection.Open();
			return connection;
		}

		/*
		 * Initialisation Methods
		 */

		public void Initialise()
		{
			// Repeated calls do nothing, so the mapping is never added twice.
			if (this.isInitialised)
			{
				return;
			}

			CreateTableMapping();

			this.isInitialised = true;
		}

		public bool ContinueOnUpdateError
		{
			// When true, a failing row gets its RowError set and the update goes on with the next
			// row instead of throwing.
			get { return this.dbAdapter.ContinueUpdateOnError; }
			set { this.dbAdapter.ContinueUpdateOnError = value; }
		}

		private bool supportUpdateBatchSize(DbDataAdapter dbDataAdapter)
		{
			// Should consider OdbcDataAdapter that it is not improving performance even though setting this here.
			if (dbDataAdapter is System.Data.SqlClient.SqlDataAdapter)
			{
				return true;
			}
			else {
				return false;
			}
		}

		/// <summary>
		/// Initialise the passed data table by creating the associated data provider factory objects and extracting the
		/// associated elements.
		/// </summary>
		private void initDataTable()
		{
			cysalixDbAdapter = DatabaseService.CreateMyDataAdapter();
			dbAdapter = cysalixDbAdapter.DbDataAdapter;
			// The wrapper relays provider-specific events; these handlers pass them on to this
			// helper's subscribers.
			cysalixDbAdapter.RowUpdated += cysalixDbAdapter_RowUpdated;
			cysalixDbAdapter.RowUpdating += cysalixDbAdapter_RowUpdating;
            // Built from the service's provider factory, so the builder matches the adapter's
            // provider.
            dbCommandBuilder = DatabaseService.GetFactory().CreateCommandBuilder();
			if (dbCommandBuilder == null)
			{
				throw new ApplicationException("Failed to build command builder.");
			}
			// Bracket quoting matches the brackets in generateSelectCommand and lets names that
			// contain spaces or are keywords work in the generated commands.
			dbCommandBuilder.QuotePrefix = "[";
			dbCommandBuilder.QuoteSuffix = "]";
		}

		private void cysalixDbAdapter_RowUpdating(object sender, RowUpdatingEventArgs e)
		{
			// The sender passed on is the wrapper, because the wrapper raises its events with
			// itself as sender.
			if (RowUpdating != null)
				RowUpdating(sender, e);
		}

		private void cysalixDbAdapter_RowUpdated(object sender, RowUpdatedEventArgs e)
		{
			if (RowUpdated != null)
				RowUpdated(sender, e);
		}

		#region "Security and Role Sql Functions"

		/// <summary>
		/// Builds the column list from the selected columns, for example "SELECT", then
		/// "[Orders].[Id], [Orders].[Name]" after the trailing ", " is cut, then " FROM" and
		/// "[Orders]" on their own lines, each line ended by AppendLine.
		/// </summary>
		internal DbCommand generateSelectCommand(DbConnection connection, WherePackage where)
		{
			if (connection == null)
			{
				throw new ApplicationException("Can not generate Select command when connection is null.",
					new ArgumentNullException("connection"));
			}

			// A null where is treated as WherePackage.AlwaysTrue.
			if (where == null)
			{
				where = WherePackage.AlwaysTrue;
			}

			if (connection != null && connection.State != ConnectionState.Open)
			{
				throw new ApplicationException("Connection is not open to perform the Operation.");
			}
            
			var selectSql = new StringBuilder();
			selectSql.AppendLine("SELECT");

            bool columnFound = false;

			foreach (DataColumn column in dataTable.Columns) {
				if (shouldUseColumn(column)) {
					selectSql.Append(string.Format("[{0}].[{1}], ", dataTable.TableName, column.ColumnName));
                    columnFound = true;
                }
			}
            
            if (columnFound)
            {
			    // Cuts the ", " left after the last column.
			    selectSql.Remove(selectSql.Length - 2, 2);
            }
            else
            {
                // A selector that rejects every column would give invalid SQL, so it is reported
                // here.
                throw new ApplicationException("Invalid Select query. No columns are used.");
            }
			selectSql.AppendLine(" FROM");
			selectSql.AppendLine(string.Format("[{0}]", dataTable.TableName));

            // For populating select command
            DbCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.Text;
            // The where package receives the command only after its full text is set.
            cmd.CommandText = selectSql.ToString();

            where.ApplyTo(cmd);
            return cmd;
		}


		private bool shouldUseColumn(DataColumn column)
		{
			// With no selector, every column is used.
			if (DataColumnSelector == null)
			{
				return true;
			}

			return DataColumnSelector(column);
		}
		#endregion

	    /// <summary>
	    /// Maps the source name "Table", which a fill gives to the first result set, to this
	    /// DataTable's name. Each column is mapped to a column of the same name.
	    /// </summary>
	    protected virtual void CreateTableMapping()
	    {
	        var columnMappings = new DataColumnMapping[dataTable.Columns.Count];

	        for (var ordinal = 0; ordinal < dataTable.Columns.Count; ordinal++)
	        {
	            columnMappings[ordinal] = new DataColumnMapping(dataTable.Columns[ordinal].ColumnName,
	                dataTable.Columns[ordinal].ColumnName);
	        }

	        dbAdapter.TableMappings.Add(new DataTableMapping("Table", dataTable.TableName, columnMappings));
	    }

	    #region "Dispose pattern"

	    public bool IsDisposed { get; private set; }

		/// <summary>
		/// Clean-up after ourselves. When the garbage collector calls destrucor dispose all unmanaged
		/// resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Repeat calls return at once, so each wrapped object is disposed once.
			if (IsDisposed)
				return;

			// Managed objects are touched only on an explicit Dispose; from the finalizer only the
			// flag is set.
			if (disposing)
			{
				// Dispose of the state (managed) objects
				if (disposables != null)
				{
					foreach (IDisposable disposable in disposables)
					{
						if (disposable != null)
						{
							disposable.Dispose();
						}
					}
					disposables = null;
				}

				// set the events to null
				RowUpdating = null;
				// Dropping subscribers stops this helper from keeping their targets alive.
				RowUpdated = null;
			}

			// Dispose unmanaged resources
			IsDisposed = true;
		}

		~CysalixDataTableHelper()
		{
			Dispose(false);
		}

		#endregion

        /// <summary>
        /// Lazily made single creator. The protected constructor leaves room for subclasses.
        /// </summary>
        public class DefaultCreator : ICysalixDataTableHelperCreator
        {
            private static ICysalixDataTableHelperCreator instance;
            

            protected DefaultCreator()
            {
            }

            public static ICysalixDataTableHelperCreator Instance
            {
                get
                {
                    // Made on first access and reused after that.
                    if (instance == null)
                    {
                        instance = new DefaultCreator();
                    }
                    return instance;
                }
            }

            public ICysalixDataTableHelper CreateDataTableHelper(DataTable dataTable, IDatabaseService objectFactory)
            {
                return new CysalixDataTableHelper(dataTable, objectFactory);
            }

            public ICysalixDataTableHelper CreateDataTableHelper(DataTable dataTable, DataColumnSelectorDelegate columnSelectorSelector, IDatabaseService objectFactory)
            {
                return new CysalixDataTableHelper(dataTable, columnSelectorSelector, objectFactory);
            }

            
        }
    }
}

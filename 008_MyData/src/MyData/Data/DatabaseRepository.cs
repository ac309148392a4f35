/*
 * Reads and writes the rows of one table described by metadata, through a database service. Each
 * read builds an empty table from the metadata, fills it through a table helper created for that
 * call and disposed afterwards, then runs the metadata's calculations on every row. Each save
 * first checks that the table name matches the metadata, writes through a helper, and then
 * refreshes this table's timestamp in an asset manager. Column choosers passed to reads are
 * narrowed to persistent fields the metadata knows. ChangeFieldValue skips the helper and runs its
 * own parameterized UPDATE.
 */
namespace MyData.Data
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.Common;
	using Cysalix.Common.Text;
	using Cysalix.Data;
	using Cysalix.Data.Database;
	using MyData.Metadata;

	#endregion

	public class DatabaseRepository : IDBFactory, IDatabaseRepository
	{
		#region Constructors

		/// <summary>
		/// Both dependencies are required; a null one throws ArgumentException naming the
		/// parameter.
		/// </summary>
		public DatabaseRepository(IDataMetadata metadata, IDatabaseService databaseService)
		{
			if (metadata == null)
			{
				throw new ArgumentException("Metadata can not be null.", "metadata");
			}

			if (databaseService == null)
			{
				throw new ArgumentException("Database service can not be null.", "databaseService");
			}

			// DatabaseService can be replaced later through its public setter, but the metadata is
			// fixed for the repository's lifetime.
			DatabaseService = databaseService;
			_metadata       = metadata;
		}

		#endregion

		#region Fields

		/// <summary>
		/// Wraps a caller's column chooser so it only sees columns that the metadata contains and
		/// marks persistent.
		/// </summary>
		private class PersisteOnlyColumnChooser
		{
			#region Constructors

			public PersisteOnlyColumnChooser(
				DataColumnSelectorDelegate columnChooser, IDataMetadata metadata)
			{
				_columnChooser = columnChooser;
				_metadata = metadata;
			}

			#endregion

			#region Methods

			public bool DataColumnSelectorDelegate(DataColumn column)
			{
				// The && short-circuits, so GetFieldItem runs only for known fields and the
				// caller's chooser only for persistent ones; a column absent from the metadata
				// yields false without reaching the caller's delegate.
				return
					_metadata.ContainsField(column.ColumnName) &&
					_metadata.GetFieldItem(column.ColumnName).IsPersistent &&
					_columnChooser(column);
			}
			#endregion

			#region Fields

			private readonly DataColumnSelectorDelegate _columnChooser;
			private readonly IDataMetadata _metadata;

			#endregion
		}

		private readonly IDataMetadata _metadata;

		#endregion
		#region Properties

		public IDatabaseService DatabaseService { get; set; }

		public IDataMetadata Metadata
		{
			get
			{
				return _metadata;
			}
		}

		#endregion

		#region Methods

		#region Public

		#region Interface (IDatabaseRepository)

		/// <summary>
		/// Fills all persistent columns with the rows matching the where filter.
		/// </summary>
		public virtual DataTable GetRows(WherePackage where, DbConnection dbConnection = null)
		{
			var table = _metadata.ToDataTable();
			using (var tableHelper = createTableHelper(table))
			{
				tableHelper.FillDataTable(where, dbConnection);
				// Passing no chooser leaves the column list handed to the row calculations empty.
				ApplyCalculations(table, null, dbConnection);

				return table;
			}
		}

		/// <summary>
		/// Same as the filtered read, but limited to a window of maxRecords rows starting at
		/// startPosition.
		/// </summary>
		public virtual DataTable GetRows(int startPosition, int maxRecords, WherePackage where, DbConnection dbConnection = null)
		{
			var table = _metadata.ToDataTable();
			using (var tableHelper = createTableHelper(table))
			{
				tableHelper.FillDataTable(startPosition, maxRecords, where, dbConnection);
				ApplyCalculations(table, null, dbConnection);

				return table;
			}
		}

		public virtual DataTable GetRows(int startPosition, int maxRecords, DbConnection dbConnection = null)
		{
			var table = _metadata.ToDataTable();
			using (var tableHelper = createTableHelper(table))
			{
				tableHelper.FillDataTable(startPosition, maxRecords, null, dbConnection);
				ApplyCalculations(table, null, dbConnection);

				return table;
			}
		}

		public virtual DataTable GetRows(
			WherePackage where, DataColumnSelectorDelegate columnChooser, DbConnection dbConnection = null)
		{
			// With no chooser, this read is the same as the default persistent-column read.
			if (columnChooser == null)
			{
				return GetRows(where, dbConnection);
			}

			var table = _metadata.ToDataTable();
			var columnSelector = new PersisteOnlyColumnChooser(columnChooser, _metadata);
			using (var tableHelper = createTableHelper(table, columnSelector.DataColumnSelectorDelegate))
			{
				tableHelper.FillDataTable(where, dbConnection);
				ApplyCalculations(table, null, dbConnection);

				return table;
			}
		}

		public virtual DataTable GetAll(DataColumnSelectorDelegate columnChooser, DbConnection dbConnection = null)
		{
			var table = _metadata.ToDataTable();
			var columnSelector = new PersisteOnlyColumnChooser(columnChooser, _metadata);
			using (var tableHelper = createTableHelper(table, columnSelector.DataColumnSelectorDelegate))
			{
				tableHelper.FillDataTable(null, dbConnection);
				ApplyCalculations(table, null, dbConnection);

				return table;
			}
		}

		public virtual DataTable GetAll(DbConnection dbConnection = null)
		{
			var table = _metadata.ToDataTable();
			using (var tableHelper = createTableHelper(table))
			{
				tableHelper.FillDataTable(null, dbConnection);
				ApplyCalculations(table, null, dbConnection);

				return table;
			}
		}

		/// <summary>
		/// rows must contain at least one row, since the table is taken from rows[0]; only that
		/// first row's table is checked against the metadata.
		/// </summary>
		public virtual void Save(DataRow[] rows, bool concurrencyCheck = true, DbConnection connection = null)
		{
			var table = rows[0].Table;
			if (!StringHelper.IsEqual(table.TableName, _metadata.TableName))
			{
				throw new ArgumentException("Data row needs to match the metadata.");
			}

			using (var tableHelper = createTableHelper(table))
			{
				tableHelper.UpdateDataRow(rows, connection, concurrencyCheck);
				// The asset timestamp is refreshed after the write and on the same connection
				// argument.
				updateAssetManager(connection);
			}
		}

		/// <summary>
		/// Unlike the reads, this chooser is passed to the helper unwrapped, so it is not limited
		/// to persistent fields; a null chooser falls back to the default selector.
		/// </summary>
		public virtual void Save(
			DataTable table, DataColumnSelectorDelegate columnChooser, bool concurrencyCheck = true, DbConnection connection = null)
		{
			if (!StringHelper.IsEqual(table.TableName, _metadata.TableName))
			{
				throw new ArgumentException("Data table needs to match the metadata.");
			}

			using (var tableHelper = createTableHelper(table, columnChooser))
			{
				tableHelper.UpdateDataTable(connection, concurrencyCheck);
				updateAssetManager(connection);
			}
		}

		public virtual void Save(DataTable table, bool concurrencyCheck = true, DbConnection connection = null)
		{
			if (!StringHelper.IsEqual(table.TableName, _metadata.TableName))
			{
				throw new ArgumentException("Data table needs to match the metadata.");
			}

			using (var tableHelper = createTableHelper(table))
			{
				tableHelper.UpdateDataTable(connection, concurrencyCheck);
				updateAssetManager(connection);
			}
		}

		#endregion

		public DateTime ChangeFieldValue<T>(string columnName, T oldValue, T newValue)
		{
			// Taken once before the command is built, so the returned value equals the one written
			// to _Timestamp. It is still returned when the table has no timestamp field.
			DateTime timestampValue = DateTime.Now;
			using (DbConnection dbConnection = DatabaseService.CreateConnection())
			{
				using (DbCommand command = dbConnection.CreateCommand())
				{
					command.CommandType = CommandType.Text;

					// Table and column names are inserted into the text inside brackets after
					// escaping, while both values travel as parameters.
					string commandText = string.Format(
						"Update [{0}] SET [{1}] = {2}",
						escapeIdentifier(_metadata.TableName),
						escapeIdentifier(columnName),
						"@newVP");

					if (_metadata.HasTimestampField)
					{
						commandText += string.Format(
							", [{0}] = {1}",
							"_Timestamp",
							"@timestampValue");

						DbParameter timestampParameter = command.CreateParameter();
						timestampParameter.ParameterName = "@timestampValue";
						timestampParameter.Value = timestampValue;
						command.Parameters.Add(timestampParameter);
					}

					commandText += string.Format(" WHERE [{0}] = {1}", escapeIdentifier(columnName), "@oldVP");

					command.CommandText = commandText;

					DbParameter oldParameter = command.CreateParameter();
					oldParameter.ParameterName = "@oldVP";
					oldParameter.Value = oldValue;

					DbParameter newParameter = command.CreateParameter();
					newParameter.ParameterName = "@newVP";
					newParameter.Value = newValue;

					command.Parameters.Add(oldParameter);
					command.Parameters.Add(newParameter);

					// Uses its own connection, opened only here and disposed by the using block,
					// with no caller connection or transaction involved.
					dbConnection.Open();
					command.ExecuteNonQuery();
				}
			}
			return timestampValue;
		}
		
		public int RecordCount(WherePackage where = null)
		{
			// Passes no connection, so the count does not use any connection a caller holds.
			return CommandProvider.RowCount(_metadata.TableName, where, null);
		}

		#endregion

		#region Protected

		protected void ApplyCalculations(DataTable table, DataColumnSelectorDelegate columnChooser, DbConnection connection = null)
		{
			// Marks the table while the rows are being calculated and clears the mark when the
			// loop ends.
			table.ExtendedProperties["SuspendCalculations"] = true;

			IList<string> columnList = new List<string>();
			// With no chooser the list stays empty; otherwise it holds the names of the columns
			// the chooser accepts, in column order.
			if (columnChooser != null)
			{
				foreach (DataColumn column in table.Columns)
				{
					if (columnChooser(column))
					{
						columnList.Add(column.ColumnName);
					}
				}
			}

			foreach (DataRow row in table.Rows)
			{
				ApplyCalculations(row, columnList, connection);
			}

			table.ExtendedProperties["SuspendCalculations"] = false;
		}

		/// <summary>
		/// Per-row hook that overrides can replace. This version ignores the connection and
		/// delegates to the metadata.
		/// </summary>
		protected virtual void ApplyCalculations(DataRow row, IEnumerable<string> columnList, DbConnection connection = null)
		{
			_metadata.ApplyAllCalculationsTo(row, columnList);
		}

		#endregion

		#region Private

		#region Methods (numerous)

		/// <summary>
		/// Doubles each closing bracket so it cannot end the bracketed identifier early. For
		/// example, "a]b" becomes "a]]b", which gives [a]]b]. A null name returns null.
		/// </summary>
		private static string escapeIdentifier(string name)
		{
			return name == null ? null : name.Replace("]", "]]");
		}

		/// <summary>
		/// Creates a fresh asset manager for each save, loads its table, and then updates the
		/// timestamp recorded for this repository's table.
		/// </summary>
		private void updateAssetManager(DbConnection connection = null)
		{
			var assetManager = new AssetManager(DatabaseService);
			assetManager.LoadTable(connection);
			assetManager.UpdateTimestamp(Metadata.TableName, connection);
		}

		private ICysalixDataTableHelper createTableHelper(DataTable table)
		{
			// The default selector keeps only the columns that DataMetadata treats as persistent.
			return new MDDataTableHelper(table, DataMetadata.IsPersistantColumn, DatabaseService);
		}

		private ICysalixDataTableHelper createTableHelper(
			DataTable table, DataColumnSelectorDelegate columnSelector)
		{
			// A null selector falls back to the default persistent-column helper, so callers can
			// pass null freely.
			if (columnSelector == null)
			{
				return createTableHelper(table);
			}

			return new MDDataTableHelper(table, columnSelector, DatabaseService);
		}

		#endregion

		#endregion

		#endregion
	}
}

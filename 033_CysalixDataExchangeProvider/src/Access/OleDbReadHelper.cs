/*
 * Reads a whole Access table into a DataTable through OleDb: the schema is loaded first, every
 * non-binary column is retyped to string before the rows are filled, and the binary columns are
 * dropped from the copy returned. Each call opens and closes its own connection.
 */
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace Cysalix.DataExchange.Provider.Access
{
	/// <summary>
	/// Reads whole tables of a Microsoft Access database through OleDb, every column as text and
	/// binary columns left out, like the SQL Server and Oracle read helpers.
	/// </summary>
	public class OleDbReadHelper
	{
		private readonly string _connString;

		public string ConnectionString { get { return _connString; } }

		public OleDbReadHelper(string connStr)
		{
			_connString = connStr;
		}

		public static string GetConnectionString(string databasePath)
		{
			// The Jet 4.0 provider, with the database file's path as data source.
			var builder = new OleDbConnectionStringBuilder { Provider = "Microsoft.Jet.OLEDB.4.0", DataSource = databasePath };
			return builder.ToString();
		}

		public DataTable ReadTable(string tableName)
		{
			using (var conn = new OleDbConnection(_connString))
			{
				conn.Open();
				// QuoteIdentifier uses the open connection to find the provider's identifier
				// quotes and wraps the table name in them.
				var sql = string.Format("SELECT * FROM {0}", new OleDbCommandBuilder().QuoteIdentifier(tableName, conn));
				using (var adapter = new OleDbDataAdapter(new OleDbCommand(sql, conn)))
				{
					var ds = new DataSet();
					adapter.FillSchema(ds, SchemaType.Source, tableName);
					var schema = ds.Tables[tableName];
					var binaryColumns = schema.Columns.Cast<DataColumn>().Where(dc => dc.DataType == typeof(byte[]))
						.Select(dc => dc.ColumnName).ToList();
					foreach (var column in schema.Columns.Cast<DataColumn>().Where(dc => !binaryColumns.Contains(dc.ColumnName)))
					{
						// Retyped before Fill, so values load as text, a date for example as its
						// string form.
						column.DataType = typeof(string);
					}

					adapter.Fill(ds, tableName);
					// Copy gives a table outside the local DataSet, from which the binary columns
					// are then removed.
					var table = ds.Tables[tableName].Copy();
					foreach (var columnName in binaryColumns)
					{
						table.Columns.Remove(columnName);
					}
					return table;
				}
			}
		}
	}
}

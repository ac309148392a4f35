using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Text;
using Cysalix.Common.Util;

namespace Cysalix.DataExchange.Provider.Access
{
	/// <summary>
	/// Helper class for writing information into mdb files ( Access Database ) by using  OleDb API
	/// </summary>
	public class OleDbWriteHelper
	{
		/// <summary>
		/// Creates an AccessDB database from a C# Dataset 
		/// </summary>
		/// <param name="targetPath">Target path to drop in new Access Database</param>
		/// <param name="ds">The data to be serized into AccessDB</param>
		public void CreateDatabase(string targetPath, DataSet ds)
		{
			// The empty database is copied first, and a failure here is wrapped with its own
			// message, so callers can tell a file that could not be created from one that could
			// not be filled.
			try
			{
				//Copy the empty resource
				copyResourceToFile(targetPath);
			}
			catch (Exception ex)
			{
				throw new CException("Fail to create empty Access Database.", ex);
			}

			try
			{
				//connect to the access database.
				String connectionString = OleDbReadHelper.GetConnectionString(targetPath);
				using (OleDbConnection conn = new OleDbConnection(connectionString))
				{
					conn.Open();

					// Every command below runs in this one transaction; any exception rolls it
					// back, is rethrown, and is then wrapped as a fill failure.
					OleDbTransaction trans = conn.BeginTransaction();
					try
					{
						// Creating a DataGroup and DataTable. Depends on the DB, this operation may be quite time-consuming
						foreach (DataTable dt in ds.Tables)
						{
							// All tables are created before any rows are inserted.
							var sb = getCreateTableScript(dt, conn);
							new OleDbCommand(sb, conn, trans)
							{
								CommandType = CommandType.Text
							}.ExecuteNonQuery();
						}

						// Update table content 
						foreach (DataTable dt in ds.Tables)
						{
							accessBulkUpdate(dt, conn, trans);
						}

						//Commit
						trans.Commit();
					}
					catch
					{
						trans.Rollback();
						throw;
					}
					conn.Close();
				}
			}
			catch (Exception ex)
			{
				throw new CException("Fail to fill the Access Database with data.", ex);
			}
		}

		/// <summary>
		/// Build the script creating a text-only table for the data table
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		private string getCreateTableScript(DataTable dt, OleDbConnection connection)
		{
			var sb = new StringBuilder();
			var oleCmdBuilder = new OleDbCommandBuilder();
			sb.Append(string.Format("CREATE TABLE {0} ", oleCmdBuilder.QuoteIdentifier(dt.TableName, connection)));
			sb.Append("(");
			var colCount = dt.Columns.Count;
			var colIdx = 0;
			//Create Columns with string type
			foreach (DataColumn column in dt.Columns)
			{
				// Every column becomes TEXT(255) whatever its DataType, so all values are stored
				// as text of at most 255 characters.
				sb.Append(string.Format("{0} TEXT({1})", oleCmdBuilder.QuoteIdentifier(column.ColumnName, connection), 255));
				colIdx++;
				if (colIdx < colCount)
				{
					sb.Append(", ");
				}
			}
			sb.Append(")");

			return sb.ToString();
		}

		/// <summary>
		/// Update data content
		/// </summary>
		/// <param name="dts"><see cref="DataTable"/></param>
		private void accessBulkUpdate(DataTable dts, OleDbConnection oleConn, OleDbTransaction trans)
		{
			// clean up the row states before do an updating				
			var dt = dts.Copy();
			// AcceptChanges and then SetAdded mark every row as Added, whatever its state in the
			// caller's table, so Update issues one INSERT per row. Rows marked Deleted are dropped
			// by AcceptChanges and are not written. Working on a copy leaves the caller's row
			// states unchanged.
			dt.AcceptChanges();
			foreach (DataRow row in dt.Rows)
			{
				row.SetAdded();
			}

			var oleCmdBuilder = new OleDbCommandBuilder();

			var sbSelect = string.Format("SELECT * FROM {0}",
				oleCmdBuilder.QuoteIdentifier(dt.TableName, oleConn));

			var sbInsertBuilder = new StringBuilder();

			// The INSERT names no columns, and OleDb binds parameters by position, so the
			// parameters added below must follow the column order used in CREATE TABLE.
			sbInsertBuilder.Append(string.Format("INSERT INTO {0} VALUES (",
				oleCmdBuilder.QuoteIdentifier(dt.TableName, oleConn)));
			var colCount = dt.Columns.Count;
			var colIdx = 0;
			foreach (DataColumn column in dt.Columns)
			{
				sbInsertBuilder.Append(oleCmdBuilder.QuoteIdentifier(string.Format("@{0}", column.ColumnName), oleConn));
				colIdx++;
				if (colIdx < colCount)
				{
					sbInsertBuilder.Append(", ");
				}
			}
			sbInsertBuilder.Append(")");

			var insertSQL = sbInsertBuilder.ToString();

			using (var dp = new OleDbDataAdapter())
			{
				dp.SelectCommand = new OleDbCommand(sbSelect, oleConn, trans);
				dp.InsertCommand = new OleDbCommand(insertSQL, oleConn, trans);

				foreach (DataColumn col in dt.Columns)
				{
					// Each parameter takes its value from the source column of the same name, as
					// VarChar of size 255 to match the TEXT(255) columns.
					dp.InsertCommand.Parameters.Add(oleCmdBuilder.QuoteIdentifier(string.Format("@{0}", col.ColumnName), oleConn),
						OleDbType.VarChar, 255, col.ColumnName);
				}

				dp.Update(dt);
			}
		}

		/// <summary>
		/// Copy the resource in this assembly to a disk file
		/// </summary>
		/// <param name="fileName">destinated file name</param>
		private void copyResourceToFile(string fileName)
		{
			// The resource name is the assembly name plus ".empty.mdb", so renaming the assembly
			// or the embedded file breaks this lookup. FileMode.Create overwrites any file already
			// at the target path.
			string actualResourceName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + ".empty.mdb";
			using (Stream resource = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(actualResourceName))
			{
				using (Stream file = new FileStream(fileName, FileMode.Create))
				{
					int read;
					byte[] buffer = new Byte[32768];
					while ((read = resource.Read(buffer, 0, buffer.Length)) > 0)
						file.Write(buffer, 0, read);
				}
			}
		}
	}
}

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Cysalix.Common;
using System.Transactions;

namespace Cysalix.Data.Database
{
	/// <summary>
	/// Gives access to the shared database service, which can be swapped out.
	/// </summary>
	public interface IDBFactory
	{
		IDatabaseService DatabaseService { get; set; }
	}

	/// <summary>
	/// Builds ADO.NET objects for the current provider and connection string.
	/// </summary>
	public interface IDatabaseService
	{
		ConnectionMethod ConnectionMethod { get; set; }

		string ProviderType { get; set; }

		string ConnectionString { get; set; }

		/// <summary>
		/// Raised when the provider changes. Objects created earlier may be for the old provider.
		/// </summary>
		event ProviderTypeChangedEventHandler ProviderTypeChanged;

		event ConnectionStringChangedEventHandler ConnectionStringChanged;

		#region Factory Methods for ADO.NET Entities
		DbConnection CreateConnection();

		/// <summary>
		/// Returns the project's own adapter type, unlike CreateDataAdapter, which returns the
		/// provider's adapter.
		/// </summary>
		CysalixDbDataAdapter CreateMyDataAdapter();

		DbDataAdapter CreateDataAdapter();

		DbParameter CreateParameter();

		DbCommand CreateCommand();

		/// <summary>
		/// The provider factory behind the other Create methods.
		/// </summary>
		DbProviderFactory GetFactory();

		#endregion

		/// <summary>
		/// Creates a Transaction Scope with a new SQL Connection.
		/// </summary>
		/// <returns>A TransactionScope with a new SQL connection</returns>
		TransactionScope CreateTransactionScope();

		/// <summary>
		/// Create a TransactionScope object and associate it with an SqlConnection.
		/// </summary>
		/// <param name="connection">An SQLConnection to use with the transaction</param>
		/// <returns>A Transaction scope with an SQL connection</returns>
		TransactionScope CreateTransactionScope(DbConnection connection);


		/// <summary>
		/// Creates a TransactionScope object also associated with an SQL Connection, with a timespan and ScopeOption.
		/// </summary>
		/// <param name="timeout">Suppose to be the timeout of a transaction.  But this parameter doesn't seem to work.</param>
		/// <param name="scopeOption">A TransactionScopeOption.  This opion determines if the Tranaction should join another transaction or create a new one.</param>
		TransactionScope CreateTransactionScope(TimeSpan timeout, TransactionScopeOption scopeOption = TransactionScopeOption.Required, System.Transactions.IsolationLevel isolationLevel = System.Transactions.IsolationLevel.Serializable, DbConnection connection = null);

		/// <summary>
		/// Returns an error that will be non null or empty if connection fails
		/// </summary>
		/// <returns>A string that will be null or string.Empty if there is no problems</returns>
		string ValidateConnection();
	}

	/// <summary>
	/// Handles the way SQL Server datetime values round milliseconds.
	/// </summary>
	public interface ISQLTimeStampMillisecondCalculator
	{
		/// <summary>
		/// Converts a time to the value SQL Server would store.
		/// </summary>
		DateTime CalculateSQLDateTime(DateTime actualDateTime);

		DateTime GetDateTimeNowInSQL();

		/// <summary>
		/// Gives the times just before and after an operation, for use in timestamp comparisons.
		/// </summary>
		BeforeAfterTimes GetBeforeAndAfterTimestamp(DateTime operationTimestamp);

	}
}

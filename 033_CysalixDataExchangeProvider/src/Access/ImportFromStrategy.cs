using System.Data;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;

namespace Cysalix.DataExchange.Provider.Access
{
	/// <summary>
	/// Import from Access Database strategy
	/// </summary>
	public class ImportFromStrategy : IDataContainerExchangeStrategy
	{
		private readonly DataContainer _dataContainer;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="connStr">Connection string of the source database</param>
		/// <param name="sourceTableNames">Names of the tables to be read</param>
		public ImportFromStrategy(string connStr, string[] sourceTableNames)
		{
			// Both arguments are checked before any table is read.
			if (string.IsNullOrEmpty(connStr))
			{
				throw new CException("Connection string can not be empty");
			}

			if (sourceTableNames == null || sourceTableNames.Length <= 0)
			{
				throw new CException("Table names can not be empty");
			}

			ConnectionString = connStr;

			// All tables are read eagerly here, so a bad connection string or table name makes
			// construction fail instead of a later exchange step.
			var readHelper = new OleDbReadHelper(connStr);
			var ds = new DataSet();
			foreach (var tableName in sourceTableNames)
			{
				var dt = readHelper.ReadTable(tableName);
				ds.Tables.Add(dt);
			}

			// The container holds the tables in the order their names were given.
			_dataContainer = new DataContainerFactory().Create(ds);
		}

		/// <summary>
		/// Importing datasource connect string
		/// </summary>
		public string ConnectionString { get; private set; }

		/// <summary>
		/// Data container
		/// </summary>
		public IDataContainer DataContainer
		{
			get { return _dataContainer; }
		}

		/// <summary>
		/// Will Be Invoked before meta model mapping 
		/// </summary>
		/// <param name="mappingDetails">Metamodel mapping parameter details</param>
		public void PreExchange(MappingDetails mappingDetails)
		{
			//Do nothing
		}

		/// <summary>
		/// Will Be Invoked after Meta Model Mapping
		/// </summary>
		/// <param name="mappingDetails">Metamodel mapping parameter details</param>
		public void PostExchange(MappingDetails mappingDetails)
		{
			//Do nothing
		}
	}
}

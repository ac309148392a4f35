using System.Data;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;

namespace Cysalix.DataExchange.Provider.SqlServer
{
    /// <summary>
    /// Imports data from a SQL Server database.
    /// </summary>
    public class ImportFromStrategy : IDataContainerExchangeStrategy
    {
        #region Implementation of IDataContainerExchangeStrategy
        private readonly DataContainer _dataContainer;

        #region constructor

        /// <summary>
        /// Reads the source tables.
        /// </summary>
        /// <param name="connStr"></param>
        /// <param name="sourceTableNames"></param>
        public ImportFromStrategy(string connStr, string[] sourceTableNames)
        {
            if (string.IsNullOrEmpty(connStr))
            {
                throw new CException("Connection string can not be empty");
            }

            // An empty list is refused because the container would have no source tables.
            if (sourceTableNames == null || sourceTableNames.Length <= 0)
            {
                throw new CException("Table names can not be empty");
            }

            ConnectionString = connStr;
            var helper = new SqlServerDbReadHelper(connStr);

            DataSet ds = new DataSet();
            foreach (var tableName in sourceTableNames)
            {
                // Each table is read in full here, in the constructor; binary columns are dropped
                // and all other values arrive as strings.
                var tableData = helper.ReadTable(tableName);
                ds.Tables.Add(tableData);
            }

            // Nothing is written back, so PreExchange and PostExchange have no work.
            this._dataContainer = new DataContainerFactory()
                .Create(ds);
        }
        #endregion

        /// <summary>
        /// The connection string of the source SQL Server database.
        /// </summary>
        public string ConnectionString
        {
            get; private set;
        }

        /// <summary>
        /// Gets the data container.
        /// </summary>
        /// <value>The data container.</value>
        public IDataContainer DataContainer
        {
            get { return _dataContainer; }
        }

        /// <summary>
        /// Pres the exchange.
        /// </summary>
        /// <param name="mappingDetails">The mapping details.</param>
        public void PreExchange(MappingDetails mappingDetails)
        {
            
        }

        /// <summary>
        /// Posts the exchange.
        /// </summary>
        /// <param name="mappingDetails">The mapping details.</param>
        public void PostExchange(MappingDetails mappingDetails)
        {
            
        }

        #endregion
    }
}

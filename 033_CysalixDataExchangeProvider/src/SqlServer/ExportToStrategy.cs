using System.Data;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;

namespace Cysalix.DataExchange.Provider.SqlServer
{
    ///<summary>
    /// Exports mapping results to a SQL Server database.
    ///</summary>
    public class ExportToStrategy : IDataContainerExchangeStrategy
    {        
        #region Implementation of IDataContainerExchangeStrategy
        private readonly DataContainer _dataContainer;

        #region constructor

        /// <summary>
        /// Reads the schema of the target tables.
        /// </summary>
        /// <param name="connStr"></param>
        /// <param name="targetTableNames"></param>
        public ExportToStrategy(string connStr, string[] targetTableNames)
        {
            // Only null or empty is refused here; any other problem with the string shows up when
            // connecting.
            if (string.IsNullOrEmpty(connStr))
            {
                throw new CException("Connection string can not be empty");
            }
            
            ConnectionString = connStr;

            var helper = new SqlServerDbReadHelper(connStr);

            DataSet ds = new DataSet();
            foreach (var tableName in targetTableNames)
            {
                // Only the column schema is loaded, so the container starts with empty target
                // tables for the exchange to fill.
                var tableSchema = helper.ReadTableSchema(tableName);
                ds.Tables.Add(tableSchema);
            }

            this._dataContainer = new DataContainerFactory()
                .Create(ds);
        }
        #endregion

        /// <summary>
        /// The connection string of the target SQL Server database.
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
            // Every row in the container is inserted as new; existing target rows are never
            // updated. All tables commit or roll back together.
            var dataset = _dataContainer.DataSet;
            var updateHelper = new SqlServerDbUpdateHelper(ConnectionString);
            updateHelper.InsertNew(dataset);
        }

        #endregion
    }
}

using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;

namespace Cysalix.DataExchange.Provider.WebService
{
    /// <summary>
    /// Imports data from the web service.
    /// </summary>
    public class ImportFromStrategy : IDataContainerExchangeStrategy
    {
        #region Implementation of IDataContainerExchangeStrategy

        public const string assetRegisterSvc = "MyDataService.svc";
        private readonly DataContainer _dataContainer;

        public string EndPoint;
        public string Category;

        #region constructor

        /// <summary>
        /// Reads the selected fields of the given category.
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="categoryIdenfifier"></param>
        /// <param name="fieldschemas"></param>
        public ImportFromStrategy(string endpoint, string categoryIdenfifier, 
                                                     IEnumerable<FieldSchema> fieldschemas)
        {

            if (string.IsNullOrEmpty(endpoint))
            {
                throw new CException("EndPoint can not be empty");
            }

            // Only null is refused; an empty category name passes.
            if (categoryIdenfifier == null)
            {
                throw new CException("Category Name can not be empty");
            }

            // A lazily built sequence is enumerated here and again when the table is built.
            if (fieldschemas == null || !fieldschemas.Any())
            {
                throw new CException("Selected fields can not be empty");
            }

            DataSet ds = new DataSet();
            this.Category = categoryIdenfifier;
            this.EndPoint = endpoint;
            WebServiceManagementHepler helper = new WebServiceManagementHepler(EndPoint);
                     
            // The single table is built here, in the constructor, from the endpoint and category,
            // so PreExchange and PostExchange have nothing to do.
            ds.Tables.Add(helper.GetFieldValueTable(categoryIdenfifier, fieldschemas));

            // Table creation is allowed and the domain is "WebService".
            this._dataContainer = new DataContainer(ds, true, "WebService");
        }
        #endregion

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

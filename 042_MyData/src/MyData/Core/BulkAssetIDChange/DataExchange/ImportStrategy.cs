using Microsoft.Practices.EnterpriseLibrary.Validation;
using Cysalix.DataExchange.Core;
using Cysalix.Common.Util;
using MyData.Components.AssetDisposal;

namespace MyData.Core.BulkAssetIDChange.DataExchange
{
    /// <summary>
    /// 
    /// </summary>
    internal class ImportStrategy : IDataContainerExchangeStrategy
    {
        /// <summary>
        /// 
        /// </summary>
        private readonly DataContainer _dataContainer;
        /// <summary>
        /// 
        /// </summary>
        /// <param name="dataContainer"></param>
        public ImportStrategy(DataContainer dataContainer)
        {
            _dataContainer = dataContainer;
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
        /// Called before the exchange; nothing to prepare.
        /// </summary>
        /// <param name="mappingDetails">The mapping details.</param>
        public void PreExchange(MappingDetails mappingDetails) { }
        /// <summary>
        /// Sorts the data container.
        /// </summary>
        /// <param name="mappingDetails">The mapping details.</param>
        public void PostExchange(MappingDetails mappingDetails)
        {
            // Sorting the View
            _dataContainer.Data.BulkAssetIDChange.DefaultView.Sort =
                $"{_dataContainer.Data.BulkAssetIDChange.AssetCategoryLabelColumn.ColumnName}, {_dataContainer.Data.BulkAssetIDChange.OldAssetIdColumn.ColumnName}";
        }
    }
}

/*
 * Supplies the bulk-delete container to a data-exchange run. Nothing happens before the exchange;
 * afterwards the asset table's default view is sorted by category label and then by asset id.
 */
using Cysalix.DataExchange.Core;

namespace MyData.Core.BulkDelete.DataExchange
{
    internal class ImportStrategy : IDataContainerExchangeStrategy
    {
        private readonly DataContainer dataContainer;

        public ImportStrategy(DataContainer dataContainer)
        {
            this.dataContainer = dataContainer;
        }

        public IDataContainer DataContainer { get { return this.dataContainer; } }

        public void PreExchange(MappingDetails mappingDetails)
        {
            // empty
        }

        /// <summary>
        /// Builds a sort string of the form "&lt;category column&gt;, &lt;id column&gt;" from the
        /// typed column names, so imported rows appear grouped by category.
        /// </summary>
        public void PostExchange(MappingDetails mappingDetails)
        {
            this.dataContainer.Data.BulkDeleteAsset.DefaultView.Sort =
                string.Format("{0}, {1}", dataContainer.Data.BulkDeleteAsset.AssetCategoryLabelColumn.ColumnName, dataContainer.Data.BulkDeleteAsset.AssetIdColumn.ColumnName);
        }
    }
}

/*
 * Builds inventory translators for one asset. The data set, category metadata, asset and last
 * archive row are captured once in the constructor. Each call to Create returns a new
 * InventoryTranslator holding those same references. Unlike the depreciation factory, Create takes
 * no calculator and does not filter by type.
 */
using System;
using System.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.Inventory
{
    public class InventoryTranslatorFactory
    {
        private readonly InventoryReportDataSet _dataSet;
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly FinancialReportsAsset _asset;
        private readonly DataRow _lastArchiveRow;

        public InventoryTranslatorFactory(InventoryReportDataSet data, IAssetCategoryMetadata assetCategoryMetadata, FinancialReportsAsset asset, DataRow lastArchiveRow)
        {
            if (data == null)
            {
                throw new ArgumentException("Inventory report data set is null", "data");
            }

            _dataSet = data;
            _assetCategoryMetadata = assetCategoryMetadata;
            _asset = asset;
            _lastArchiveRow = lastArchiveRow;
        }

        /// <summary>
        /// Each call makes a new translator, but all of them write into the same shared data set.
        /// </summary>
        public ITranslator Create()
        {
            return new InventoryTranslator(_dataSet, _assetCategoryMetadata, _asset, _lastArchiveRow);
        }
    }
}

/*
 * Fills the inventory report dataset from the most recent archive of each visible asset.
 * GenerateReportDataset loads the category's assets, skips those flagged invisible, and reads each
 * remaining asset's last archive over one shared database connection. A translator then copies the
 * first archive row into the dataset. CreateReportEngine only binds that method as one delegate
 * per category for InventoryReportEngine.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Reporting;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Calculator_Helpers.Translators.Inventory;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;
using MyData.Core.CoreReporting.InventoryReport.Reporting;
using MyData.Core.CoreReporting.ReportGeneratorDelegates;
using ReportDataSet = MyData.Core.CoreReporting.Data.InventoryReportDataSet;

namespace MyData.Core.CoreReporting.InventoryReport.Generators
{
    public class InventoryReportGenerator : IAssetReportGenerator
    {
        private readonly IDatabaseService _databaseService;

        #region State Instance Properties

        public IEnumerable<IAssetCategoryMetadata> AssetCategories { get; set; }

        #endregion

        public InventoryReportGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, IDatabaseService databaseService)
        {
            AssetCategories = assetCategories;
            _databaseService = databaseService;
        }

        #region Report Generation

        /// <summary>
        /// Always returns a new, empty list.
        /// </summary>
        public List<IAssetCategoryMetadata> ValidReportEngine(IWin32Window parentForm)
        {
            return new List<IAssetCategoryMetadata>();
        }

        public void GenerateReportDataset(IAssetCategoryMetadata assetCategory, ReportDataSet dataSet, IReportFilter filter)
        {
            var assets = FinancialReportHelper.GetAssets(assetCategory, filter, _databaseService);
            // A single archive helper serves every asset of the category.
            var archiveHelper = new ArchiveHelper(assetCategory, _databaseService);
            // One connection is reused for all assets and disposed when the loop ends.
            using (DbConnection cnn = _databaseService.CreateConnection())
            {
                foreach (FinancialReportsAsset asset in assets)
                {
                    // Field<bool> needs a non-null value in the invisible column. Invisible assets
                    // never reach the archive lookup.
                    bool invisible = asset.AssetRow.Field<bool>("invisible");
                    if (invisible)
                        continue;

                    // The connection is opened on the first visible asset and reopened whenever it
                    // is found closed. A category whose assets are all invisible therefore never
                    // opens it.
                    if (cnn.State == ConnectionState.Closed)
                        cnn.Open();

                    // Only the first row of the returned table is used. An asset with no archive
                    // rows adds nothing to the dataset.
                    var archivesTable = archiveHelper.GetLastArchive(asset.UniqueID, cnn);
                    if (archivesTable.Rows.Count > 0)
                    {
                        var extractData = archivesTable.Rows[0];

                        var factory = new InventoryTranslatorFactory(dataSet, assetCategory, asset, extractData);
                        var translator = factory.Create();
                        // When the factory returns no translator, the asset is skipped.
                        if (translator != null)
                            translator.Translate();
                    }
                }
            }
        }

        public ReportEngine CreateReportEngine(IReportMetaData reportMetaData, IReportFilter reportFilter, Form parentForm)
        {
            // Creates one delegate per category, each bound to this instance's
            // GenerateReportDataset. The lambda ignores its argument.
            var reportDelegates = AssetCategories.Select(
                                                    generator => new InventoryReportGenerationDelegate(GenerateReportDataset)).ToList();

            var reportEngine = new InventoryReportEngine(AssetCategories.ToList(), reportDelegates, reportMetaData, reportFilter);
            return reportEngine;
        }

        #endregion
    }
}

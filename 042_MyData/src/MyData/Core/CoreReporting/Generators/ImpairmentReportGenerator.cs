/*
 * Builds the impairment report's rows. CreateReportEngine gives ImpairmentReportDialogEngine one
 * delegate per asset category, each pointing at GenerateImpairmentReport, and the engine later
 * calls delegate i with category i, a shared data set and the statement date. For one category,
 * GenerateImpairmentReport loads impairment records through the impairment service and assets
 * through FinancialReportHelper, then matches them on unique ID. It writes one Impairment row for
 * each impairment data item whose component name is found among the category's valuation outputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.AssetImpair.DataModel;
using MyData.Components.AssetImpair.Service;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Reporting;
using MyData.Components.Services;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.CoreReporting.Generators
{
    public class ImpairmentReportGenerator : IAssetReportGenerator
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ImpairmentReportGenerator));
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;
        private readonly IImpairmentService _impairmentService;


        public ImpairmentReportGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, IImpairmentService impairmentService, IDatabaseService databaseService, IMessageService messageService)
        {
            AssetCategories = assetCategories;
            _impairmentService = impairmentService;
            _databaseService = databaseService;
            _messageService = messageService;
        }

        public List<IAssetCategoryMetadata> ValidReportEngine(IWin32Window parentOwner)
        {
            var validReportGenerationDelegateCollection = new List<IAssetCategoryMetadata>();
            return validReportGenerationDelegateCollection;
        }

        public ReportEngine CreateReportEngine(IReportMetaData reportMetaData, IReportFilter reportFilter, Form parentForm)
        {
            List<ImpairmentReportGenerationDelegate> reportGenerationDelegate = new List<ImpairmentReportGenerationDelegate>();

            // Count() walks the sequence, and one identical delegate is added per category so the
            // engine's index pairing of delegates with the category list handed to it below lines
            // up.
            for (int i = 0; i < AssetCategories.Count(); i++)
                reportGenerationDelegate.Add(GenerateImpairmentReport);

            ImpairmentReportDialogEngine reportEngine = new ImpairmentReportDialogEngine(AssetCategories.ToList(), reportGenerationDelegate, reportMetaData, reportFilter);
            return reportEngine;
        }

        public IEnumerable<IAssetCategoryMetadata> AssetCategories { get; set; }

        /// <summary>
        /// Fills dataset for one category. Records and assets are each loaded once, then every
        /// asset scans the whole record list by UniqueID, so work grows with assets times records.
        /// An asset with no records, or a data item with an unknown component, is logged at debug
        /// level and skipped, so it gets no row.
        /// </summary>
        private void GenerateImpairmentReport(IAssetCategoryMetadata assetCategoryMetaData, IReportFilter reportFilter, ImpairmentReportDataSet dataset, DateTime statementDate)
        {

            var impairmentRecords = new List<IImpairmentRecord>(filterImpairmentRecords(assetCategoryMetaData, statementDate));

            List<FinancialReportsAsset> assets = FinancialReportHelper.GetAssets(assetCategoryMetaData, reportFilter, _databaseService);

            foreach (FinancialReportsAsset assetItem in assets)
            {
                List<IImpairmentRecord> impairmentByAsset = impairmentRecords.Where(item => item.AssetUniqueID == assetItem.UniqueID).ToList();

                if (impairmentByAsset.Count == 0)
                {
                    logger.Debug(string.Format("No Impairment data found for Asset Unique ID: {0} of {1} asset category", assetItem.UniqueID, assetCategoryMetaData.Identifier));
                    continue;
                }


                foreach (IImpairmentRecord impairment in impairmentByAsset)
                {
                    foreach (IImpairmentData impairmentDataItem in impairment.AssociatedImpairmentData)
                    {
                        // The first valuation output whose ComponentName matches supplies the
                        // row's description and the field names read from the asset row; if names
                        // repeat, later matches are ignored.
                        ValuationComponentDescriptor valuationComponent = assetCategoryMetaData.ValuationOutputs.FirstOrDefault(item => item.ComponentName == impairmentDataItem.ComponentName);

                        if (valuationComponent == null)
                        {
                            logger.Debug(string.Format("Valuation Component is null for Impairment specified component:{0}", impairmentDataItem.ComponentName));
                            continue;
                        }



                        // The row holds the size of the change, never its sign: BeforeWDV 100 and
                        // AfterWDV 70 give 30, and 70 and 100 also give 30. If either value is
                        // NaN, both comparisons are false and the amount stays 0.
                        double difference = 0.00;
                        if (impairmentDataItem.BeforeWDV >= impairmentDataItem.AfterWDV)
                        {
                            difference = impairmentDataItem.BeforeWDV - impairmentDataItem.AfterWDV;
                        }
                        else if (impairmentDataItem.BeforeWDV < impairmentDataItem.AfterWDV)
                        {
                            difference = impairmentDataItem.AfterWDV - impairmentDataItem.BeforeWDV;
                        }

                        // FarNumber, FAClass and FASubClass hold field names; the values are read
                        // from this asset's row as strings.
                        string far = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(assetItem.AssetRow, valuationComponent.FarNumber);
                        string faClass = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(assetItem.AssetRow, valuationComponent.FAClass);
                        string faSubClass = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(assetItem.AssetRow, valuationComponent.FASubClass);

                        // Rows for every category go into the same Impairment table and are told
                        // apart by the category display name in the first column.
                        dataset.Impairment.AddImpairmentRow(assetCategoryMetaData.UIMetadata.DisplayName, valuationComponent.Description, assetItem.AssetName,
                            assetItem.AssetID, assetItem.Zone, assetItem.AssetClass, assetItem.FinancialClass,
                            assetItem.FinancialSubClass, assetItem.GLNumber_CostCode_BudgetCode, difference,
                            far, faClass, faSubClass, assetItem.ProjectCode, assetItem.CostCentre, assetItem.DepreciationNumber);
                    }
                    
                }
            }
        }

        /// <summary>
        /// Copies the service result into a new list so callers get a materialised collection; the
        /// third argument is always passed as false.
        /// </summary>
        private IEnumerable<IImpairmentRecord> filterImpairmentRecords(IAssetCategoryMetadata categoryMetadata, DateTime statementDate)
        {
            var impairmentRecords = new List<IImpairmentRecord>(_impairmentService.GetAllImpairmentRecords(categoryMetadata, statementDate, false));
            return impairmentRecords;
        }
    }
}

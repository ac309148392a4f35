/*
 * Lists assets that are missing an opening balance for valuation components that need one,
 * reported per asset category. CreateReportEngine hands every category to a dialog engine,
 * together with one delegate per category, and each delegate points to
 * GenerateAssetMissingBalanceReport. For one category and statement date, that method loads the
 * category's assets and disposal data for the valuation period. It then adds one dataset row for
 * each asset and component pair whose required opening balance is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Reporting;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;
using MyData.Core.CoreReporting.Data;
using MyData.Core.XtraReporting;
using MyData.Metadata;

namespace MyData.Core.CoreReporting.Generators
{
    public class AssetMissingOpeningBalanceGenerator : IAssetReportGenerator
    {
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;
        public AssetMissingOpeningBalanceGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, IDatabaseService databaseService, IMessageService messageService)
        {
            AssetCategories = assetCategories;
            _databaseService = databaseService;
            _messageService = messageService;
        }

        public IEnumerable<IAssetCategoryMetadata> AssetCategories { get; set; }

        public List<IAssetCategoryMetadata> ValidReportEngine(System.Windows.Forms.IWin32Window parentOwner)
        {
            return new List<IAssetCategoryMetadata>();
        }

        public ReportEngine CreateReportEngine(IReportMetaData reportMetaData, IReportFilter reportFilter, System.Windows.Forms.Form parentForm)
        {
            var list = new List<AssetMissingOpeningBalanceDelegate>();
            // Adds one delegate per category, so the list is exactly as long as the category list
            // passed alongside it; three categories give three identical entries.
            for (int i = 0; i < AssetCategories.Count(); i++)
            {
                list.Add(GenerateAssetMissingBalanceReport);
            }

            ReportEngine reportEngine = new AssetMissingOpeningBalanceDialogEngine(AssetCategories.ToList(), list, reportMetaData);
            return reportEngine;
        }

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(AssetMissingOpeningBalanceGenerator));

        public void GenerateAssetMissingBalanceReport(IAssetCategoryMetadata assetCategory, AssetMissingOpeningBalanceDataSet dataSet, DateTime statementDate)
        {
            // A category with no valuation outputs adds nothing to the dataset and touches no
            // data.
            if (assetCategory.ValuationOutputs.Count() > 0)
            {
                // The valuation period is looked up from the financial-year start derived from the
                // statement date, not from the statement date itself.
                var financialYearStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
                var valuationPeriod = ValuationPeriodManager.Instance.GetValuationPeriod(financialYearStartDate);
                // The four resources are disposed in reverse order after the loop, so every query
                // below must finish inside this block.
                using (var disposalManager = new AssetDisposalManager(_databaseService))
                using (var valuationPeriodToken = ValuationPeriodManager.Instance.CreateTokenWithData(valuationPeriod,
                                                                                                        new[] { assetCategory }))
                using (var dt = assetCategory.DataMetadata.ToDataTable())
                using (var dataTableHelper = new CysalixDataTableHelper(dt, DataMetadata.IsPersistantColumn,
                                                                        _databaseService))
                {
                    // Disposal data is loaded before the query, because RequireOpeningBalance
                    // receives this manager for each row and component.
                    disposalManager.LoadData(new[] { assetCategory.Identifier });

                    // Called with false before FillDataTable, so the fill runs with column-changed
                    // handling off.
                    assetCategory.DataMetadata.EnableColumnChanged(dt, false);
                    dataTableHelper.FillDataTable();
                    foreach (var assetRow in dt.Rows.Cast<System.Data.DataRow>())
                    {
                        var assetId = assetRow.GetAssetID();
                        // The query is lazy and is evaluated by the foreach below while the
                        // disposal manager is still open. A component is kept only if it requires
                        // an opening balance and none is found. With outputs A (required, null), B
                        // (required, has value) and C (not required), only A produces a row.
                        var query = assetCategory.ValuationOutputs.Where(componentDescriptor =>
                                                                          assetRow.RequireOpeningBalance(
                                                                              assetCategory, componentDescriptor,
                                                                              statementDate, disposalManager))
                                                 .Where(componentDescriptor =>
                                                        assetRow.GetOpeningBalance(assetCategory, componentDescriptor,
                                                                                   statementDate) == null);

                        foreach (ValuationComponentDescriptor componentDescriptor in query)
                        {
                            // Adds one row per missing asset and component pair, so an asset
                            // missing two components appears twice.
                            dataSet.AssetMissingOpeningBalance.AddAssetMissingOpeningBalanceRow(assetCategory.UIMetadata.DisplayName, assetId, componentDescriptor.Description);
                        }
                    }
                }
            }
        }
    }
}

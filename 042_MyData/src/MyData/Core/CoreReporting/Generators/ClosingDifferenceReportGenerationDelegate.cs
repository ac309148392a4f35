/*
 * Signature of a void routine that fills a ClosingDifferenceDataSet for one asset category, given
 * a filter and a statement date. Unlike the simpler generation delegates, it also receives every
 * collaborator as an argument: the disposal manager, database service, archive helper factory,
 * closing difference calculator factory, valuation balance factory, financial year helper and
 * split and merge association manager.
 */
using System;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.ValuationPeriod;
using MyData.Components.Financials;
using MyData.Components.AssetDisposal;
using MyData.Components.Reporting.SSAS.AFR;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Data;
using Cysalix.Data.Database;

namespace MyData.Core.CoreReporting.Generators
{
    public delegate void ClosingDifferenceReportGenerationDelegate(IAssetCategoryMetadata assetCategory, ClosingDifferenceDataSet dataSet, IReportFilter filter, DateTime statementDate, IAssetDisposalManager assetDisposalManager, IDatabaseService databaseService, ArchiveHelperFactory archiveHelperFactory, ClosingDifferenceCalculatorFactory closingDifferenceCalculatorFactory, ValuationBalanceFactory valuationBalanceFactory, IFinancialYearHelper financialYearHelper, ISplitMergeAssociationManager splitMergeAssociationManager);
}

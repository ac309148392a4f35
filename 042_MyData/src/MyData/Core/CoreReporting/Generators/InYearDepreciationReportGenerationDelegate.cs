/*
 * Signature of a void routine that fills an InYearDepreciationDataSet for one asset category,
 * given a filter and a statement date. It also receives its collaborators as arguments: the
 * disposal manager, database service, archive helper factory, financial reconciliation factory,
 * valuation balance factory, split and merge association manager and impairment service. Apart
 * from the dataset type, its parameters match ReconciledReportGenerationDelegate.
 */
using System;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetImpair.Service;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Financials;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Data;
using Cysalix.Data.Database;

namespace MyData.Core.CoreReporting.Generators
{
    public delegate void InYearDepreciationReportGenerationDelegate(IAssetCategoryMetadata assetCategory, InYearDepreciationDataSet dataSet, IReportFilter filter, DateTime statementDate, IAssetDisposalManager assetDisposalManager, IDatabaseService databaseService, ArchiveHelperFactory archiveHelperFactory, FinancialReconciliationFactory financialReconciliationFactory, ValuationBalanceFactory valuationBalanceFactory, ISplitMergeAssociationManager splitMergeAssociationManager, IImpairmentService impairmentService);
}

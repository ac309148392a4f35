/*
 * Describes the financial reconciliation report to the report framework and puts its generator
 * together. The flags turn on zone filtering, statement date correction, financial year selection,
 * asset class grouping and valuation component dependence. They report the date filter as enabled
 * and limited to the current financial year. Archive filtering, start and end date filtering,
 * hierarchy filtering and grouping are off, and no default dates are given. Each CreateGenerator
 * call builds new factories, a split/merge association manager and an impairment service, then
 * passes them with the categories and services to a new ReconciledReportGenerator.
 */
using System;
using System.Collections.Generic;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using Cysalix.Data.Database;
using MyData.Components.Financials;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Generators;
using MyData.Core.CoreReporting.OLD_Implementation.AFR.Generators;
using MyData.Resource;
using MyData.Components.Services;
using MyData.Data;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.AssetImpair.Service;
using MyData.Components.AssetImpair;

namespace MyData.Core.CoreReporting.OLD_Implementation.AFR.Generators
{
    public class ReconciledReportHandler : IGenericReportHandler
    {
        #region Implementation of IGenericReportHandler

        public string Title
        {
            get { return "Financial Reconciliation Report"; }
        }

        public string Description
        {
            get { return "This report provides reconciled summary of asset movements, based on addition, disposals and revaluation adjustments in each fiscal year."; }
        }

        public bool HasArchiveFiltering
        {
            get { return false; }
        }

        public bool HasZoneFiltering
        {
            get { return true; }
        }

        public bool HasStartDateFiltering
        {
            get { return false; }
        }

        public bool HasEndDateFiltering
        {
            get { return false; }
        }

        public bool HasHierarchyFiltering
        {
            get { return false; }
        }

        public DateTime? DefaultStartDate
        {
            get { return null; }
        }

        public DateTime? DefaultEndDate
        {
            get { return null; }
        }

        public bool HasGrouping
        {
            get { return false; }
        }

        public bool HasStatementDateCorrection
        {
            get { return true; }
        }

        public bool HasFinancialYear
        {
            get { return true; }
        }

        public bool IsDateFilterEnabled
        {
            get { return true; }
        }

        public bool IsDateFilteredOnlyCFY
        {
            get { return true; }
        }

        public bool IsReportValuationComponentDependent
        {
            get { return true; }
        }
        public bool HasAssetClasssGrouping
        {
            get { return true; }
        }
        /// <summary>
        /// The variable manager service is not used, and the XML resource service only goes to the
        /// impairment manager.
        /// </summary>
        public IAssetReportGenerator CreateGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, IXmlResourceService xmlResourceService, IDatabaseService databaseService, IMessageService messageService, IVariableManagerService variableManagerService)
        {
            ArchiveHelperFactory archiveHelperFactory = new ArchiveHelperFactory();
            FinancialReconciliationFactory financialReconciliationFactory = new FinancialReconciliationFactory();
            ValuationBalanceFactory valuationBalanceFactory = new ValuationBalanceFactory();
            // Built from the database service passed in, as is the impairment manager below.
            ISplitMergeAssociationManager mergeAssociationManager = new SplitMergeAssociationManager(databaseService);
            // The same ArchiveHelperFactory instance goes to both the impairment service and the
            // generator, so they share one factory; the DatabaseRepositoryFactory is created here
            // only for the impairment service.
            IImpairmentService service = new ImpairmentService(archiveHelperFactory, new DatabaseRepositoryFactory(), new ImpairmentManager(databaseService, xmlResourceService), databaseService);

            return new ReconciledReportGenerator(assetCategories, archiveHelperFactory, financialReconciliationFactory, valuationBalanceFactory, databaseService, messageService, mergeAssociationManager, service);
        }

        #endregion
    }
}

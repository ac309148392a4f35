/*
 * Declares the in-year depreciation report to the generic reporting framework and builds its
 * generator. The flag properties switch on zone filtering, statement-date correction, a financial
 * year, current-financial-year-only date filtering and valuation-component dependence. Every other
 * filter and grouping flag is off, and no default dates are given. CreateGenerator wires up a
 * fresh set of factories, managers and services on each call and hands them to
 * InYearDepreciationReportGenerator, which produces the report data.
 */
using System;
using System.Collections.Generic;
using MyData.Components.AssetImpair;
using MyData.Components.AssetImpair.Service;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Financials;
using Cysalix.Data.Database;
using MyData.Components.Services;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Resource;
using MyData.Components.AssetRegister.Archive;

namespace MyData.Core.CoreReporting.Generators
{
    public class InYearDepreciationReportHandler : IGenericReportHandler
    {
        #region IGenericReportHandler Members

        public string Title
        {
            get { return "In Year Depreciation Schedule Report"; }
        }

        public string Description
        {
            get
            {
                return
                    "This report provides a summary of the depreciation expense (monthly basis) in each fiscal year based on additions, disposals and revaluations";
            }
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

        /// <summary>
        /// No default start or end date is supplied, which matches the disabled start-date and
        /// end-date filters.
        /// </summary>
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
            get { return false; }
        }

        /// <summary>
        /// True here even though IsDateFilterEnabled returns false; both flags are exposed for the
        /// caller to combine.
        /// </summary>
        public bool IsDateFilteredOnlyCFY
        {            
            get { return true; }
        }

        /// <summary>
        /// This report is marked as depending on a valuation component, unlike the profit/loss
        /// handler, which returns false here.
        /// </summary>
        public bool IsReportValuationComponentDependent
        {
            get { return true; }
        }

        public bool HasAssetClasssGrouping
        {
            get { return false; }
        }

        #endregion

        /// <summary>
        /// Every call builds new instances, so nothing is shared between generators created by
        /// separate calls. Within one call, the same ArchiveHelperFactory instance goes to both the
        /// impairment service and the generator. databaseService is shared by the split/merge
        /// manager, the impairment manager, the impairment service and the generator.
        /// </summary>
        public IAssetReportGenerator CreateGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories,
            IXmlResourceService xmlResourceService, IDatabaseService databaseService, IMessageService messageService, IVariableManagerService variableManagerService)
        {
            var archiveHelperFactory = new ArchiveHelperFactory();
            FinancialReconciliationFactory financialReconciliationFactory = new FinancialReconciliationFactory();
            var valuationBalanceFactory = new ValuationBalanceFactory();

            ISplitMergeAssociationManager splitMergeAssociationManager = new SplitMergeAssociationManager(databaseService);
            var databaseRepositoryFactory = new DatabaseRepositoryFactory();
            var impairmentManager = new ImpairmentManager(databaseService, xmlResourceService);
            // The impairment service is assembled from the shared archive helper factory, a new
            // repository factory, the impairment manager and the database service. Only after that
            // is it passed on to the generator.
            IImpairmentService impairmentService = new ImpairmentService(archiveHelperFactory, databaseRepositoryFactory,
                                                                  impairmentManager, databaseService);

            
            return new InYearDepreciationReportGenerator(assetCategories, archiveHelperFactory,
                                                         financialReconciliationFactory, valuationBalanceFactory, databaseService,
                                                         messageService, splitMergeAssociationManager, impairmentService);
                              }
    }
}

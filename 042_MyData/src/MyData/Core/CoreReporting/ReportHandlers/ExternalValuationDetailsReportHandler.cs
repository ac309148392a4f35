/*
 * Describes the external valuation details report to the generic report framework and builds its
 * generator. CreateGenerator creates the factories, a split/merge association manager and an
 * impairment service on the given database service. It passes them, with the categories and the
 * database and message services, to ExternalValuationDetailsReportGenerator.
 */
using System;
using System.Collections.Generic;
using Cysalix.Data.Database;
using MyData.Components.AssetImpair.Service;
using MyData.Components.AssetImpair;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Core.CoreReporting.Generators;
using MyData.Data;
using MyData.Resource;
using MyData.Components.Financials;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Core.CoreReporting.Calculator_Helpers;

namespace MyData.Core.CoreReporting.ReportHandlers
{
    public class ExternalValuationDetailsReportHandler : IGenericReportHandler
    {
        #region IGenericReportHandler Members

        public string Title { get { return "External Valuation Details Report"; } }


        public string Description
        {
            get { return "This report provides financial reconcilation details and output as excel file."; }
        }

        /// <summary>
        /// Archive, zone, hierarchy and start and end date filtering are off, no default dates are
        /// set and general grouping is off, while asset class grouping is on.
        /// </summary>
        public bool HasArchiveFiltering { get { return false; } }
        public bool HasZoneFiltering { get { return false; } }
        public bool HasStartDateFiltering { get { return false; } }
        public bool HasEndDateFiltering { get { return false; } }
        public bool HasHierarchyFiltering { get { return false; } }
        public DateTime? DefaultStartDate { get { return null; } }
        public DateTime? DefaultEndDate { get { return null; } }
        public bool HasGrouping { get { return false; } }
        /// <summary>
        /// Statement date correction, financial year, the date filter and valuation component
        /// dependence are all switched on for this report.
        /// </summary>
        public bool HasStatementDateCorrection { get { return true; } }
        public bool HasFinancialYear { get { return true; } }
        public bool IsDateFilterEnabled { get { return true; } }
        public bool IsDateFilteredOnlyCFY { get { return false; } }
        public bool IsReportValuationComponentDependent{get{return true;}}
        public bool HasAssetClasssGrouping { get { return true; } }

        public IAssetReportGenerator CreateGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, IXmlResourceService xmlResourceService, IDatabaseService databaseService, IMessageService messageService, IVariableManagerService variableManagerService)
        {
            // This one ArchiveHelperFactory goes both into the impairment service and straight
            // into the generator, so the two share it; the DatabaseRepositoryFactory is used only
            // by the impairment service.
            var archiveHelperFactory = new ArchiveHelperFactory();
            DatabaseRepositoryFactory fact = new DatabaseRepositoryFactory();
            var financialReconciliationFactory = new FinancialReconciliationFactory();
            var valuationBalanceFactory = new ValuationBalanceFactory();
            ISplitMergeAssociationManager splitMergemanager = new SplitMergeAssociationManager(databaseService);
            // The manager reads through xmlResourceService as well as databaseService. Every call
            // builds new managers, factories and a new service, so separate generators share none
            // of them.
            IImpairmentManager impairmentManager = new ImpairmentManager(databaseService,xmlResourceService);
            var impairmentService = new ImpairmentService(archiveHelperFactory, fact, impairmentManager, databaseService);
            return new ExternalValuationDetailsReportGenerator(assetCategories, archiveHelperFactory, financialReconciliationFactory, valuationBalanceFactory, databaseService, messageService, splitMergemanager, impairmentService);
        }

        #endregion
    }
}

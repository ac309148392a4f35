/*
 * Describes the financial reconciliation details report to the generic reporting front end and
 * sets up the generator that produces it. Its flags turn on statement date correction,
 * financial-year selection, date filtering, valuation-component dependence and asset class
 * grouping, while archive, zone, hierarchy and plain grouping stay off. CreateGenerator builds
 * every collaborator that ReconciledDetailsReportGenerator needs. That generator then uses them
 * category by category to fill a ReconciledDetailsDataSet.
 */
using System;
using System.Collections.Generic;
using Cysalix.Controls.ProgressControl;
using Cysalix.Data.Database;
using MyData.Components.AssetImpair;
using MyData.Components.AssetImpair.Service;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Financials;
using MyData.Components.Services;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;
using MyData.Data;
using MyData.Resource;
using MyData.Resource.Properties;

namespace MyData.Core.CoreReporting.OLD_Implementation.DetailsReport.Generators
{
    /// <summary>
    /// Class used to manage the reconcilliation details reporting generation.
    /// </summary>
    public class ReconciledDetailsReportHandler : IGenericReportHandler
    {
        #region Properties

        public string Title
        {
            get { return "Financial Reconcilation Details Report"; }
        }

        public string Description
        {
            get { return "This report provides financial reconcilation details and output as excel file."; }
        }

        public bool HasArchiveFiltering
        {
            get { return false; }
        }

        public bool HasZoneFiltering
        {
            get { return false; }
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

        /// <summary>
        /// True here because the report is tied to a statement date, and the generator derives the
        /// financial year's start and end from that date.
        /// </summary>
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

        /// <summary>
        /// Date filtering is on but not limited to the current financial year.
        /// </summary>
        public bool IsDateFilteredOnlyCFY
        {
            get { return false; }
        }

        /// <summary>
        /// True because the generator skips categories that have no valuation outputs and assets
        /// whose valuation components are all empty.
        /// </summary>
        public bool IsReportValuationComponentDependent
        {
            get { return true; }

        }

        public bool HasAssetClasssGrouping
        {
            get { return true; }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Create a asset report generator for the report details report type.
        /// </summary>
        /// <param name="assetCategories">The categories to use to generate this report type.</param>
        /// <param name="xmlResourceService">The xml resouce service to use to find resouces for generating the report.</param>
        /// <param name="databaseService">The database service to use for querying the database.</param>
        /// <param name="messageService">The message service to use for popups.</param>
        /// <returns>The asset reconcilliation report generator.</returns>
        public IAssetReportGenerator CreateGenerator(
            IEnumerable<IAssetCategoryMetadata> assetCategories,
            IXmlResourceService xmlResourceService,
            IDatabaseService databaseService,
            IMessageService messageService,
            IVariableManagerService variableManagerService
            )
        {
            // This one archive helper factory instance is passed to both the impairment service
            // and the generator.
            var archiveHelperFactory = new ArchiveHelperFactory();
            var financialReconciliationFactory = new FinancialReconciliationFactory();
            var valuationBalanceFactory = new ValuationBalanceFactory();
            // The generator loads this manager's associations for each category before it walks
            // that category's assets.
            var splitMergeAssociationManager = new SplitMergeAssociationManager(databaseService);
            // The xml resource service reaches the report only through ImpairmentManager, which
            // this service uses; the generator calls the service to get the impairment records it
            // filters per asset.
            var impairmentManager = new ImpairmentService(
                archiveHelperFactory,
                new DatabaseRepositoryFactory(), new ImpairmentManager(databaseService, xmlResourceService), databaseService);

            // create new asset details generator
            var generator = new ReconciledDetailsReportGenerator(assetCategories, archiveHelperFactory, financialReconciliationFactory, valuationBalanceFactory, databaseService, messageService, splitMergeAssociationManager, impairmentManager);
            // New collaborators are created on each call, so nothing cached during one report run
            // is reused by the next.
            return generator;
        }

        #endregion Public Methods
    }
}

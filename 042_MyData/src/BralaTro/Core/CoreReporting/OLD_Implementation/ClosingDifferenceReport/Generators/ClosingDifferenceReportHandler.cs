/*
 * Declares the closing difference report to the reporting framework through fixed capability flags
 * and builds its generator. The flags turn on zone filtering, statement date correction, financial
 * year selection and valuation component dependence. Every other filter and grouping flag is
 * false, and both default dates are null. CreateGenerator creates new factories and a split/merge
 * association manager, gives the manager the same database service as the generator, and wires
 * them all into a ClosingDifferenceReportGenerator.
 */
namespace MyData.Core.CoreReporting.OLD_Implementation.ClosingDifferenceReport.Generators
{
    using System;
    using System.Collections.Generic;

    using MyData.Components.AssetRegister.Archive;
    using MyData.Components.AssetRegister.Data.Metadata;
    using MyData.Components.AssociatedAssets.Helper;
    using MyData.Components.Financials;
    using MyData.Components.Services;
    using MyData.Core.CoreReporting.Calculator_Helpers;
    using MyData.Core.CoreReporting.Generators;
    using MyData.Resource;

    using Cysalix.Data.Database;

    public class ClosingDifferenceReportHandler : IGenericReportHandler
    {
        #region Implementation of IReportHandler

        public string Title
        {
            get { return "Closing Difference Report"; }
        }

        public string Description
        {
            get { return "This report provides summary of difference between Pre-Revaluation Phase and Post-Revaluation Phase, based on addition, disposals in each fiscal year."; }
        }

        public bool HasArchiveFiltering
        {
            get { return false; }
        }

        /// <summary>
        /// Zone filtering is the only filter option this handler turns on; archive, date and
        /// hierarchy filtering all report false.
        /// </summary>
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
        /// No default dates are supplied, which is consistent with start and end date filtering
        /// both being off.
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

        /// <summary>
        /// Together with HasFinancialYear, these are the statement date and year settings the
        /// handler enables, alongside zone filtering and valuation component dependence.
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
            get { return false; }
        }

        public bool IsDateFilteredOnlyCFY
        {
            get { return false; }
        }

        public bool IsReportValuationComponentDependent
        {
            get { return true; }
        }

        public bool HasAssetClasssGrouping
        {
            get { return false; }
        }

        /// <summary>
        /// Each call creates new factory and manager instances, so generators built by separate
        /// calls share no state through them. Only the database and message services passed in are
        /// reused, and the database service goes to both the association manager and the generator.
        /// </summary>
        public IAssetReportGenerator CreateGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, IXmlResourceService xmlResourceService, IDatabaseService databaseService, IMessageService messageService, IVariableManagerService variableManagerService)
        {
            var archiveHelperFactory = new ArchiveHelperFactory();
            var calculatorFactory = new ClosingDifferenceCalculatorFactory();
            var valuationBalanceFactory = new ValuationBalanceFactory();
            var splitMergeAssociationManager = new SplitMergeAssociationManager(databaseService);
            return new ClosingDifferenceReportGenerator(assetCategories, archiveHelperFactory, calculatorFactory, valuationBalanceFactory, splitMergeAssociationManager, databaseService, messageService);
        }
        #endregion
    }
}

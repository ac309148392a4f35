/*
 * Describes the ratio report to the reporting framework: a fixed title and description, flags for
 * supported filters and options, and a factory that builds a NamfRatioReportGenerator with new
 * factories on each call. Its flags match the asset movement handler except that
 * IsDateFilteredOnlyCFY returns false here.
 */
using System.Collections.Generic;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Resource;
using Cysalix.Data.Database;
using MyData.Components.Financials;

namespace MyData.Core.CoreReporting.Generators
{
    public class NamfRatioReportHandler : IGenericReportHandler
    {
        #region IGenericReportHandler Members

        public string Title
        {
            get { return "NAMF Ratio Report"; }
        }

        public string Description
        {
            get { return "Provides National Asset management Framework ratio reports for each asset category."; }
        }

        #endregion
        #region IReportHandler_withFiltering Members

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
            get { return false;}
        }

        #endregion

        #region Implementation of IGenericReportHandler

        /// <summary>
        /// Start and end date filtering are off, so both defaults are null.
        /// </summary>
        public System.Nullable<System.DateTime> DefaultStartDate
        {
            get { return null; }
        }

        public System.Nullable<System.DateTime> DefaultEndDate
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

        /// <summary>
        /// False here, unlike the asset movement handler, which returns true.
        /// </summary>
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
        /// Each call builds new factories and a new generator, whose constructor reads split/merge
        /// association data from the database. xmlResourceService and variableManagerService are
        /// not passed on.
        /// </summary>
        public IAssetReportGenerator CreateGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, IXmlResourceService xmlResourceService, 
            IDatabaseService IDatabaseService, IMessageService messageService, IVariableManagerService variableManagerService)
        {
            var archiveHelperFactory = new ArchiveHelperFactory();
            var financialReconciliationFactory = new FinancialReconciliationFactory();
            var valuationBalanceFactory = new ValuationBalanceFactory();

            return new NamfRatioReportGenerator(assetCategories, archiveHelperFactory, financialReconciliationFactory, valuationBalanceFactory,
                                                IDatabaseService, messageService);
        }

        #endregion
    }
}

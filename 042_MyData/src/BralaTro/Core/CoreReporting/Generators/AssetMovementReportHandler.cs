/*
 * Describes the asset movement report to the reporting framework. It exposes a fixed title and
 * description, flags for the filters and options the report supports, and a factory method. Zone
 * filtering, statement date correction, financial year selection and the date filter are turned
 * on; archive, start/end date, hierarchy and grouping options are off. CreateGenerator builds
 * fresh factories on every call and wraps them in an AssetMovementReportGenerator.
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
    public class AssetMovementReportHandler : IGenericReportHandler
    {
        #region IGenericReportHandler Members

        public string Title
        {
            get { return "Asset Movement Report"; }
        }

        public string Description
        {
            get { return "This report will assist in identifying the total of all assets in the register for comparison to the Asset GL account for both the RV and WDV between two consecutive financial periods. This report can be used to reconcile the In-Year Capital Expenditure and additions versus the assets opening values."; }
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
        /// Start and end date filtering are off, so both default dates are null.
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
        /// True here, while the ratio report handler returns false for the same flag.
        /// </summary>
        public bool IsDateFilteredOnlyCFY
        {
            get { return true; }
        }

        /// <summary>
        /// Returns true, marking the report as dependent on valuation components; the generator
        /// builds its output per component.
        /// </summary>
        public bool IsReportValuationComponentDependent
        {
            get { return true; }
        }

        public bool HasAssetClasssGrouping
        {
            get { return false; }
        }

        /// <summary>
        /// Every call creates new factory instances and a new generator. That generator's
        /// constructor loads split/merge association data, so each call also reads from the
        /// database. xmlResourceService and variableManagerService are not passed on.
        /// </summary>
        public IAssetReportGenerator CreateGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, IXmlResourceService xmlResourceService, 
            IDatabaseService IDatabaseService, IMessageService messageService, IVariableManagerService variableManagerService)
        {
            ArchiveHelperFactory archiveHelperFactory = new ArchiveHelperFactory();
            FinancialReconciliationFactory financialReconciliationFactory = new FinancialReconciliationFactory();
            ValuationBalanceFactory valuationBalanceFactory = new ValuationBalanceFactory();

            return new AssetMovementReportGenerator(assetCategories, archiveHelperFactory, financialReconciliationFactory,
                                                    valuationBalanceFactory, IDatabaseService, messageService);
        }

        #endregion
    }
}

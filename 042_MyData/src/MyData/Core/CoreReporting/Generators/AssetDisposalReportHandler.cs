/*
 * Supplies the asset disposal report's title, description and option flags to the generic report
 * dialog, and creates the generator that builds the report. Every filter flag is off, so the
 * dialog shows only the category list and the statement date with a financial year picker.
 */
using System;
using System.Collections.Generic;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Resource;

namespace MyData.Core.CoreReporting.Generators
{
    /// <summary>
    /// Describes the asset disposal report to the report framework and creates its generator.
    /// </summary>
    public class AssetDisposalReportHandler : IGenericReportHandler
    {
        /// <summary>
        /// Used as the dialog caption and as the report title in the metadata given to the engine.
        /// </summary>
        public string Title
        {
            get { return "Asset Disposal Report"; }
        }

        public string Description
        {
            // A non-empty description is shown as a label in the dialog.
            get { return "This report lists the assets disposed of in the financial year up to the statement date, with the date, buyer, sale value and comments of each disposal."; }
        }

        /// <summary>
        /// With every filter flag false, the filter control offers no archive, zone, hierarchy,
        /// start-date or end-date filtering, and the default dates below are null.
        /// </summary>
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
        /// The statement date ends the disposals' window, which starts with its financial year.
        /// </summary>
        public bool HasStatementDateCorrection
        {
            get { return true; }
        }

        /// <summary>
        /// Makes the dialog show the financial year picker. Together with the correction flag, it
        /// makes GetStatementDate keep the chosen date inside the selected year.
        /// </summary>
        public bool HasFinancialYear
        {
            get { return true; }
        }

        /// <summary>
        /// The statement date still stays editable, because the dialog enables it when either this
        /// flag or HasStatementDateCorrection is true.
        /// </summary>
        public bool IsDateFilterEnabled
        {
            get { return false; }
        }

        public bool IsDateFilteredOnlyCFY
        {
            get { return false; }
        }

        /// <summary>
        /// An asset is disposed of whole, not per valuation component.
        /// </summary>
        public bool IsReportValuationComponentDependent
        {
            get { return false; }
        }

        public bool HasAssetClasssGrouping
        {
            get { return false; }
        }

        public IAssetReportGenerator CreateGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, IXmlResourceService xmlResourceService,
            IDatabaseService databaseService, IMessageService messageService, IVariableManagerService variableManagerService)
        {
            // Only the categories and the database service are passed on; the XML resource,
            // message and variable manager services are not used.
            return new AssetDisposalReportGenerator(assetCategories, databaseService);
        }
    }
}

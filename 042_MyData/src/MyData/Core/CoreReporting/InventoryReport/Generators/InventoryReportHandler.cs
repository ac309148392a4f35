/*
 * Describes the asset inventory report to the generic reporting front end and builds the generator
 * that produces it. Every property returns a fixed value that switches off each filter, grouping,
 * financial-year and date option, so the asset categories are the only real input. CreateGenerator
 * passes those categories and the database service to an InventoryReportGenerator and does not use
 * the other services it receives.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Cysalix.Controls.ProgressControl;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Financials;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod.Data;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;
using MyData.Data;
using MyData.Resource;

namespace MyData.Core.CoreReporting.InventoryReport.Generators
{
    public class InventoryReportHandler : IGenericReportHandler
    {
        #region Properties

        /// <summary>
        /// Title and Description are constant strings that describe the report; they take no part
        /// in producing data.
        /// </summary>
        public string Title
        {
            get { return "Asset Inventory Report"; }
        }

        public string Description
        {
            get { return "This report provides inventory details and output as excel file."; }
        }

        /// <summary>
        /// Each flag from here down returns false, so this report declares no archive, zone, date,
        /// hierarchy, grouping or financial-year support, and callers get the same answer on every
        /// read.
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

        /// <summary>
        /// Date filtering is off, so both default dates are null rather than a placeholder date.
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
            get { return false; }
        }

        public bool HasFinancialYear
        {
            get { return false; }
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
            get { return false; }
        }

        public bool HasAssetClasssGrouping
        {
            get { return false; }
        }

        #endregion Properties

        #region Public Methods

        public IAssetReportGenerator CreateGenerator(
            IEnumerable<IAssetCategoryMetadata> assetCategories,
            IXmlResourceService xmlResourceService,
            IDatabaseService databaseService,
            IMessageService messageService,
            IVariableManagerService variableManagerService
           )
        {
            // A new generator is built on every call, so no state carries over from one report run
            // to the next.
            var generator = new InventoryReportGenerator(assetCategories, databaseService);
            return generator;
        }

        #endregion Public Methods
    }
}

/*
 * Describes a fixed report setup to the generic report framework. It supplies a constant title and
 * description and turns off archive, zone, start and end date, hierarchy, grouping and
 * financial-year options. It keeps date filtering enabled and marks the report as dependent on
 * valuation components. CreateGenerator builds the AssetMissingOpeningBalanceGenerator that
 * produces the report's data.
 */
using System;
using System.Collections.Generic;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Resource;

namespace MyData.Core.CoreReporting.Generators
{
    public class AssetMissingOpeningBalanceReportHandler : IGenericReportHandler
    {
        public string Title
        {
            get { return "Asset Missing Opening Balance Report"; }
        }

        public string Description
        {
            get { return "This report will assist in identifying these assets without opening balance."; }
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
       
        public bool HasStatementDateCorrection
        {
            get { return false; }
        }

        public bool HasFinancialYear
        {
            get { return false; }
        }
        /// <summary>
        /// Stays true even though separate start and end dates are off; the generator works from a
        /// single statement date.
        /// </summary>
        public bool IsDateFilterEnabled
        {
            get { return true; }
        }

        public bool IsDateFilteredOnlyCFY
        {
            get { return false; }
        }

        /// <summary>
        /// True because the generator checks opening balances separately for each of a category's
        /// valuation outputs.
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
        /// Builds a new generator on every call, which holds the category sequence it is given.
        /// </summary>
        public IAssetReportGenerator CreateGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories,
                                                     IXmlResourceService xmlResourceService,
                                                     IDatabaseService databaseService, IMessageService messageService,
                                                     IVariableManagerService variableManagerService)
        {
            return new AssetMissingOpeningBalanceGenerator(assetCategories, databaseService, messageService);
        }
    }
}

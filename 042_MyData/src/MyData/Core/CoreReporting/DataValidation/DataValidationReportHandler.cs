/*
 * Describes one report to the reporting framework through IGenericReportHandler: fixed title and
 * description text, flags that turn off archive, zone, start and end date, hierarchy, grouping,
 * statement date correction, financial year and asset class options, and a factory method for the
 * generator. Only IsDateFilterEnabled and IsReportValuationComponentDependent return true. The
 * navigation service given to the constructor is kept and handed to each generator that
 * CreateGenerator builds.
 */
using System;
using System.Collections.Generic;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Core.CoreReporting.Generators;
using Cysalix.Data.Database;
using MyData.Resource;

namespace MyData.Core.CoreReporting.DataValidation
{
    public class DataValidationReportHandler : IGenericReportHandler
    {
        /// <summary>
        /// Held from construction so that every generator created later receives the same
        /// navigation service.
        /// </summary>
        private readonly IAssetNavigationService navigationService;            

        public DataValidationReportHandler(IAssetNavigationService navigationService)
        {
            this.navigationService = navigationService;         
        }

        /// <summary>
        /// Title and Description return fixed English text rather than resource lookups.
        /// </summary>
        public string Title
        {
            get { return "Asset Data Validation Report"; }
        }

        public string Description
        {
            get { return "This report will perform data validation on the assets in the selected categories."; }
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

        public bool IsDateFilterEnabled
        {
            get { return true; }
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
        /// Builds a new DataValidationReportGenerator on each call from the selected categories,
        /// the stored navigation service and the supplied database and message services.
        /// </summary>
        public IAssetReportGenerator CreateGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, IXmlResourceService xmlResourceService, IDatabaseService databaseService, IMessageService messageService, IVariableManagerService variableManagerService)
        {
            return new DataValidationReportGenerator(assetCategories, navigationService, databaseService, messageService); 
        }
    }
}

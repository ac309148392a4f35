/*
 * Describes the risk register report to the report framework and creates its generator. The flags
 * turn zone filtering on and turn off archive, start date, end date and hierarchy filtering,
 * grouping, statement date correction, financial year selection and asset class grouping. The date
 * filter is reported as enabled, with no default dates. Each CreateGenerator call returns a new
 * RiskReportGenerator, which gets only the categories, the database service and the message
 * service.
 */
using System;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using Cysalix.Data.Database;
using MyData.Resource;
using System.Collections.Generic;
using MyData.Components.Services;

namespace MyData.Core.CoreReporting.Generators
{
    public class RiskReportHandler : IGenericReportHandler
    {
        #region Implementation of IGenericReportHandler

        public string Title
        {
            get { return "Risk Register Report"; }
        }

        public string Description
        {
            get { return "Provides Agency’s risk register and status of current and residual risks in accordance with Risk Standard AS/NZS3760."; }
        }

        public bool HasArchiveFiltering
        {
            get { return false; }
        }

        public bool HasZoneFiltering
        {
            // The zones chosen through this filter reach GenerateRiskReport as SelectedZone and
            // narrow the assets it reads.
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

        public DateTime? DefaultStartDate
        {
            get { return null; }
        }

        public DateTime? DefaultEndDate
        {
            get { return null; }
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
        /// <summary>
        /// The XML resource and variable manager services are not passed on; the generator only
        /// needs the database and message services.
        /// </summary>
        public IAssetReportGenerator CreateGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, IXmlResourceService xmlResourceService, IDatabaseService databaseService, IMessageService messageService, IVariableManagerService variableManagerService)
        {
            return new RiskReportGenerator(assetCategories, databaseService, messageService);
        }

        #endregion
    }
}

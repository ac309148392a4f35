/*
 * Describes the capital works report to the generic report framework through a fixed title and
 * description, a set of capability flags, and a factory that builds a CapitalWorksReportGenerator.
 */
using System;
using System.Collections.Generic;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting.Data;
using MyData.Core.XtraReporting;
using MyData.Resource;
using MyData.Util;

namespace MyData.Core.CoreReporting.Generators
{
    public class CapitalWorksReportHandler : IGenericReportHandler
    {
        #region IGenericReportHandler Members

        public string Title
        {
            get { return "At Cost Transaction Report"; }
        }

        public string Description
        {
            get { return "This reports identifies the ‘At Cost’ (i.e. total project costs) capital expenditure as recognized and allocated to each asset, which has been renewed or upgraded during the current reporting period."; }
        }

        public bool HasArchiveFiltering
        {
            // No archive, hierarchy, grouping or asset-class grouping options are offered.
            get { return false; }
        }

        /// <summary>
        /// Zone filtering is the only filter offered, so the generator's start and end date
        /// filters stay unused here.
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

        public bool HasGrouping
        {
            get { return false; }
        }


        public bool HasStatementDateCorrection
        {
            // Statement date correction and the financial year are reported as supported; the
            // generator uses the statement date to derive its financial-year range.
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

        public DateTime? DefaultStartDate
        {
            // No default date is suggested for either bound.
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
            // Marked as depending on valuation components; the generator looks up a descriptor for
            // each treatment component to fill the fixed-asset columns.
            get { return true; }
        }

        public bool HasAssetClasssGrouping
        {
            get { return false; }
        }


        #endregion

        /// <summary>
        /// Only the categories, database service and message service reach the generator; the XML
        /// resource and variable manager services are not passed on.
        /// </summary>
        public IAssetReportGenerator CreateGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, IXmlResourceService xmlResourceService,
            IDatabaseService databaseService, IMessageService messageService, IVariableManagerService variableManagerService)
        {
            return new CapitalWorksReportGenerator(assetCategories, databaseService, messageService);
        }
    }
}

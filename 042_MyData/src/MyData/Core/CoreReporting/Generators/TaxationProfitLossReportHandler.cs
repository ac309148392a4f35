/*
 * Declares the taxation profit/loss report to the generic reporting framework and creates its
 * generator. Only statement-date correction and a financial year are switched on. Every filter,
 * grouping and valuation-component flag is off, and no default dates are given. CreateGenerator
 * hands the asset categories, database service and message service to a new
 * TaxationReportProfitLossGenerator on each call.
 */
using System;
using System.Collections.Generic;
using MyData.Components.AssetRegister.Data.Metadata;
using Cysalix.Data.Database;
using MyData.Components.Services;
using MyData.Resource;

namespace MyData.Core.CoreReporting.Generators
{
    public class TaxationProfitLossReportHandler : IGenericReportHandler
    {
        #region IGenericReportHandler Members

        public string Title
        {
            get { return "Profit/Loss Report"; }
        }

        public string Description
        {
            get
            {
                return "";
            }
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

        /// <summary>
        /// Unlike the in-year depreciation handler, this report is flagged as not depending on a
        /// valuation component.
        /// </summary>
        public bool IsReportValuationComponentDependent
        {
            get { return false; }
        }

        public bool HasAssetClasssGrouping
        {
            get { return false; }
        }

        #endregion

        /// <summary>
        /// A new generator is created on every call and receives only the categories, the database
        /// service and the message service.
        /// </summary>
        public IAssetReportGenerator CreateGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories,
            IXmlResourceService xmlResourceService, IDatabaseService IDatabaseService, IMessageService messageService, IVariableManagerService variableManagerService)
        {
            return new Generators.TaxationReportProfitLossGenerator(assetCategories, IDatabaseService, messageService);
        }
    }
}

/*
 * Describes the asset addition report to its callers, through its title, description and which
 * filter options it supports, and builds the generator that produces it. Zone filtering,
 * statement-date correction, financial year selection and the date filter are switched on, and the
 * report is marked as depending on valuation components. CreateGenerator makes a new archive
 * helper factory and split/merge association manager for each call and passes them, with the
 * categories and services, to AssetAdditionReportGenerator.
 */
using System;
using System.Collections.Generic;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Services;
using MyData.Resource;
using MyData.Components;
using MyData.Resource;
using Cysalix.Data.Database;

namespace MyData.Core.CoreReporting.Generators
{
    public class AssetAdditionReportHandler : IGenericReportHandler
    {
        #region IReport Members

        public string Title
        {
            get { return "Asset Addition Report"; }
        }

        public string Description
        {
            get
            {
                return
                    "This report provides a full list of asset records that were added to the register this financial year.";
            }
        }

        public bool HasArchiveFiltering
        {
            get { return false; }
        }

        public bool HasZoneFiltering
        {
            // The only filter among the filtering flags that is on; the generator turns the
            // selected zones into @zone parameters and a WHERE clause.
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
        /// No default range is given; the generator derives its acquisition window from the
        /// statement date.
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

        public IAssetReportGenerator CreateGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories,
                                                     IXmlResourceService xmlResourceService,
                                                     IDatabaseService databaseService,
                                                     IMessageService messageService,
                                                     IVariableManagerService variableManagerService)
        {
            // A new factory and association manager for each call, so every generator holds its
            // own association data, refreshed by the generator's constructor.
            IArchiveHelperFactory archiveHelperFactory = new ArchiveHelperFactory();
            var associationManager = new SplitMergeAssociationManager(databaseService);

            return new AssetAdditionReportGenerator(assetCategories, databaseService, messageService, associationManager,
                                                    archiveHelperFactory);
        }

        #endregion
    }
}

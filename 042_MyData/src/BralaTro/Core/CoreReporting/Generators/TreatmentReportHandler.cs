/*
 * Describes the capital works register to the reporting framework and creates its generator. The
 * flags turn on zone, start date and end date filtering with no default dates, and turn off
 * archive, hierarchy, grouping, statement-date correction and financial-year options.
 * CreateGenerator builds a new TreatmentReportGenerator from the categories, database service and
 * message service.
 */
#region Usings

using System;
using System.Collections.Generic;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Metadata;
using MyData.Resource;
using MyData.Core.CoreReporting.Generators;
using Cysalix.Data.Database;
using MyData.Core.XtraReporting;

#endregion

namespace MyData.Core.CoreReporting.Generators
{
    public class TreatmentReportHandler : IGenericReportHandler
    {
        #region Public Methods

        public string Title
        {
            get { return "Capital Works Register"; }
        }

        public string Description
        {
            get { return "Provides Agency’s history of Capital works on each asset. Typically used for audit, accounting and condition monitoring purposes."; }
        }

        public bool HasArchiveFiltering
        {
            get { return false; }
        }
          
        public bool HasZoneFiltering
        {
            get { return true; }
        }

        /// <summary>
        /// Together with the end date flag and IsDateFilterEnabled, this lets the user set the
        /// range that the generator applies to each treatment's treatmentDate.
        /// </summary>
        public bool HasStartDateFiltering
        {
            get { return true; }
        }

        public bool HasEndDateFiltering
        {
            get { return true; }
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

        /// <summary>
        /// Null defaults leave both date bounds unset at first, which the generator reads as an
        /// open range on that side.
        /// </summary>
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
        /// Each call returns a new generator over the given categories.
        /// </summary>
        public IAssetReportGenerator CreateGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories,
            IXmlResourceService xmlResourceService, IDatabaseService IDatabaseService, IMessageService messageService, IVariableManagerService variableManagerService)
        {
            return new TreatmentReportGenerator(assetCategories, IDatabaseService, messageService);
        }
        
        #endregion
    }
}

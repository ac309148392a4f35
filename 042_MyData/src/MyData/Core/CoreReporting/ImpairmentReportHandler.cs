/*
 * Describes the impairment report to the generic report framework through fixed flags and builds
 * its generator. Each CreateGenerator call wires a new ImpairmentService from an
 * ArchiveHelperFactory, a DatabaseRepositoryFactory and an ImpairmentManager built on the given
 * database and XML resource services. It then passes that service to ImpairmentReportGenerator
 * along with the categories.
 */
using System;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Core.CoreReporting.Generators;
using Cysalix.Data.Database;
using MyData.Data;
using MyData.Resource;
using System.Collections.Generic;
using MyData.Components.AssetImpair.Service;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetImpair;

namespace MyData.Core.CoreReporting
{
    public class ImpairmentReportHandler : IGenericReportHandler
    {
        #region Implementation of IGenericReportHandler

        public string Title { get { return "Impairment Report"; } }
        public string Description { get { return string.Empty; } }

        /// <summary>
        /// Archive, zone, start date, end date and hierarchy filtering are all off and no default
        /// dates are given; of the remaining flags only HasStatementDateCorrection and
        /// HasFinancialYear are true.
        /// </summary>
        public bool HasArchiveFiltering { get { return false; } }
        public bool HasZoneFiltering { get { return false; } }
        public bool HasStartDateFiltering { get { return false; } }
        public bool HasEndDateFiltering { get { return false; } }
        public bool HasHierarchyFiltering { get { return false; } }
        public DateTime? DefaultStartDate { get { return null; } }
        public DateTime? DefaultEndDate { get { return null; } }
        public bool HasGrouping { get { return false; } }
        public bool HasStatementDateCorrection { get { return true; } }
        public bool HasFinancialYear { get { return true; } }
        public bool IsDateFilterEnabled { get { return false; } }
        public bool IsDateFilteredOnlyCFY { get { return false; } }
        public bool IsReportValuationComponentDependent { get { return false; } }
        public bool HasAssetClasssGrouping { get { return false; } }

        public IAssetReportGenerator CreateGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories,
            IXmlResourceService xmlResourceService, IDatabaseService databaseService,
            IMessageService messageService, IVariableManagerService variableManagerService)
        {
            IArchiveHelperFactory archiveHelperFactory = new ArchiveHelperFactory();
            // The manager reads through both databaseService and xmlResourceService. Nothing is
            // cached, so every generator gets its own manager, factories and service.
            IImpairmentManager impairmentManager = new ImpairmentManager(databaseService,xmlResourceService);
            var impairmentService = new ImpairmentService(archiveHelperFactory, new DatabaseRepositoryFactory(), impairmentManager, databaseService);
            
            return new ImpairmentReportGenerator(assetCategories, impairmentService, databaseService, messageService);
        }

        #endregion
    }
}

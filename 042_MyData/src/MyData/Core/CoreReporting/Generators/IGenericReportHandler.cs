/*
 * Describes one report type: its title and description, and which filters it supports among
 * archive, zone, start date, end date and hierarchy. It also gives optional default start and end
 * dates and further yes/no switches such as grouping, financial year and statement date
 * correction. A factory method builds the matching IAssetReportGenerator from the asset categories
 * and the application services passed in.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Reporting;
using MyData.Components.Services;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.SSAS_implementation.SSASSaveReport;
using MyData.Resource;
using Cysalix.Data.Database;
using DevExpress.XtraReports.UI;

namespace MyData.Core.CoreReporting.Generators
{
    public interface IGenericReportHandler
    {
        string Title { get; }

        string Description { get; }

        bool HasArchiveFiltering { get; }

        bool HasZoneFiltering { get; }

        bool HasStartDateFiltering { get; }

        bool HasEndDateFiltering { get; }

        bool HasHierarchyFiltering { get; }

        /// <summary>
        /// Nullable, so a handler can leave the default start date unset; DefaultEndDate works the
        /// same way.
        /// </summary>
        DateTime? DefaultStartDate { get; }

        DateTime? DefaultEndDate { get; }

        bool HasGrouping { get; }

        bool HasStatementDateCorrection { get; }

        bool HasFinancialYear { get; }

        bool IsDateFilterEnabled { get; }

        bool IsDateFilteredOnlyCFY { get; }

        bool HasAssetClasssGrouping { get; }

        bool IsReportValuationComponentDependent { get; }

        IAssetReportGenerator CreateGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories,
            IXmlResourceService xmlResourceService, IDatabaseService databaseService, IMessageService messageService,
            IVariableManagerService variableManagerService);
    }
}

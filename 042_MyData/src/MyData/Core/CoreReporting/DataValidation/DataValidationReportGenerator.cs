/*
 * Creates the data validation report engine for the categories in AssetCategories, passing on the
 * navigation and database services and the report metadata. The filter and parent form given to
 * CreateReportEngine are not used.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Reporting;
using MyData.Components.Services;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;

namespace MyData.Core.CoreReporting.DataValidation
{
    public class DataValidationReportGenerator : IAssetReportGenerator
    {
        private readonly IAssetNavigationService _navigationService;
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;

        public DataValidationReportGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, IAssetNavigationService navigationService, IDatabaseService databaseService, IMessageService messageService)
        {
            _navigationService = navigationService;
            _databaseService = databaseService;
            AssetCategories = assetCategories;
            _messageService = messageService;
        }

        /// <summary>
        /// Returns a new empty list on every call, whatever the owner window.
        /// </summary>
        public List<IAssetCategoryMetadata> ValidReportEngine(IWin32Window parentOwner)
        {
            return new List<IAssetCategoryMetadata>();
        }

        public ReportEngine CreateReportEngine(IReportMetaData reportMetaData, IReportFilter reportFilter, Form parentForm)
        {
            // AssetCategories is read at call time, so a value set after construction applies to
            // engines created later.
            ReportEngine engine = new DataValidationReportEngine(AssetCategories, reportMetaData, _navigationService, _databaseService);
            return engine;
        }

        public IEnumerable<IAssetCategoryMetadata> AssetCategories { get; set; }
    }
}

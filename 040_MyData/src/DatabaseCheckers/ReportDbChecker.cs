/*
 * Checks the report database, relying on the base class for the system tables from the
 * ReportDatabase XML documents and then checking the report-database patch set. Verify skips
 * everything and returns true when the preference IsSSASEnabled is false. The asset metadata is
 * used only by the base check that decides whether the system-table section runs.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Xml;
using Cysalix.Data.Database;
using MyData.Admin.AutoPatches;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Patch;
using MyData.Core.Preferences;
using MyData.Metadata;
using MyData.Resource;

namespace MyData.DatabaseCheckers
{
    internal class ReportDbChecker : DbChecker
    {
        /// <summary>
        /// Read on each Verify call to decide whether checking is cancelled.
        /// </summary>
        private readonly Preference _preferenceSystem;

        public ReportDbChecker(IXmlResourceService resourceService, IAssetIndexParser assetIndexParser,
                               IDatabaseService databaseService, Preference preferenceSystem) :
                                   base(resourceService, assetIndexParser, databaseService)
        {
            _preferenceSystem = preferenceSystem;
        }

        protected override IEnumerable<XmlDocument> dbXmlSystemPathList
        {
            get { return _resourceService.GetSystemDocuments(XmlType.ReportDatabase); }
        }

        protected override IEnumerable<IAssetCategoryMetadata> dataMetadataList
        {
            get { return _assetIndexParser.GenerateAssetDictionary().Values; }
        }

        /// <summary>
        /// Cancels when the base class cancels or when IsSSASEnabled is false.
        /// </summary>
        protected override bool cancelVerfiy()
        {
            return base.cancelVerfiy() || !_preferenceSystem.IsSSASEnabled;
        }

        protected override bool verifyCore(DbConnection connection)
        {
            var reportDbPatches = new RequiredReportDBPatches();
            // Runs the check under a fixed identifier string, distinct from the main database's.
            var reportDbPatchRunner = new PatchRunner(connection, reportDbPatches.Patches, "61673204-2520-48c4-9d03-5db2cd87d624");
            reportDbPatchRunner.Check();

            return true;
        }
    }
}

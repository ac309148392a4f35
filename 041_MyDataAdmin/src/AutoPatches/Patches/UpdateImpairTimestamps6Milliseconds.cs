using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Data.Common;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components.AssetImpair.Data;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Patch;
using MyData.Components.Services;

namespace MyData.Admin.AutoPatches.Patches
{
    // This patch should only need to be run once because it was going to run into a number of issues with whether or not we could apply a partial or whole patch...
    // and determining that it was applied... so it will only affect pre-existing (1.23 and prior) existing impairment assets...
    // There is no iteration through all categories because depending on the relationship between  impairment and category, it could miss some...
    // Currently customers are using 1.22 or 1.23 (various versions -  see: hotfix at start of version number) and we're releasing 2.0 in a week or so....
    // The new validation shouldn't cause any issues anyway for the future... so just happy to keep this light-weight.
    public class UpdateImpairTimestamps6Milliseconds : MyData.Components.Patch.Patch
    {
        /// <summary>
        /// One-off patch that moves archive timestamps of existing impairments onto the values the
        /// database's millisecond rounding produces, so that an exact match on the timestamp finds
        /// the archive row.
        /// </summary>
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IDatabaseService _databaseService;
        private readonly ICysalixDataTableHelperCreator _cysalixDataTableHelperCreator;

        public override Guid ID { get { return new Guid("8E7080C5-DB97-4F86-9573-79872A7A13AF"); } }

        public override string Description
        {
            get { return "Update the old archive 1 and 2 timestamps for  Impairment to align with 6 milliseconds"; }
        }

        public UpdateImpairTimestamps6Milliseconds(IAssetRegisterService assetRegisterService, IDatabaseService databaseService, ICysalixDataTableHelperCreator cysalixDataTableHelperCreator)
        {
            _assetRegisterService = assetRegisterService;
            _databaseService = databaseService;
            _cysalixDataTableHelperCreator = cysalixDataTableHelperCreator;
        }

        public override bool Execute(DbConnection connection)
        {
            var assetImpairmentDataSet = new AssetImpairmentDataSet();
            var cysalixDataTableHelper = new CysalixDataTableHelper(
                assetImpairmentDataSet.Impairments,
                _databaseService
                );
            // The filter "1 = 1" loads every impairment row using the connection given to the
            // patch.
            cysalixDataTableHelper.FillDataTable(new WherePackage("1 = 1"), connection);

            IEnumerable<IAssetCategoryMetadata> categories = BuildCategoryList(assetImpairmentDataSet);

            // With no impairments there is nothing to align, and that still counts as a successful
            // run.
            if (!categories.Any())
            {
                return true;
            }

            // FindRows searches the sort key of the view, so the rows must be ordered by
            // categoryIdentifierName for the lookup by category identifier to match.
            using (var asSorted = new DataView(assetImpairmentDataSet.Impairments, null, "categoryIdentifierName", DataViewRowState.CurrentRows))
            {
                foreach (var c in categories)
                {
                    var fmdv = asSorted.FindRows(c.Identifier);
                    foreach (DataRowView rowView in fmdv)
                    {
                        var assetUniqueID = rowView.Row.GetPropertyValue<int>("assetUniqueID");
                        var operationalTimestamp = rowView.Row.GetPropertyValue<DateTime>("_operationalTimestamp");

                        // A MinValue timestamp means no operational timestamp was recorded, so
                        // there is no archive to align.
                        if (operationalTimestamp == DateTime.MinValue)
                        {
                            continue;
                        }

                        UpdateArchive1(c, assetUniqueID, operationalTimestamp, connection);
                    }
                }
            }
            return true;
        }

        private IEnumerable<IAssetCategoryMetadata> BuildCategoryList(AssetImpairmentDataSet dataSet)
        {
            var cats = new List<string>();
            foreach (var row in dataSet.Impairments.Rows)
            {
                // Each distinct category name is kept only once, so each category's metadata is
                // looked up a single time.
                var getCategoryName = DataSetHelper.GetPropertyValue<string>((DataRow)row, "categoryIdentifierName");
                if (!cats.Contains(getCategoryName))
                {
                    cats.Add(getCategoryName);
                }
            }

            if (!cats.Any())
            {
                return new IAssetCategoryMetadata[0];
            }

            var categoryList = new List<IAssetCategoryMetadata>();

            cats.ForEach(c => categoryList.Add(_assetRegisterService.GetAssetCategoryByIdentifier(c)));
            return categoryList.ToArray();
        }

        private void UpdateArchive1(IAssetCategoryMetadata categoryMetadata, int uniqueId, DateTime operationalTimestamp, DbConnection connection)
        {

            // Before is the value that the database's rounding stores for this timestamp, and it
            // is used as the target for the archive row.
            var beforeAndAfterTimes = DatabaseService.SqlTimeStampMillisecondCalculator.GetBeforeAndAfterTimestamp(operationalTimestamp);
            var correctTimeStampTime = beforeAndAfterTimes.Before;

            var rowCollection = GetArchiveRowsByTimeStamp(categoryMetadata, uniqueId, correctTimeStampTime, connection);
            // If a row already exists at the rounded timestamp, this asset is already aligned and
            // nothing is written. That makes running the patch again harmless for these rows.
            if (rowCollection.Count == 0)
            {
                //check for dirty (and an assumption it is true.... as 9ms +/- gives a pretty broad category to hit as a change)...
                var archiveHelper = new ArchiveHelper(categoryMetadata, _databaseService);
                using (var dataTable = archiveHelper.GetArchives(uniqueId, connection))
                {
                    // Candidates are archive rows within 9 ms either side, excluding an exact
                    // match. The earliest of these is taken as the archive written together with
                    // the impairment.
                    // (a plain view of the table: LINQ's AsDataView is not there under Mono)
                    using (var lastArchives = new DataView(dataTable, string.Format(CultureInfo.InvariantCulture,
                                "_Timestamp >= #{0:o}# AND _Timestamp <= #{1:o}# AND _Timestamp <> #{2:o}#",
                                operationalTimestamp.AddMilliseconds(-9), operationalTimestamp.AddMilliseconds(9), operationalTimestamp),
                                "_Timestamp", DataViewRowState.CurrentRows))
                    {
                        // This indexes the first candidate; if no archive falls within the window
                        // there is nothing to align for this asset.
                        if (lastArchives.Count == 0)
                        {
                            return;
                        }
                        DataRowView registerDataRow = (DataRowView)lastArchives[0];
                        registerDataRow["_Timestamp"] = correctTimeStampTime;

                        using (var helper = _cysalixDataTableHelperCreator.CreateDataTableHelper(
                            dataTable,
                            ArchiveHelper.archiveColumnChooser,
                            _databaseService))
                        {
                            // Only the one edited row is modified, so only that row's _Timestamp
                            // is written back through archiveColumnChooser.
                            helper.UpdateDataTable(connection, false);
                        }
                    }
                }
            }
        }

        private DataRowCollection GetArchiveRowsByTimeStamp(IAssetCategoryMetadata categoryMetadata, int uniqueId, DateTime timestamp, DbConnection connection)
        {
            var archiveHelper = new ArchiveHelper(categoryMetadata, _databaseService);

            // Both values go in as parameters, so the timestamp is compared at the database's own
            // precision rather than as formatted text.
            string sqlString = string.Format("[{0}] = @p1 and [{1}]=@p2", "uniqueID", "_Timestamp");

            var namedParams = new Dictionary<string, object>
            {
                {"@p1",uniqueId},
                {"@p2",timestamp }
            };
            var dataTable = archiveHelper.getArchive(new WherePackage(sqlString, namedParams), connection);
            return dataTable?.Rows;
        }
    }
}

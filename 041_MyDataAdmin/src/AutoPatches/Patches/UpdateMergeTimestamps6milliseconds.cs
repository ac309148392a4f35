/*
 * Finds association-type 2 SubAssets rows dated after the TimeStamp of a fixed ExecutedPatch
 * record and groups them by parent category. For each parent asset, it checks the category's
 * archive for a row at the Before value that GetBeforeAndAfterTimestamp derives from the
 * association time. If none is there, the earliest archive row in the 9 ms window ending at the
 * association time gets that value as its _Timestamp. Execute drives the loop, BuildCategoryList
 * resolves category names to metadata, and UpdateArchive1 with GetArchiveRowsByTimeStamp does the
 * per-asset check and write. Every query and update runs on the connection passed to Execute.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using MyData.Components;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Patch;
using MyData.Components.Services;
using Cysalix.Data.Database;
using MyData.Components.Security;
using DevExpress.Xpo;
using Cysalix.Common.Util;

namespace MyData.Admin.AutoPatches.Patches
{
    public class UpdateMergeTimestamps6milliseconds : MyData.Components.Patch.Patch
    {
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IDatabaseService _databaseService;
        private readonly ICysalixDataTableHelperCreator _cysalixDataTableHelperCreator;

        public override Guid ID
        {
            get
            {
                return Guid.Parse("55A0AC76-06AA-4DAB-96BD-3E01DD30ADCB");
            }
        }

        public override string Description
        {
            get { return "Update the old archive 1 and 2 timestamps for Merge to align with 6 milliseconds"; }
        }

        public UpdateMergeTimestamps6milliseconds(IAssetRegisterService assetRegisterService, IDatabaseService databaseService, ICysalixDataTableHelperCreator cysalixDataTableHelperCreator)
        {
            _assetRegisterService = assetRegisterService;
            _databaseService = databaseService;
            _cysalixDataTableHelperCreator = cysalixDataTableHelperCreator;
        }

        public override bool  Execute(DbConnection connection)
        {
 	         // The ExecutedPatch with this key must exist, because its TimeStamp is the lower
 	         // bound for the SubAssets rows read below.
 	         UnitOfWork uow = new UnitOfWork();
             ExecutedPatch pa = uow.GetObjectByKey<ExecutedPatch>(Guid.Parse("5DB54FAE-E670-4A2F-98E9-12A1BC130EA9"));
                 
            AssetAssociationDataSet dataSet = new AssetAssociationDataSet();
            CysalixDataTableHelper helper = new CysalixDataTableHelper(dataSet.SubAssets, _databaseService);
            // The filter keeps only type 2 associations made strictly after that timestamp, so
            // rows dated exactly at it are excluded.
            string whereStatement = string.Format(" [type] = @associationType and [associationDate] > @engineOnlyTimeStamp");
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("@associationType", 2);
            parameters.Add("@engineOnlyTimeStamp", pa.TimeStamp);
            WherePackage wherePackage = new WherePackage(whereStatement, parameters);

            // Loads the matching rows into dataSet.SubAssets, which both BuildCategoryList and the
            // view below read.
            helper.FillDataTable(wherePackage, connection);

            var categoryList = BuildCategoryList(dataSet);
            // No categories means no rows were loaded, so the patch reports success without
            // touching any archive.
            if (!categoryList.Any())
                return true;

            // Sorting the view by parentName lets FindRows look up rows by that column. A row is
            // found only when a category's Identifier equals the parentName it was resolved from.
            using (var dataView = new DataView(dataSet.SubAssets, null, "parentName", DataViewRowState.CurrentRows))
            {
                foreach (var category in categoryList)
                { 
                    var items = dataView.FindRows(category.Identifier);
                    foreach (var item in items)
                    {
                        var parentUniqueId = DataSetHelper.GetPropertyValue<int>(((DataRowView)item).Row, "parentUniqueID");
                        var associationTimestamp = DataSetHelper.GetPropertyValue<DateTime>(((DataRowView)item).Row, "associationDate");
                        // Rows whose associationDate reads as DateTime.MinValue have no usable
                        // time to align with, so they are skipped.
                        if (associationTimestamp != DateTime.MinValue)
                        { UpdateArchive1(category, parentUniqueId, associationTimestamp, connection);}

                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Moves at most one archive row for the asset, and only when no row already sits at the
        /// target timestamp.
        /// </summary>
        private void UpdateArchive1(IAssetCategoryMetadata categoryMetadata, int uniqueId, DateTime associationTimestamp, DbConnection connection)
        {
            try
            {
                var timestamp = Cysalix.Data.Database.DatabaseService.SqlTimeStampMillisecondCalculator.GetBeforeAndAfterTimestamp(associationTimestamp);
                var newTimeStamp = timestamp.Before;
                var dataRows = GetArchiveRowsByTimeStamp(categoryMetadata, uniqueId, newTimeStamp, connection);
                // An existing row at the Before timestamp means this asset is already aligned.
                // Skipping it keeps a second run from moving another row.
                if (dataRows.Count == 0)
                {
                    ArchiveHelper archiveHelper = new ArchiveHelper(categoryMetadata, _databaseService);

                    using (DataTable archivedataTable = archiveHelper.GetArchives(uniqueId, connection))
                    {
                        // Candidates fall in the 9 ms window ending just before the association
                        // time. For example, with an association at 12:00:00.010, rows from
                        // 12:00:00.001 up to but not including .010 qualify, and the earliest of
                        // them is moved.
                        // (a plain view of the table: LINQ's AsDataView is not there under Mono)
                        using (DataView dataView = new DataView(archivedataTable, string.Format(CultureInfo.InvariantCulture, "_Timestamp >= #{0:o}# AND _Timestamp < #{1:o}#",
                            associationTimestamp.AddMilliseconds(-9), associationTimestamp), "_Timestamp", DataViewRowState.CurrentRows))
                        {
                            // An empty window has no row to move, so nothing is written.
                            if (dataView.Count == 0)
                                return;
                            // The view is sorted by _Timestamp, so index 0 is the earliest row in
                            // the window.
                            DataRowView existingRow = dataView[0];
                            // Setting the value through the view changes the underlying row in
                            // archivedataTable, marking it modified for the save below.
                            existingRow["_Timestamp"] = newTimeStamp;
                            // The helper is built over the whole archive table with
                            // ArchiveHelper.archiveColumnChooser, so the one edited row is written
                            // back.
                            using (ICysalixDataTableHelper dataTableHelper = _cysalixDataTableHelperCreator.CreateDataTableHelper(archivedataTable, ArchiveHelper.archiveColumnChooser, _databaseService))
                            {
                                dataTableHelper.UpdateDataTable(connection, false);
                            }
                        }
                    }
                }
                        
            }
            catch (Exception ex)
            {
               // Any failure leaves Execute, so assets later in the loop are not processed.
               throw ex;
            }
        }

        /// <summary>
        /// Looks up archive rows that match both uniqueID and _Timestamp exactly, passed as
        /// parameters. It returns the rows, or null when getArchive returns null.
        /// </summary>
        private DataRowCollection GetArchiveRowsByTimeStamp(IAssetCategoryMetadata categoryMetadata, int uniqueId, DateTime timestamp, DbConnection connection)
        {
            ArchiveHelper archiveHelper = new ArchiveHelper(categoryMetadata, _databaseService);
            var wherestatement = string.Format("[{0}] = @p1 and [{1}]=@p2", "uniqueID", "_Timestamp");
            var para = new Dictionary<string, object>() { {"@p1",uniqueId}, {"@p2",  timestamp} };
            var res = archiveHelper.getArchive(new WherePackage(wherestatement, para), connection);
            if (res != null)
                return res.Rows;
            return null;
        }

        /// <summary>
        /// Collects distinct parentName values in first-seen order and resolves each through the
        /// asset register service. For example, rows named A, B, A give two lookups, A then B, and
        /// no rows give an empty array.
        /// </summary>
        private IEnumerable<IAssetCategoryMetadata> BuildCategoryList(AssetAssociationDataSet dataSet)
        {
            var categoryNameList = new List<string>();
            foreach (DataRow row in dataSet.SubAssets.Rows)
            {
                var categoryName = DataSetHelper.GetPropertyValue<string>(row, "parentName");
                if (!categoryNameList.Contains(categoryName))
                    categoryNameList.Add(categoryName);
            }

            if (!categoryNameList.Any())
                return new IAssetCategoryMetadata[0];

            var categoryList = new List<IAssetCategoryMetadata>();

            categoryNameList.ForEach(c => categoryList.Add(_assetRegisterService.GetAssetCategoryByIdentifier(c)));

            return categoryList.ToArray();
        }
    }

   

}

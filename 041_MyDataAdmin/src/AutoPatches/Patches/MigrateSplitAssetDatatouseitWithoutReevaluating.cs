/*
 * Migrates split/merge asset associations made since the start of the current financial year so
 * that child assets carry their parent's acquisition and valuation dates and get archive rows
 * scaled from the parent's, without the child being revalued. Execute first sets up the shared
 * ValuationPeriodManager and FinancialYearHelper singletons, because the date checks and the
 * association query read them. It then walks each association row in turn: it aligns the child's
 * current row, then the child's existing archive rows, and finally adds or updates child archive
 * rows for the parent's archive timestamps. Every step writes its DataTable back through the same
 * connection before the next step reads the archives again.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Patch;
using MyData.Components.ValuationPeriod;
using MyData.Components.Services;
using MyData.Data;
using MyData.Metadata;
using AssetRegister =  MyData.Components.AssetRegister;
using log4net;

namespace MyData.Admin.AutoPatches.Patches
{
    public class MigrateSplitAssetDatatouseitWithoutReevaluating : SqlPatch
    {
        /// <summary>
        /// Injected services shared by every step; the table-helper creator builds the helpers that
        /// write changed DataTables back to the database.
        /// </summary>
        private readonly IDatabaseService _databaseService;
        private readonly ICysalixDataTableHelperCreator _cysalixDataTableHelperCreator;
        private readonly IAssetRegisterService _assetRegisterService;


        /// <summary>
        /// A new Guid is built from the same constant string on every call, so each read returns an
        /// equal value.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("207F07C2-966A-4733-9841-2BDCF5316EC0"); }
        }

        public override string Description
        {
            get { return "Migrate split asset data to use it without re-evaluating."; }
        }

        /// <summary>
        /// Uses the library's default table-helper creator; the three-argument constructor lets
        /// another creator be passed in.
        /// </summary>
        public MigrateSplitAssetDatatouseitWithoutReevaluating(IAssetRegisterService assetRegisterService, IDatabaseService databaseService) : this(assetRegisterService, databaseService, CysalixDataTableHelper.DefaultCreator.Instance)
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="databaseService">database service to use</param>
        /// <param name="cysalixDataTableHelperCreator">helper used to create insert and update queries</param>
        public MigrateSplitAssetDatatouseitWithoutReevaluating(IAssetRegisterService assetRegisterService, IDatabaseService databaseService, ICysalixDataTableHelperCreator cysalixDataTableHelperCreator)
        {
            _databaseService = databaseService;
            _cysalixDataTableHelperCreator = cysalixDataTableHelperCreator;
            _assetRegisterService = assetRegisterService;

        }

        /// <summary>
        /// override execute to make changes.
        /// </summary>
        public override bool Execute(DbConnection connection)
        {
            try
            {
                // Replaces the global ValuationPeriodManager before anything else runs, so later
                // code in this run reads periods built from this patch's database service and
                // connection.
                ValuationPeriodManager.Instance = new ValuationPeriodManager(_databaseService);
                ValuationPeriodManager.Instance.Initialise(_assetRegisterService, connection);

                // A MinValue start date means the existing FinancialYearHelper has no financial
                // year loaded, so a new one is built; GetSplitMergeAssets and IsNeedArchiveRow
                // both depend on it.
                if (FinancialYearHelper.Instance.CurrentStartDate == DateTime.MinValue)
                {
                    FinancialYearHelper.Instance = new FinancialYearHelper(_databaseService);
                }

                foreach (DataRow dataRow in GetSplitMergeAssets(connection).Rows)
                {
                    // Associations without a child id have nothing to migrate and are skipped.
                    if (dataRow["childUniqueID"] == DBNull.Value || dataRow["childUniqueID"] == null) continue;

                    var childId = Convert.ToInt32(dataRow["childUniqueID"]);
                    var parentId = Convert.ToInt32(dataRow["parentUniqueID"]);
                    // Categories are found from the stored child and parent names; the two lookups
                    // must give the same metadata, because one category's valuation outputs drive
                    // the changes to both rows.
                    var childAssetCategoryMetadata = _assetRegisterService.GetAssetCategoryByIdentifier(dataRow["childName"].ToString());
                    var parentAssetCategoryMetadata = _assetRegisterService.GetAssetCategoryByIdentifier(dataRow["parentName"].ToString());
                    var associationTimeStamp = dataRow.GetPropertyValue<DateTime>("associationDate");
                    // The exception is caught below, so a single mismatch stops the whole run and
                    // Execute returns false; nothing in this method undoes updates already written
                    // for earlier associations.
                    if (childAssetCategoryMetadata != parentAssetCategoryMetadata)
                        throw new Exception("Parent asset category does not match with child asset category.");

                    // A child or parent with no current row is logged and skipped, and the rest of
                    // the associations are still processed.
                    var currentChildAssetData = GetCurrentAssetData(childAssetCategoryMetadata, childId);
                    if (currentChildAssetData.Rows.Count == 0)
                    {
                        Logger.Error(" Child ID : " + childId + " doesn't have a valid Asset Row in Category : " + childAssetCategoryMetadata.Identifier);
                        continue;
                    }
                    var currentChildRow = currentChildAssetData.Rows[0];
                    var currentParentAssetData = GetCurrentAssetData(parentAssetCategoryMetadata, parentId);
                    if (currentParentAssetData.Rows.Count == 0)
                    {
                        Logger.Error(" Parent ID : " + parentId + " doesn't have a valid Asset Row in Category : " + parentAssetCategoryMetadata.Identifier);
                        continue;
                    }
                    var currentParentRow = currentParentAssetData.Rows[0];
                    var parentArchiveDataTable = GetArchiveData(parentAssetCategoryMetadata, parentId);

                    // Only the date part of the association time is passed on, because it is
                    // compared with stored acquisition dates.
                    UpdateCurrentRow(childAssetCategoryMetadata, currentChildRow, currentParentRow, associationTimeStamp.Date, connection);
                    UpdateArchiveRow(childAssetCategoryMetadata, childId, parentArchiveDataTable.Rows, associationTimeStamp.Date, connection);
                    // The child's archive is read only after UpdateArchiveRow has written its
                    // changes, so CreateChildArchiveRow copies from the updated rows.
                    var childArchiveDataTable = GetArchiveData(parentAssetCategoryMetadata, childId);

                    foreach (DataRow currentParentArchiveRow in parentArchiveDataTable.Rows)
                        CreateChildArchiveRow(childAssetCategoryMetadata, currentChildRow, currentParentArchiveRow, childArchiveDataTable, associationTimeStamp, currentParentRow, connection);

                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("Unable to execute the patch", ex);
                return false;
            }


        }

        /// <summary>
        /// For each valuation output whose child acquisition date equals the association day, this
        /// gives the child the parent's acquisition date. If the child's valuation date also
        /// equalled that day, the child takes the parent's valuation date too. The financial period
        /// start is reset as well, then the whole table is written back.
        /// </summary>
        private void UpdateCurrentRow(IAssetCategoryMetadata assetCategoryMetadata, DataRow currentChildRow, DataRow currentParentRow, DateTime parentDisposedDate, DbConnection connection)
        {
            // Without both rows there is nothing to copy from or into.
            if (currentChildRow == null || currentParentRow == null) return;

            foreach (var valuationComponent in assetCategoryMetadata.ValuationOutputs)
            {
                var childAcqusitionDate = currentChildRow.GetPropertyValue<DateTime>(valuationComponent.AcqusitionDate);
                var childValuationDate = currentChildRow.GetPropertyValue<DateTime>(valuationComponent.ValuationDate);
               
                if (childAcqusitionDate == parentDisposedDate)
                {
                    // The check uses the child's acquisition date as read above, before the next
                    // lines overwrite it, so both dates are compared in their old state.
                    if (childAcqusitionDate == childValuationDate)
                        currentChildRow[valuationComponent.ValuationDate] = currentParentRow[valuationComponent.ValuationDate];
                    currentChildRow["financialPeriodStartDate"] = FinancialYearHelper.Instance.CurrentStartDate;
                    currentChildRow[valuationComponent.AcqusitionDate] = currentParentRow[valuationComponent.AcqusitionDate];
                }
             
            }

            var dataTable = currentChildRow.Table;
            // IsPersistantColumn limits the update to the columns that are stored.
            using (var cysalixDataTableHelper = _cysalixDataTableHelperCreator.CreateDataTableHelper(dataTable, DataMetadata.IsPersistantColumn, _databaseService))
                cysalixDataTableHelper.UpdateDataTable(connection);
        }

        /// <summary>
        /// Picks one parent archive row as the source: the first whose acquisition dates are not
        /// all MinValue, or else the first row. It then copies that row's dates into each child
        /// archive row whose acquisition date equals the association day.
        /// </summary>
        private void UpdateArchiveRow(IAssetCategoryMetadata assetCategoryMetadata, int childId, DataRowCollection parentArchiveRows, DateTime parentDisposedDate, DbConnection connection)
        {
            var archiveHelper = new ArchiveHelper(assetCategoryMetadata, _databaseService);
            var childArchiveDataTable = archiveHelper.GetArchives(childId, connection);
            var childArchives = childArchiveDataTable.Rows;
            DataRow parentArchiveRow = parentArchiveRows.Count > 0 ? parentArchiveRows[0] : null;
            var parentArchiveForAnyValDateFound = false;
            foreach (DataRow currentParentArchiveRow in parentArchiveRows)
            {
                if(assetCategoryMetadata.ValuationOutputs.Select(valuationComponent => currentParentArchiveRow.GetPropertyValue<DateTime>(valuationComponent.AcqusitionDate)).Any(parentAcqusitionDate => parentAcqusitionDate != DateTime.MinValue))
                {
                    parentArchiveRow = currentParentArchiveRow;
                    parentArchiveForAnyValDateFound = true;
                    break;
                }

              
            }


            // Nothing is done when the child has no archive rows or the parent has no archive
            // rows.
            if (childArchives.Count <= 0 || parentArchiveRow == null) return;

            foreach (DataRow childRow in childArchives)
            {
                foreach (var valuationComponent in assetCategoryMetadata.ValuationOutputs)
                {
                    var childAcqusitionDate = childRow.GetPropertyValue<DateTime>(valuationComponent.AcqusitionDate);
                    var childValuationDate = childRow.GetPropertyValue<DateTime>(valuationComponent.ValuationDate);
                    var parentAcqusitionDate = parentArchiveRow.GetPropertyValue<DateTime>(valuationComponent.AcqusitionDate);
                    // The valuation date is copied only when the child was valued on its
                    // acquisition day, which was also the association day.
                    if (childAcqusitionDate == childValuationDate)
                    {
                        if (childAcqusitionDate == parentDisposedDate)
                            childRow[valuationComponent.ValuationDate] = parentArchiveRow[valuationComponent.ValuationDate];
                    }

                    // A MinValue parent acquisition date means none is set, so the child keeps its
                    // own rather than taking an empty one.
                    if (parentAcqusitionDate != DateTime.MinValue)
                    {
                        if (childAcqusitionDate == parentDisposedDate)
                            childRow[valuationComponent.AcqusitionDate] = parentArchiveRow[valuationComponent.AcqusitionDate];
                    }

                }

            }

            // archiveColumnChooser picks which archive columns the helper writes back.
            using (var cysalixDataTableHelper = _cysalixDataTableHelperCreator.CreateDataTableHelper(childArchiveDataTable, ArchiveHelper.archiveColumnChooser, _databaseService))
                cysalixDataTableHelper.UpdateDataTable(connection);
        }

        /// <summary>
        /// Decides whether a parent archive row needs a matching child row. Inside the current
        /// financial year it does only if the parent has a valuation date set. For an earlier
        /// timestamp it does only if that timestamp is the previous year's pre- or
        /// post-revaluation-adjustment stamp; any other earlier timestamp gets no child row.
        /// </summary>
        private static bool IsNeedArchiveRow(DateTime parentTimestamp, DateTime parentValDate)
        {
            if (FinancialYearHelper.Instance.GetFinancialYear(parentTimestamp) ==
                FinancialYearHelper.Instance.CurrentFinancialYear)
                return parentValDate != DateTime.MinValue;

            if (parentTimestamp != FinancialYearHelper.Instance.GetPreRevalAdjTimeStamp(FinancialYearHelper.Instance.CurrentFinancialYear - 1) && parentTimestamp != FinancialYearHelper.Instance.GetPostRevalAdjTimeStamp(FinancialYearHelper.Instance.CurrentFinancialYear - 1)) return false;

            return true;
        }

        /// <summary>
        /// For one parent archive row, this finds the child's archive row stamped at the
        /// association time and uses it as a template. It then updates, or adds, a child archive
        /// row at the parent row's timestamp, with unit-based values scaled by the child's share of
        /// the parent's units.
        /// </summary>
        private void CreateChildArchiveRow(IAssetCategoryMetadata assetCategoryMetadata, DataRow currentChildRow, DataRow parentArchiveRow, DataTable childArchives, DateTime associationTimeStamp, DataRow parentAssetRow, DbConnection connection)
        {
            var childId = currentChildRow.GetPropertyValue<int>("uniqueID");
            var archiveHelper = new ArchiveHelper(assetCategoryMetadata, _databaseService);
            // The child's archive is loaded again here, apart from the childArchives table passed
            // in; matches are added to and saved from this fresh table.
            var childArchiveDataTable = archiveHelper.GetArchives(childId, connection);
            var isChildTableModified = false;

            foreach (AssetRegister.ValuationComponentDescriptor valuationComponent in assetCategoryMetadata.ValuationOutputs)
            {
                var parentValDate = parentArchiveRow.GetPropertyValue<DateTime>(valuationComponent.ValuationDate);
                var parentAcqDate = parentArchiveRow.GetPropertyValue<DateTime>(valuationComponent.AcqusitionDate);
                var parentTimestamp = parentArchiveRow.GetPropertyValue<DateTime>("_TimeStamp");

                // The parent timestamp is the same on every pass, but the valuation date differs
                // per output, so the need check is made for each output.
                if (!IsNeedArchiveRow(parentTimestamp, parentValDate)) continue;

                // The template must match the full association timestamp, time included, not just
                // its date.
                var parentChildArchiveRows =
                    childArchives.AsEnumerable().OrderByDescending(row => row.Field<DateTime>("_TimeStamp")).Where(
                        row => (row.Field<int>("uniqueID") == childId && row.Field<DateTime>("_TimeStamp") == associationTimeStamp));

                var matchingParentChildRow = parentChildArchiveRows.FirstOrDefault();
                // With no archive row at the association time there is nothing to copy from, so
                // this output is skipped.
                if (matchingParentChildRow == null) continue;

                var updateChildArchiveRows =
                           childArchiveDataTable.AsEnumerable().Where(
                               row => (row.Field<int>("uniqueID") == childId && row.Field<DateTime>("_TimeStamp") == parentTimestamp));

                var hasNoArchiveRow = false;
                DataRow updateChildArchiveRow;
                // A new row starts as a copy of the template. If the parent's acquisition and
                // valuation dates differ it takes both of them, is evaluated to the parent's
                // valuation date, and keeps the child's identity fields. Once added, a later
                // output's pass finds it and updates it, so no duplicate is made.
                if (!updateChildArchiveRows.Any())
                {
                    hasNoArchiveRow = true;
                    updateChildArchiveRow = childArchiveDataTable.NewRow();
                    updateChildArchiveRow.ItemArray = matchingParentChildRow.ItemArray;
                    if (parentValDate != parentAcqDate)
                    {
                        updateChildArchiveRow[valuationComponent.AcqusitionDate] = parentAcqDate;
                        updateChildArchiveRow[valuationComponent.ValuationDate] = parentValDate;
                    }
                    AssetRegister.AssetDataRowHelper.EvaluateTo(updateChildArchiveRow, assetCategoryMetadata, parentValDate, connection);
                    updateChildArchiveRow["uniqueID"] = currentChildRow["uniqueID"];
                    updateChildArchiveRow["assetID"] = currentChildRow["assetID"];
                    updateChildArchiveRow["assetName"] = currentChildRow["assetName"];
                }
                else
                    updateChildArchiveRow = updateChildArchiveRows.FirstOrDefault();

                foreach (AssetRegister.ValuationComponentDescriptor valuationComponentDescriptor in assetCategoryMetadata.ValuationOutputs)
                {
                    // Ratio is the child's units as a percent of the parent's current units; for
                    // example 50 of 200 gives 25, so a parent archive WDV of 1000 becomes 250 for
                    // the child. If either unit count is zero or below, the ratio stays 0 and
                    // every scaled value below becomes 0.
                    var ratio = 0d;
                    if (parentArchiveRow.Table.Columns.Contains(valuationComponentDescriptor.Unit))
                    {
                        // The total comes from the parent's current row, while the values being
                        // scaled come from its archive row; the column check is made only on the
                        // archive table.
                        var totalUnit = parentAssetRow.GetPropertyValue<double>(valuationComponentDescriptor.Unit);
                        var dataSetUnit = currentChildRow.GetPropertyValue<double>(valuationComponentDescriptor.Unit);
                        if (totalUnit > 0 && dataSetUnit > 0) ratio = dataSetUnit / totalUnit * 100;
                        updateChildArchiveRow[valuationComponentDescriptor.Unit] = dataSetUnit;
                    }

                    // The daily depreciation, WDV, RV and residual value each follow the same
                    // rule: the parent's archived value times the ratio, or 0 when either is not
                    // positive.
                    if (parentArchiveRow.Table.Columns.Contains(valuationComponentDescriptor.DailyDepreciation))
                    {
                        var total = parentArchiveRow.GetPropertyValue<double>(valuationComponentDescriptor.DailyDepreciation);
                        updateChildArchiveRow[valuationComponentDescriptor.DailyDepreciation] =
                                                  (ratio > 0 && total > 0) ? (total * ratio / 100) : 0;
                    }

                    if (parentArchiveRow.Table.Columns.Contains(valuationComponentDescriptor.WDV))
                    {
                        var total = parentArchiveRow.GetPropertyValue<double>(valuationComponentDescriptor.WDV);
                        updateChildArchiveRow[valuationComponentDescriptor.WDV] =
                                                  (ratio > 0 && total > 0) ? (total * ratio / 100) : 0;
                    }

                    if (parentArchiveRow.Table.Columns.Contains(valuationComponentDescriptor.RV))
                    {
                        var total = parentArchiveRow.GetPropertyValue<double>(valuationComponentDescriptor.RV);
                        updateChildArchiveRow[valuationComponentDescriptor.RV] =
                                                  (ratio > 0 && total > 0) ? (total * ratio / 100) : 0;
                    }

                    if (parentArchiveRow.Table.Columns.Contains(valuationComponentDescriptor.ResidualValue))
                    {
                        var total = parentArchiveRow.GetPropertyValue<double>(valuationComponentDescriptor.ResidualValue);
                        updateChildArchiveRow[valuationComponentDescriptor.ResidualValue] =
                                                  (ratio > 0 && total > 0) ? (total * ratio / 100) : 0;
                    }
                }
                // The child row takes the parent's timestamp so that it sits in the same archive
                // period as the parent row.
                updateChildArchiveRow["_TimeStamp"] = parentArchiveRow["_TimeStamp"];
                if(hasNoArchiveRow) childArchiveDataTable.Rows.Add(updateChildArchiveRow);
                
                isChildTableModified = true;
            }


            // The table is written only if at least one output produced or changed a row.
            if (!isChildTableModified) return;
            using (var archiveDataTableHelper = _cysalixDataTableHelperCreator.CreateDataTableHelper(childArchiveDataTable, ArchiveHelper.archiveColumnChooser, _databaseService))
                archiveDataTableHelper.UpdateDataTable(connection);
        }
        /// <summary>
        /// Reads every archive row of the given category for one uniqueID, passing the id as a
        /// query parameter rather than putting it into the SQL text.
        /// </summary>
        private DataTable GetArchiveData(IAssetCategoryMetadata assetCategoryMetadata, int uniqueId)
        {
            var archiveHelper = new ArchiveHelper(assetCategoryMetadata, _databaseService);
            var wherePart = String.Format("[{0}] = @p1 ", "uniqueID");
            var parameters = new System.Collections.Generic.Dictionary<string, object>
                                 {
                                     { "@p1", uniqueId }
                                 };
            var wherePackage = new WherePackage(wherePart, parameters);
            var parentArchive = archiveHelper.getArchive(wherePackage, null);
            return parentArchive;
        }
        /// <summary>
        /// Loads sub-asset associations whose associationDate is on or after the current financial
        /// year's start, truncated to midnight. Older associations are left untouched.
        /// </summary>
        private DataTable GetSplitMergeAssets(System.Data.Common.DbConnection connection)
        {
            var splitAssociatedAssetsDataSet = new AssetAssociationDataSet();
            var subAssetsTableHelper = new CysalixDataTableHelper(splitAssociatedAssetsDataSet.SubAssets, _databaseService);
            var startValDateMonth = FinancialYearHelper.Instance.CurrentStartDate;
            var valDate = new DateTime(startValDateMonth.Year, startValDateMonth.Month, startValDateMonth.Day, 0, 0, 0, 0);

            var wherePart = String.Format("[{0}] >= @p1 ", "associationDate");
            var parameters = new System.Collections.Generic.Dictionary<string, object>
                                 {
                                     { "@p1", valDate }
                                 };
            subAssetsTableHelper.FillDataTable(new WherePackage(wherePart, parameters), connection);
            // The view's Table property gives back the filled SubAssets table itself, which is
            // what is returned.
            var splitMergeView = new DataView(splitAssociatedAssetsDataSet.SubAssets, null, "parentName", DataViewRowState.CurrentRows);
            return splitMergeView.Table;
        }
        /// <summary>
        /// Reads the current asset rows with the given uniqueID from the category's main table;
        /// Execute uses the first row and treats an empty result as a missing asset.
        /// </summary>
        private DataTable GetCurrentAssetData(IAssetCategoryMetadata assetCategory, int uniqueId)
        {
            var repository = new DatabaseRepository(assetCategory.DataMetadata, _databaseService);
            var wherePart = String.Format("[{0}] = @p1 ", "uniqueID");
            var parameters = new System.Collections.Generic.Dictionary<string, object>
                                 {
                                     { "@p1", uniqueId }
                                 };
            var wherePackage = new WherePackage(wherePart, parameters);
            return repository.GetRows(wherePackage);
        }
        /// <summary>
        /// Shared logger for the skipped-asset errors and the failure that ends the run.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MigrateSplitAssetDatatouseitWithoutReevaluating));
    }
}

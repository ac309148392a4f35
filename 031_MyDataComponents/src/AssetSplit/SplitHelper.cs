/*
 * Splits one asset into successor assets inside a single transaction. It validates the category,
 * id, split entries and split date, copies the original row once per split entry with its own
 * asset ID and dimensions, and saves the copies. It then writes opening-balance values into the
 * archive, refreshes the valuation-period cache, associates the assets under one timestamp,
 * updates audit comments, copies taxation records, disposes the original and archives the
 * successors. CreateNewAssets must run first, because SetAssetUniqueId and the archive update read
 * the uniqueID values in the table it returns. When the asset ID master flag is set, a second
 * transaction afterwards aligns archived asset IDs with the live rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Transactions;
using Cysalix.Common.Util;
using Cysalix.Controls.AuditControl;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Data;

namespace MyData.Components.AssetSplit
{
    /// <summary>
    /// Helper to split an asset in it's (successor) assets.
    /// </summary>
    public class SplitHelper : IDBFactory, ISplitHelper
    {
        #region Constructors

        /// <summary>
        /// Each dependency is rejected with a plain ArgumentException, so a caller catching only
        /// ArgumentNullException will not see these. The split utility is built here from the
        /// metadata and database service passed in at this point.
        /// </summary>
        public SplitHelper(IAssetCategoryMetadata metaData, IDatabaseService databaseService,
                           IArchiveHelper archiveHelper,
                           IValuationPeriodCacheHandler valuationPeriodCacheHandler)
        {
            if (metaData == null)
            {
                throw new ArgumentException(MetadataNullMessage, "metaData");
            }
            if (databaseService == null)
            {
                throw new ArgumentException(DatabaseServiceNullMessage, "databaseService");
            }
            if (archiveHelper == null)
            {
                throw new ArgumentException(ArchiveHelperNullMessage, "archiveHelper");
            }
            if (valuationPeriodCacheHandler == null)
            {
                throw new ArgumentException(ValuationPeriodCacheHandlerNullMessage, "valuationPeriodCacheHandler");
            }

            _databaseService = databaseService;
            _metadata = metaData;
            _archiveHelper = archiveHelper;
            _valuationPeriodCacheHandler = valuationPeriodCacheHandler;
            // The utility keeps the service instance passed here, so a later assignment to
            // DatabaseService does not reach it.
            _splitUtility = new SplitUtility(_metadata, _databaseService);
        }

        #endregion

        #region IDBFactory members

        /// <summary>
        /// Replacing the service changes the transactions, connections and table helpers this class
        /// opens, but not the instance already held by the split utility.
        /// </summary>
        public IDatabaseService DatabaseService
        {
            get { return _databaseService; }
            set { _databaseService = value; }
        }

        #endregion

        #region ISplitHelper members

        public int[] Split(string username, int uniqueId, DateTime splitDate, IEnumerable<AssetSplitInfo> assetSplitInfos, IAuditViewModel auditViewModel, bool allowZeroSplitPercentage, bool isMyDataAssetIDMaster, bool isUserDefinedMasterPlugin)
        {
            // DateTime.Now becomes the association timestamp, so every association and archive
            // written by this call shares one local time value.
            return Split(username, uniqueId, splitDate, DateTime.Now, assetSplitInfos, auditViewModel, allowZeroSplitPercentage, isMyDataAssetIDMaster, isUserDefinedMasterPlugin);
        }

        #endregion

        #region Private Methods

        #region Core(Big) methods:

        /// <summary>
        /// Split asset on given split date and split info
        /// In Asset register this will just create successor assets and dispose
        /// the given asset. No  Optimization or Plugin calculations etc considered in this method. 
        /// It just create the new assets and insert in DB
        /// </summary>
        /// <param name="username">User who is doing the split </param>
        /// <param name="uniqueId">Asset to split</param>
        /// <param name="splitDate">split date</param>
        /// <param name="associationTimeStamp"> Time stamp to use to associate all assets (originla and new)</param>
        /// <param name="assetSplitInfos">New asset informations</param>
        /// <param name="auditViewModel">Audit informations</param>
        /// <param name="allowZeroSplitPercentage">Should allow zero split percent</param>
        private int[] Split(string username, int uniqueId, DateTime splitDate, DateTime associationTimeStamp,
                            IEnumerable<AssetSplitInfo> assetSplitInfos, IAuditViewModel auditViewModel, bool allowZeroSplitPercentage, bool isMyDataAssetIDMaster, bool isUserDefinedMasterPlugin)
        {
            string assetRegisterIdentifier = _metadata.Identifier;
            string tableName = _metadata.DataMetadata.TableName;

            // The manager is loaded before the transaction and is used only at the end, to update
            // the register timestamp on the same connection.
            var assetManager = new AssetManager(DatabaseService);
            assetManager.LoadTable(null);

            // Declared outside the transaction so the successor ids remain available after commit,
            // for the asset ID correction and the return value.
            var notDIsposedUniqueIds = new List<int>();
            // Every write up to ts.Complete belongs to this scope, so an exception at any step
            // disposes the scope uncompleted and rolls back the work done on the connection.
            using (TransactionScope ts = DatabaseService.CreateTransactionScope())
            {
                using (DbConnection connection = DatabaseService.CreateConnection())
                {
                    connection.Open();

                    // Validate
                    if (!AssetRegisterService.IsValidAssetCategory(assetRegisterIdentifier,tableName, connection))
                    {
                        // The table name is passed both as the message argument and as the
                        // parameter name.
                        string errMsg = string.Format(InvalidAssetCategoryMessage, tableName);
                        throw new ArgumentException(errMsg, tableName);
                    }

                    // Validate id
                    if (uniqueId < 1)
                    {
                        string errMsg = InvalidUniqueIdMessage;
                        throw new ArgumentException(errMsg);
                    }

                    // Validate split information
                    string errmsg = _splitUtility.IsValidAssetSplitInfo(assetSplitInfos);
                    if (!string.IsNullOrEmpty(errmsg))
                    {
                        throw new ArgumentException(errmsg,"assetSplitInfos");
                    }
                    // The split date must fall inside the current financial year as
                    // FinancialYearHelper defines it; otherwise the message names that year.
                    if (!FinancialYearHelper.Instance.WithInFinancialYear(splitDate))
                    {
                        string errMsg = string.Format(InvalidSplitDateMessage,FinancialYearHelper.Instance.CurrentFinancialYear);
                        throw new ArgumentOutOfRangeException("splitDate", errMsg);
                    }

                    List<string> lstNewAssetIds = assetSplitInfos.Select(assetSplitInfoItem => assetSplitInfoItem.AssetID).ToList();
                    // New asset IDs are checked against the table before any row is written, so a
                    // clash fails without partial inserts.
                    _splitUtility.ValidateNewAssetIds(tableName, lstNewAssetIds, connection);

                    // Create assets
                    DataTable dtNewAssets = CreateNewAssets(uniqueId, assetSplitInfos, connection);
                    // A null table means a split entry could not be found by its asset ID;
                    // returning here skips Complete, so the transaction is rolled back.
                    if (dtNewAssets == null) return new int[] {};

                    // Map split asset split information on newly created assets
                    SetAssetUniqueId(assetSplitInfos, dtNewAssets);

                    //Update Archive To Calc Op Bal
                    DataRow origDr = null;
                    List<DataRow> lstNewAssetDr = new List<DataRow>();
                    // The returned table holds the original row plus the new rows, so they are
                    // separated by uniqueID. Example: original uniqueID 10 with two split entries
                    // gives three rows; the row with 10 becomes origDr and the other two go to
                    // lstNewAssetDr.
                    foreach (DataRow dr in dtNewAssets.Rows)
                    {
                        int propertyValue = DataSetHelper.GetPropertyValue<int>(dr, "uniqueID");
                        if (propertyValue == uniqueId)
                            origDr = dr;
                        else
                            lstNewAssetDr.Add(dr);
                    }

                    // If no row matched the original id, origDr stays null and the archive update
                    // throws, rolling back the new rows.
                    UpdateArchiveRowMembersToCalcOpeningBalance(origDr, lstNewAssetDr,
                        assetSplitInfos, splitDate, connection, allowZeroSplitPercentage);

                    //Update the operating assets cache after asset is updated
                    _valuationPeriodCacheHandler.Refresh(assetRegisterIdentifier, connection);

                    // Associate new assets
                    _splitUtility.AssociateNewAssets(dtNewAssets, assetRegisterIdentifier, uniqueId, associationTimeStamp, assetSplitInfos, connection);
                    
                    // Update audit comments.
                    _splitUtility.UpdateAuditComments(dtNewAssets, auditViewModel, connection);

                    // Copy taxation records for the child assets.
                    _splitUtility.CopyTaxationRecords(uniqueId, assetSplitInfos, assetRegisterIdentifier, connection, DateTimeHelper.ToStartofDay(splitDate.Date));

                    //Disposed the original asset to be split 
                    _splitUtility.DisposeAsset(username, assetRegisterIdentifier, tableName, uniqueId,
                                               DateTimeHelper.ToStartofDay(splitDate.Date), connection);

                    // All row ids are collected and the original is then removed, leaving only the
                    // successors in table row order. List.Remove drops only the first match, and
                    // the original appears once.
                    notDIsposedUniqueIds.AddRange(dtNewAssets.Rows.Cast<DataRow>().Select(row => (int)(row["uniqueID"])));
                    notDIsposedUniqueIds.Remove(uniqueId);

                    // The successors are archived under the shared association timestamp. The
                    // preview is committed and disposed before the archive state that created it.
                    using (IStateToArchive preArchiveCreation = _archiveHelper.Archive(notDIsposedUniqueIds,
                                                                                       associationTimeStamp, true,
                                                                                       connection))
                    {
                        using (IArchivePreview preview = preArchiveCreation.CreatePreview(null,connection))
                        {
                            preview.Commit(connection);
                        }
                    }

                    // The register timestamp is updated last, still inside the transaction, so it
                    // changes only if the whole split commits.
                    assetManager.UpdateTimestamp(assetRegisterIdentifier, connection);
                }
                ts.Complete();
            }

            // The correction runs in its own transaction after the split has committed, so a
            // failure there leaves the split itself in place. Only the asset ID master flag
            // triggers it.
            if (isMyDataAssetIDMaster || isUserDefinedMasterPlugin)
            {
                if (isMyDataAssetIDMaster)
                {
                    CorrectArchiveAssetIDToCoverAutoGenerateIDs(notDIsposedUniqueIds);
                }
            }
            
            // Returns only successor uniqueIDs; the disposed original is not included.
            return notDIsposedUniqueIds.ToArray();
        }

        /// <summary>
        /// Create new assets for given asset using asset split information
        /// </summary>
        private DataTable CreateNewAssets(int originalUniqueId, IEnumerable<AssetSplitInfo> assetSplitInfos,
                               DbConnection connection)
        {
            // The same checks as the caller are repeated, so this method also holds its rules when
            // called on its own.
            if (originalUniqueId <= 0)
            {
                throw new ArgumentException("Asset to split is null or empty", "originalUniqueId");
            }

            // Validate asset split information
            string errmsg = _splitUtility.IsValidAssetSplitInfo(assetSplitInfos);
            if (!string.IsNullOrEmpty(errmsg))
            {
                throw new ArgumentException(errmsg, "assetSplitInfos");
            }
            
            // A category with no valuation outputs cannot be split, and raises a general Exception
            // rather than an argument error.
            if (_metadata.ValuationOutputs == null || _metadata.ValuationOutputs.Count() <= 0)
            {
                throw new Exception("There are no Asset Valuation components defined for asset. Please contact your administrator.");
            }

            DataTable dtAssetData = _splitUtility.GetAssetDataRow(_metadata.DataMetadata, originalUniqueId, connection);
            // Only the first row is used as the original; an empty result leads to the not-found
            // error below.
            DataRow originalAssetRow = dtAssetData.Rows.Count == 0 ? null : dtAssetData.Rows[0];

            if (originalAssetRow == null)
            {
                // The message's {0} receives the original uniqueID.
                var errMessage = string.Format(UniqueIdNotExistsMessage, originalUniqueId);
                Log.Debug(errMessage);
                throw new ArgumentException(errMessage);
            }

            // CanSplit decides from the metadata and the row whether the valuation values allow a
            // split; failure raises a general Exception.
            if (!SplitUtility.CanSplit(_metadata, originalAssetRow))
            {
                var errMessage = string.Format("Asset should have valid valuation values : {0}", originalUniqueId);
                Log.Debug(errMessage);
                throw new Exception(errMessage);
            }

            // Where is deferred, so this filter runs again each time the sequence is enumerated,
            // including once per new row in UpdateAcqusitionType.
            IEnumerable<ValuationComponentDescriptor> nonEmptyValuationComponents
               = _metadata.ValuationOutputs.Where(
                   valuationOutput => !_splitUtility.IsEmptyValuationComponent(originalAssetRow, valuationOutput));

            if (!(nonEmptyValuationComponents is IList<ValuationComponentDescriptor>))
            {
                nonEmptyValuationComponents.ToList();
            }

            // Create new asset
            List<string> lstNewAssetsIds = assetSplitInfos.Select(assetSplitInfoItem => assetSplitInfoItem.AssetID).ToList();

            // Entries are matched by asset ID; if two entries share an ID, each iteration gets the
            // first matching entry.
            foreach (string assetId in lstNewAssetsIds)
            {
                var assetSplitInfo = assetSplitInfos.FirstOrDefault(item => item.AssetID.Equals(assetId));
                // Returning null here happens before the table is saved, so no new rows reach the
                // database from this method.
                if (assetSplitInfo == null) return null;

                DataRow newDataRow = dtAssetData.NewRow();
                newDataRow.BeginEdit();

                // Copy original asset
                object originalUniqueIdValue = newDataRow["uniqueID"]; // All fields in database have default value set except to primary key(uniqueID)
                // The array is sized to the table's column count so ItemArray receives exactly one
                // value per column.
                object[] originalAssetItemArray = new object[dtAssetData.Columns.Count];
                originalAssetRow.ItemArray.CopyTo(originalAssetItemArray, 0);
                newDataRow.ItemArray = originalAssetItemArray;
                newDataRow["uniqueID"] = originalUniqueIdValue;
                newDataRow["assetID"] = assetId;

                // Dimensions from this split entry overwrite the values copied from the original.
                _splitUtility.UpdateDimensionsForComponents(newDataRow, assetSplitInfo.DimensionKeyValuePairs);

                // Update Acquisition Type
                _splitUtility.UpdateAcqusitionType(originalAssetRow, newDataRow, nonEmptyValuationComponents);

                newDataRow.EndEdit();
                dtAssetData.Rows.Add(newDataRow);
            }

            // One save writes all added rows. The table still holds the original row, which the
            // caller uses to tell original from successors.
            using (var dataTableHelper = new MDDataTableHelper(dtAssetData, _splitUtility.ColumnSelector, _databaseService))
            {
                dataTableHelper.UpdateDataTable(connection, false);
            }
            return dtAssetData;
        }

        //Update the existing archive instead of creating a new archive
        private void UpdateArchiveRowMembersToCalcOpeningBalance(DataRow originalAssetRow,
            IEnumerable<DataRow> lstNewlyCreatedAssetRows,
            IEnumerable<AssetSplitInfo> assetSplitInfos,
            DateTime splitEffectiveDate, DbConnection connection, bool allowZeroSplitPercentage)
        {
            // These checks guard direct misuse: a missing original row or no successors stop the
            // split before any archive change.
            if (originalAssetRow == null)
            {
                throw new ArgumentException("Original Asset data to split is null or empty", "originalAssetRow");
            }
            if (lstNewlyCreatedAssetRows == null || lstNewlyCreatedAssetRows.Count() <= 0)
            {
                throw new ArgumentException("There are no new assets created from original asset.",
                                            "lstNewlyCreatedAssetRows");
            }

            // Validate asset split information
            string errmsg = _splitUtility.IsValidAssetSplitInfo(assetSplitInfos);
            if (!string.IsNullOrEmpty(errmsg))
            {
                throw new ArgumentException(errmsg, "assetSplitInfos");
            }

            // If numbers of new assets does not match asset split inofmraiton
            if (lstNewlyCreatedAssetRows.Count() != assetSplitInfos.Count())
            {
                throw new ArgumentException("No of new assets created from original asset does not match asset split information specified");
            }

            // Get Current financial year and previous financial year
            var previousFinancialYear = FinancialYearHelper.Instance.CurrentFinancialYear - 1 ;

            //Filter empty valuation components
            IEnumerable<ValuationComponentDescriptor> nonEmptyValuationComponents
               = _metadata.ValuationOutputs.Where(
                   valuationOutput => !_splitUtility.IsEmptyValuationComponent(originalAssetRow, valuationOutput));

            int origUid = DataSetHelper.GetPropertyValue<int>(originalAssetRow, "uniqueID");
            int origAssetId = AssetDataRowHelper.GetUniqueID(originalAssetRow);
            DateTime fyStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(splitEffectiveDate);
            DateTime fyEndDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(splitEffectiveDate);
            
            var lstValuationForOpBal = new List<ValuationComponentDescriptor>();
            var lstAcqData = new List<ValuationComponentDescriptor>();
            // Components are sorted by whether they were acquired within the financial year that
            // contains the split date: those get their acquisition archive rows updated in place,
            // the rest take an opening balance from last year's archive.
            foreach (ValuationComponentDescriptor nonEmptyValuationComponent in nonEmptyValuationComponents)
            {
                bool istAcqAtcurrentFy = AssetDataRowHelper.IsAcquired(originalAssetRow, _metadata, nonEmptyValuationComponent, fyStartDate, fyEndDate);

                if (istAcqAtcurrentFy)
                    lstAcqData.Add(nonEmptyValuationComponent);
                else
                    lstValuationForOpBal.Add(nonEmptyValuationComponent);
            }

            //For Comp which acquired this year update archive in-place
            if (lstAcqData.Count > 0)
            {
                // All archive rows of the original are loaded; in-year acquired components with no
                // archive at all make the whole split fail.
                DataTable dtArchive = _archiveHelper.GetArchives(origUid, connection);
                if (dtArchive.Rows.Count <= 0 && lstAcqData.Count > 0)
                {
                    string errMessage = String.Format(NotthisFYWithoutArchiveMessage, origAssetId);
                    Log.Error(errMessage);
                    throw new Exception(errMessage);
                }

                foreach (var componentDescriptor in lstAcqData)
                {
                    // The latest acquisition row up to the split date is used; a component without
                    // one is logged and skipped, not treated as an error.
                    DataRow rowID = _splitUtility.GetLatestAcquistionRow(dtArchive, componentDescriptor, splitEffectiveDate, connection);
                    if (rowID == null)
                    {
                        Log.Debug(string.Format("No acquisition rows are found for component: {0} for asset : [{1}]", componentDescriptor.ComponentName, origAssetId));
                        continue;
                    }

                    DateTime rowTimestamp = DataSetHelper.GetPropertyValue<DateTime>(rowID, "_Timestamp");
                    // The acquisition row is revalued at its own timestamp before its values are
                    // split among the successors.
                    AssetDataRowHelper.EvaluateTo(rowID, _metadata, rowTimestamp, connection);//Recalculate valuation
                    ISplitHelperInfo origSplitHelperInfo = new SplitHelperInfo(originalAssetRow, rowID, lstNewlyCreatedAssetRows, assetSplitInfos);
                    // Each component is processed on its own with the in-place flag set; all
                    // changes build up in dtArchive and are saved once below.
                    _splitUtility.CreateOpeningBalanceArchive(dtArchive, origSplitHelperInfo, new[] { componentDescriptor }, true, allowZeroSplitPercentage, connection);
                }

                using (var archiveDataTableHelper = new CysalixDataTableHelper(dtArchive,
                    ArchiveHelper.archiveColumnChooser, _databaseService))
                {
                    archiveDataTableHelper.UpdateDataTable(connection, false);
                }

            }

            if (lstValuationForOpBal.Count > 0)
            {
                //For Comp which acquired NOT this year update archive
                DataTable dtArchive = _archiveHelper.GetArchive(origUid,
                                                                FinancialYearHelper.Instance.GetPostRevalAdjTimeStamp(
                                                                    previousFinancialYear),
                                                                connection);
                if (dtArchive.Rows.Count <= 0)
                {
                    string errMessage = string.Format(NotthisFYMessage, origAssetId);
                    Log.Error(errMessage);
                    throw new Exception(errMessage);
                }
                // Only the first archive row is used as the source of opening balances.
                ISplitHelperInfo origSplitHelperInfo = new SplitHelperInfo(originalAssetRow, dtArchive.Rows[0], lstNewlyCreatedAssetRows, assetSplitInfos);
                // The flag is false here, unlike the in-year branch, and all remaining components
                // go in one call.
                _splitUtility.CreateOpeningBalanceArchive(dtArchive, origSplitHelperInfo, lstValuationForOpBal, false, allowZeroSplitPercentage, connection);

                using (var archiveDataTableHelper = new CysalixDataTableHelper(dtArchive,
                                                                               ArchiveHelper.archiveColumnChooser,
                                                                               _databaseService))
                {
                    archiveDataTableHelper.UpdateDataTable(connection, false);
                }
            }
        }

        /// <summary>
        /// For each successor the live assetID is compared with the first archive row's; when they
        /// differ, every archive row of that asset is rewritten and saved. An asset with no data
        /// row or no archive row makes Rows[0] throw, which rolls back only this correction
        /// transaction.
        /// </summary>
        private void CorrectArchiveAssetIDToCoverAutoGenerateIDs(IEnumerable<int> internalIDs)
        {
            using (TransactionScope ts = DatabaseService.CreateTransactionScope())
            {
                using (DbConnection connection = DatabaseService.CreateConnection())
                {
                    connection.Open();
                    foreach (var internalID in internalIDs)
                    {
                        var assetTable = _splitUtility.GetAssetDataRow(_metadata.DataMetadata, internalID, connection);
                        var assetId = DataSetHelper.GetPropertyValue<string>(assetTable.Rows[0], "assetID");
                        var dtAssetArchive = _archiveHelper.GetArchives(internalID, connection);
                        var archivedAssetID = DataSetHelper.GetPropertyValue<string>(dtAssetArchive.Rows[0], "assetID");

                        if (assetId != archivedAssetID)
                        {
                            foreach (DataRow row in dtAssetArchive.Rows)
                            {
                                DataSetHelper.SetPropertyValue(row, "assetID", assetId);
                            }
                            using (var archiveDataTableHelper = new CysalixDataTableHelper(dtAssetArchive, ArchiveHelper.archiveColumnChooser, _databaseService))
                            {
                                archiveDataTableHelper.UpdateDataTable(connection, false);
                            }
                        }
                    }

                }
                ts.Complete();
            }
        }

        #endregion

        #region Assist methods

        /// <summary>
        /// Copies the uniqueID stored in the saved table back onto each split entry, matching rows
        /// by assetID with a DataTable filter expression.
        /// </summary>
        private void SetAssetUniqueId(IEnumerable<AssetSplitInfo> assetSplitInfos, DataTable newlyCreatedAssetsDataTable)
        {
            int uniqueId;
            foreach (AssetSplitInfo assetSplitInfo in assetSplitInfos)
            {
                // Single quotes are doubled for the filter syntax and a null ID is treated as
                // empty. Example: AB'1 becomes the filter assetID = 'AB''1'.
                string escapedAssetId = (assetSplitInfo.AssetID ?? string.Empty).Replace("'", "''");
                // The first matching row is taken; if no row matches, indexing [0] throws.
                uniqueId = DataSetHelper.GetPropertyValue<int>(newlyCreatedAssetsDataTable.Select(string.Format("{0} = '{1}'", "assetID", escapedAssetId))[0], "uniqueID");

                assetSplitInfo.AssetUniqueId = uniqueId;
            }
        }

        #endregion

        #endregion

        #region Fields
        /// <summary>
        /// Shared by all instances; used to log missing assets, unsplittable assets and absent
        /// archives before the matching exception is thrown.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(SplitHelper));
        
        //Constructors param
        private readonly IAssetCategoryMetadata _metadata;
        private readonly IArchiveHelper _archiveHelper;
        private readonly IValuationPeriodCacheHandler _valuationPeriodCacheHandler;

        //Other
        private readonly ISplitUtility _splitUtility;
        /// <summary>
        /// Not readonly because the DatabaseService property setter can replace it.
        /// </summary>
        private IDatabaseService _databaseService;

        #endregion

        #region Fileds for Text
        /// <summary>
        /// These messages are public static fields that can be assigned, so callers can change the
        /// text used in the exceptions.
        /// </summary>
        public static string MetadataNullMessage = "Metadata can not be null.";
        public static string DatabaseServiceNullMessage = "Database service can not be null.";
        public static string ArchiveHelperNullMessage = "Archive helper can not be null.";
        public static string ValuationPeriodCacheHandlerNullMessage = "Valuation period cache handler helper can not be null.";

        public static string InvalidUniqueIdMessage = "Internal id must be greater than or equal to 1.";
        /// <summary>
        /// {0} receives the asset table name.
        /// </summary>
        public static string InvalidAssetCategoryMessage = "'{0}' is not a valid asset category.";
        /// <summary>
        /// {0} receives the current financial year.
        /// </summary>
        public static string InvalidSplitDateMessage = "Split date must be within the {0} financial year.";
        public static string UniqueIdNotExistsMessage = "Asset should have valid valuation values : {0}";
        /// <summary>
        /// {0} receives the original asset's unique ID, for the case where in-year acquired
        /// components exist but no archive rows do.
        /// </summary>
        public static string NotthisFYWithoutArchiveMessage = "There are no archives exists for Asset: {0}. But asset have some in-year acquired components data.Please run Data-integrity report or contact your administrator.";
        public static string NotthisFYMessage = "There are no archives exists for Asset:[{0}]. Please run Data-integrity report or contact your administrator.";

        #endregion
    }
}

/*
 * Supports splitting one asset record into several new ones. It checks whether a row has any
 * valuation component worth splitting and that proposed asset ids are unused. For each new asset
 * it builds an opening-balance archive row, scaling the original's valuation figures and taxation
 * base values by that asset's split percentage. It links each new asset to the parent as an
 * AssetSplit association, stamps audit values, and hides, writes off and disposes the original.
 * The class holds only the injected category metadata and database service, and every data method
 * works on a DbConnection supplied by the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;
using Cysalix.Common.Util;
using Cysalix.Controls.AuditControl;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.AuditControl;
using MyData.Components.Helper;
using MyData.Components.Services.TaxationSchedule;
using MyData.Components.Services.WriteOffAsset;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;
using MyData.Data;
using MyData.Metadata;

namespace MyData.Components.AssetSplit
{
    /// <summary>
    /// Combines static checks, per-row archive edits and database writes for a split.
    /// CreateOpeningBalanceArchive chains CalculateOpeningBalance, UpdateAcqusitionType,
    /// UpdateDimensionsForComponents and ChangeToCorrectValuationDate on each row. The public
    /// helper methods can also be called on their own.
    /// </summary>
    public class SplitUtility : ISplitUtility
    {
        /// <summary>
        /// Category metadata used to pick persistent columns, to word circular-reference errors,
        /// and to find the "Taxation" list definition.
        /// </summary>
        private readonly IAssetCategoryMetadata _metadata;
        /// <summary>
        /// Database service passed to every repository, table helper and association manager this
        /// class creates.
        /// </summary>
        private readonly IDatabaseService _databaseService;

        public SplitUtility(IAssetCategoryMetadata metadata, IDatabaseService databaseService)
        {
            // Null dependencies are rejected with ArgumentException rather than
            // ArgumentNullException, so callers catching by type must catch the base class.
            if (metadata == null)
            {
                throw new ArgumentException("Asset category meta data can not be null.", "metadata");
            }
            if (databaseService == null)
            {
                throw new ArgumentException("Database service can not be null.", "databaseService");
            }

            _metadata = metadata;
            _databaseService = databaseService;
        }

        /// <summary>
        /// True when at least one valuation output in the row has a non-zero unit (or URR) value
        /// and a set acquisition date. A null metadata or row gives false rather than throwing.
        /// </summary>
        public static bool CanSplit(IAssetCategoryMetadata assetCategoryMetadata, DataRow row)
        {
            if (assetCategoryMetadata == null || row == null)
            {
                return false;
            }

            // For each component the Unit column is read only if the category defines a field
            // whose RefName equals component.Unit; otherwise the URR column is read. For example,
            // with no such field, URR 0 fails the filter, while URR 5 with an acquisition date
            // passes and makes Any() true.
            return assetCategoryMetadata.ValuationOutputs
                .Select(component => new
                    {
                        component,
                        unitField = assetCategoryMetadata.DataMetadata.Fields
                            .FirstOrDefault(f => f.RefName == component.Unit)
                    })
                .Select(a => new { a, unit_urr = DataSetHelper.GetPropertyValue<double>(row, a.unitField == null ? a.component.URR : a.component.Unit) })
                .Select(a => new { a, acqDate = DataSetHelper.GetPropertyValue<DateTime>(row, a.a.component.AcqusitionDate) })
                .Where(a => a.a.unit_urr != 0 && a.acqDate != DateTime.MinValue)
                .Select(a => a.a.unit_urr)
                .Any();
        }

        /// <summary>
        /// Loads the rows of the asset whose unique id is originalUniqueId, with columns filtered
        /// through ColumnSelector. The id is written into the where text as a quoted literal.
        /// </summary>
        public DataTable GetAssetDataRow(IDataMetadata metadata, int originalUniqueId, DbConnection connection)
        {
            //Create data row selector
            var dataRowSelector= new WherePackage(string.Format("{0}= '{1}'", IDMetadata.UniqueIDRefName, originalUniqueId));
            //Create database respository
            IDatabaseRepository assetTableRepository = new DatabaseRepository(metadata, _databaseService);
            // fill data into data table
            var table =assetTableRepository.GetRows(dataRowSelector, ColumnSelector, connection);
            return table;
        }

        /// <summary>
        /// Column filter for GetAssetDataRow: a column is loaded only if the instance's category
        /// metadata marks its field as persistent. Fields are looked up in _metadata, not in the
        /// metadata passed to GetAssetDataRow.
        /// </summary>
        public bool ColumnSelector(DataColumn column)
        {
            var field = _metadata.DataMetadata.GetFieldItem(column.ColumnName);
            if (field.IsPersistent)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns an empty string when the validator reports Success, otherwise the validator's
        /// message. Callers test the result for emptiness rather than catching an exception. The
        /// input is materialised to a list before validation.
        /// </summary>
        public string IsValidAssetSplitInfo(IEnumerable<AssetSplitInfo> assetSplitInfos)
        {
            string message = String.Empty;

            ISplitAssetDataValidator assetDataValidator =
                new SplitAssetDataValidator(assetSplitInfos.ToList());
            AssetSplitValidatorResponse assetSplitValidatorResult = assetDataValidator.ValidateAssetSplitInfo();

            if (assetSplitValidatorResult.ResponseCode != (int)ResponseCode.Success)
            {
                message = assetSplitValidatorResult.Message;
            }

            return message;
        }

        /// <summary>
        /// Builds one AssetSplit association from parentId to every other row in the table. The row
        /// carrying the parent's own unique id is skipped so the parent is never linked to itself.
        /// </summary>
        public void AssociateNewAssets(DataTable table, string assetCategoryName, int parentId, DateTime associationTimeStamp, IEnumerable<AssetSplitInfo> assetSplitInfos, DbConnection connection)
        {
            var associationManager = new AssetAssociationManager(_databaseService);
            var associationPairs = new List<AssociationPair>();

            foreach (DataRow row in table.Rows)
            {
                // The cell is compared to parentId with object.Equals.
                if (!row[IDMetadata.UniqueIDRefName].Equals(parentId))
                {
                    var pair = new AssociationPair(associationTimeStamp)
                    {
                        Parent = new AssociationInfo(assetCategoryName, parentId),
                        Child = new AssociationInfo(assetCategoryName, (int)row[IDMetadata.UniqueIDRefName]),
                        Type = AssociationType.AssetSplit
                    };
                    // The split percentage is taken from the split info whose AssetID matches the
                    // row's "assetID" text. If none matches, the pair keeps the default
                    // SplitPercentage set by AssociationPair.
                    var assetSplitInfo = assetSplitInfos.FirstOrDefault(item => item.AssetID.Equals(row["assetID"].ToString()));
                    if (assetSplitInfo != null)
                    {
                        pair.SplitPercentage = assetSplitInfo.AssetSplitPercentage;
                    }

                    associationPairs.Add(pair);
                }
            }

            try
            {
                // All pairs go to the manager in one call, so a circular reference anywhere aborts
                // the whole batch.
                associationManager.Associate(associationPairs, connection);
            }
            catch (CircularReferenceException cex)
            {
                var messageHelper = new CircularReferenceMessageHelper(_databaseService);
                var message = messageHelper.GetMessage(cex.CircularReferences.FirstOrDefault(), _metadata, null);
                throw new Exception(message, cex);
            }
        }

        /// <summary>
        /// Writes audit values onto every row and saves them in one update. The table helper is
        /// built with AuditHelper.IsAuditFieldColumn as its column filter.
        /// </summary>
        public void UpdateAuditComments(DataTable table, IAuditViewModel auditViewModel, DbConnection connection)
        {
            using (var assetTableHelper = new CysalixDataTableHelper(table, AuditHelper.IsAuditFieldColumn, _databaseService))
            {
                // Update audit values                
                foreach (DataRow row in table.Rows)
                {
                    // Each row is edited inside BeginEdit/EndEdit so all audit columns change as
                    // one edit before the helper saves the table.
                    row.BeginEdit();
                    AuditHelper.UpdateAuditValues(row, auditViewModel);
                    row.EndEdit();
                }

                assetTableHelper.UpdateDataTable(connection,true);
            }
        }

        /// <summary>
        /// Retires the original asset in three steps. It sets the invisible column to -1, makes
        /// sure the asset is written off, then records the disposal. A failure in either later step
        /// throws with the first reported message. The update in the first step has already run on
        /// the connection by then.
        /// </summary>
        public void DisposeAsset(string username, string assetCategoryName, string assetTableName, int uniqueId, DateTime splitDateTime, DbConnection connection)
        {
            //Update asset record
            using (var cmd = connection.CreateCommand())
            {
                // Table name and unique id are formatted straight into the statement, with the
                // names bracketed.
                cmd.CommandText = string.Format(@"UPDATE [{0}] SET [{1}] = -1 WHERE [{2}] = {3}", assetTableName, AssetRegisterMetadata.InvisibleRefName, IDMetadata.UniqueIDRefName, uniqueId);
                cmd.ExecuteNonQuery();
            }
            // Dispose asset
            var disposedAsset = new DisposedAsset(username, assetCategoryName, uniqueId)
                {
                    Comments = "System asset split.",
                    DisposalDate = DateTimeHelper.ToStartofDay(splitDateTime.Date)
                };

            // Check disposed asset has written off and write off
            var writtenOffDisposedAssetValidationResult = WriteOffAssetHelper.HasWrittenOff(disposedAsset, connection)
                ? new WriteOffResult()
                : WriteOffAssetHelper.WritesOff(disposedAsset, connection);

            if (writtenOffDisposedAssetValidationResult.UnWrittenOffDisposedAssets.Any())
            {
                // Only the first unwritten-off asset's first reason is surfaced in the exception
                // message.
                throw new Exception(writtenOffDisposedAssetValidationResult.UnWrittenOffDisposedAssets.FirstOrDefault().Reason.FirstOrDefault().Message);
            }

            // Dispose asset from original
            var result = AssetDisposalManager.DisposeAsset(disposedAsset, connection);
            if (!result.IsValid)
            {
                throw new Exception(result.ToList().FirstOrDefault().Message);
            }
        }

        /// <summary>
        /// Validate new asset ids
        /// </summary>
        /// <param name="assetTableName">Asset table name</param>
        /// <param name="assetIds">Asset ids to be validated</param>
        /// <param name="dbConnection">DB Connection</param>
        /// <exception cref="ArgumentException">Argument exceptions</exception>
        public void ValidateNewAssetIds(string assetTableName, IEnumerable<string> assetIds, DbConnection dbConnection)
        {
            // Throws if any of the given ids already exist in the asset table, naming every clash.
            // If none are found it returns quietly.
            using (var command = dbConnection.CreateCommand())
            {
                var whereConditions = QueryGenerateHelper.WhereIn(AssetRegisterMetadata.AssetIDRefName, assetIds);
                // The selected column is the asset id, so the reader yields exactly the clashing
                // ids.
                command.CommandText = string.Format(@"SELECT {2} FROM [{0}] WHERE {1}", assetTableName, whereConditions, AssetRegisterMetadata.AssetIDRefName);
                using (var reader = command.ExecuteReader())
                {
                    // No matching rows means every id is free.
                    if (!reader.HasRows)
                    {
                        return;
                    }

                    var usedAssetIds = new List<string>();
                    while (reader.Read())
                    {
                        var assetId = reader[AssetRegisterMetadata.AssetIDRefName].ToString();
                        usedAssetIds.Add(assetId);
                    }

                    // The message is built as "Asset id:" followed by " A1," and " A2," for ids A1
                    // and A2. The final comma is then cut and " already exists." appended, giving
                    // "Asset id: A1, A2 already exists.".
                    var errorMessage = new StringBuilder("Asset id:");
                    foreach (var usedAssetId in usedAssetIds)
                    {
                        errorMessage.Append(string.Format(" {0},", usedAssetId));
                    }

                    errorMessage.Remove(errorMessage.Length - 1, 1);
                    errorMessage.Append(" already exists.");
                    throw new ArgumentException(errorMessage.ToString());
                }
            }
        }

        /// <summary>
        /// A component counts as empty when the original row has no acquisition date, either DBNull
        /// or null. Any other value, even DateTime.MinValue, counts as present.
        /// </summary>
        public bool IsEmptyValuationComponent(DataRow original, ValuationComponentDescriptor valuationComponentDescriptor)
        {
            if (original[valuationComponentDescriptor.AcqusitionDate] == DBNull.Value)
            {
                return true;
            }

            if (original[valuationComponentDescriptor.AcqusitionDate] == null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// calculate the OpeningBalance in asset archive and update the input row
        /// </summary>
        /// <param name="originalArchiveRowItem">original archive row item </param>
        /// <param name="archiveTableRowToUpdate">archive table row item to update</param>
        /// <param name="valuationOutputs">valuation outputs</param>
        /// <param name="assetSplitPercentage">asset split percentage</param>
        /// <param name="connection">database connection</param>
        /// <param name="allowZeroSplitPercentage">Allow zero split percentage</param>
        public DataRow CalculateOpeningBalance(DataRow originalArchiveRowItem, DataRow archiveTableRowToUpdate, IEnumerable<ValuationComponentDescriptor> valuationOutputs, double assetSplitPercentage, DbConnection connection, bool allowZeroSplitPercentage)
        {
            if (originalArchiveRowItem == null)
            {
                throw new ArgumentException("Asset archive row to be read can not be null", "originalArchiveRowItem");
            }

            if (archiveTableRowToUpdate == null)
            {
                throw new ArgumentException("Asset archive row to be updated can not be null", "archiveTableRowToUpdate");
            }

            // The outputs are materialised once, so a lazy sequence is not enumerated twice by
            // Any() and the loop.
            var valComponents = valuationOutputs as IList<ValuationComponentDescriptor> ?? valuationOutputs.ToList();

            if (!valComponents.Any())
            {
                throw new ArgumentException("Asset Valuation component to be updated can not be null", "valuationOutputs");
            }

            // With allowZeroSplitPercentage true, this check is skipped entirely, so zero and
            // negative percentages both pass through to the scaling below.
            if (!allowZeroSplitPercentage && assetSplitPercentage <= 0)
            {
                throw new ArgumentException("Asset split percentage is not specified", "assetSplitPercentage");
            }

            foreach (var component in valComponents)
            {
                // Values are read from the original row and written to the target. Passing the
                // same row as both would scale it in place.
                double dailyDepreciation = DataSetHelper.GetPropertyValue<double>(originalArchiveRowItem, component.DailyDepreciation);
                double wdv = DataSetHelper.GetPropertyValue<double>(originalArchiveRowItem, component.WDV);
                double rv = DataSetHelper.GetPropertyValue<double>(originalArchiveRowItem, component.RV);
                double residualValue = DataSetHelper.GetPropertyValue<double>(originalArchiveRowItem, component.ResidualValue);

                // Daily depreciation is written only if the target table has that column. The WDV,
                // RV and residual value columns must exist, or the indexer throws.
                if (archiveTableRowToUpdate.Table.Columns.Contains(component.DailyDepreciation))
                {
                    archiveTableRowToUpdate[component.DailyDepreciation] = dailyDepreciation *
                                                                           assetSplitPercentage / 100;
                }
                // Each figure is scaled by percentage/100. A WDV of 1000 split at 25 becomes 250,
                // and shares adding to 100 reproduce the original total.
                archiveTableRowToUpdate[component.WDV] = wdv * assetSplitPercentage / 100;
                archiveTableRowToUpdate[component.RV] = rv * assetSplitPercentage / 100;
                archiveTableRowToUpdate[component.ResidualValue] = residualValue * assetSplitPercentage / 100;
            }
            return archiveTableRowToUpdate;
        }

        /// <summary>
        /// Marks the acquisition type as "Asset Split" only for components that have an acquisition
        /// date on the original row. Components without one keep their copied type.
        /// </summary>
        public DataRow UpdateAcqusitionType(DataRow original, DataRow row, IEnumerable<ValuationComponentDescriptor> valuationOutputs)
        {
            foreach (
                var valuationOutput in
                    valuationOutputs.Where(valuationOutput => !IsEmptyValuationComponent(original, valuationOutput)))
            {
                row[valuationOutput.AcqusitionType] = "Asset Split";
            }

            return row;
        }

        /// <summary>
        /// Overwrites one column per dictionary entry, the key being the column name. A key that is
        /// not a column of the row's table makes the indexer throw. An empty dictionary leaves the
        /// row unchanged.
        /// </summary>
        public DataRow UpdateDimensionsForComponents(DataRow row, Dictionary<string, double> assetSplitInfoDimensions)
        {
            // update('parent_dimension') values of archive row
            foreach (var assetDimensionKeyValuePair in assetSplitInfoDimensions)
            {
                row[assetDimensionKeyValuePair.Key] = assetDimensionKeyValuePair.Value;
            }
            return row;
        }

        /// <summary>
        /// Get Latest row for given Acquitision Type 
        /// </summary>
        /// <param name="archiveTable">asset archive Table  to search</param>
        /// <param name="component">Valuation component </param>
        /// <param name="splitEffectiveDate">split effective date</param>
        /// <param name="connection">database connection</param>
        public DataRow GetLatestAcquistionRow(DataTable archiveTable, ValuationComponentDescriptor component, DateTime splitEffectiveDate, DbConnection connection)
        {
            // An empty archive table is rejected rather than returning null, so null from this
            // method means only that no row qualified.
            if (archiveTable == null || archiveTable.Rows.Count == 0)
            {
                throw new ArgumentException("There are no archives exists for specified Asset", "archiveTable");
            }

            if (component == null)
            {
                throw new ArgumentException("Asset Valuation component to be updated can not be null", "component");
            }
            // get the correct opening balance in row from Archive table
            // fetch current FinYear
            DateTime FY_startDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(splitEffectiveDate);

            //Get FY_endDate 
            DateTime FY_endDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(splitEffectiveDate);

            // get the value of last previous year valuation
            ValuationPeriodDataSet.ValuationPeriodsRow previousFinancialYearValuationPeriod = ValuationPeriodManager.Instance.GetValuationPeriod(FY_startDate.AddYears(-1), null);

            //Get all archive rows having acqDate between
            //  1. CurFY_start to curFY_End  
            //  2. _timestamp > previousFY_close_timestamp 
            //  3. acqDate == ValDate

            DataRow lastestAcqDateDataRow = null;
            var keepPicky = new List<DataRow>();
            // If the split date is not within the financial year as the helper defines it, no
            // filtering is done and the method returns null.
            if (FinancialYearHelper.Instance.WithInFinancialYear(splitEffectiveDate))
            {
                // When there is no previous period or it has no close2 timestamp, the cutoff falls
                // to SQL Server's minimum datetime. Any row with a later _Timestamp then passes
                // that test.
                var previousFYClose2EndDate = previousFinancialYearValuationPeriod == null ||
                                              previousFinancialYearValuationPeriod.Isclose2TimestampNull()
                                                  ? (DateTime)SqlDateTime.MinValue
                                                  : previousFinancialYearValuationPeriod.close2Timestamp;


                var acquistionComponentAndValDateAndRows = archiveTable.Rows
.Cast<DataRow>()
.Select(rowItem => new { rowItem, createdTimeStamp = DataSetHelper.GetPropertyValue<DateTime>(rowItem, "_Timestamp") })
.Select(a => new { a, acqDate = DataSetHelper.GetPropertyValue<DateTime>(a.rowItem, component.AcqusitionDate) })
.Select(a => new { a, valDate = DataSetHelper.GetPropertyValue<DateTime>(a.a.rowItem, component.ValuationDate) });

                // A row qualifies only if its acquisition date lies inside the split date's
                // financial year, it was created after last year's close, and its valuation date
                // equals its acquisition date. This means it is an acquisition entry, not a later
                // revaluation.
                keepPicky = (from a in acquistionComponentAndValDateAndRows
                             where a.a.acqDate >= FY_startDate && a.a.acqDate <= FY_endDate
                                   && a.a.a.createdTimeStamp > previousFYClose2EndDate
                                   && a.a.acqDate == a.valDate
                             select a.a.a.rowItem).ToList();

            }

            //sorting of the above data rows on _Timestamp Descending
            if (keepPicky.Count > 0)
            {
                //get the data row with latest timestamp
                lastestAcqDateDataRow = keepPicky.Select(rowItem => rowItem).OrderByDescending(rowItem => DataSetHelper.GetPropertyValue<DateTime>(rowItem, "_Timestamp")).FirstOrDefault();
            }

            return lastestAcqDateDataRow;

        }

        /// <summary>
        /// change ValuationDate to AcqusitionDate
        /// </summary>
        /// <param name="originalArchiveRowItem">original archive row item </param>
        /// <param name="archiveTableRowToUpdate">archive table row item to update</param>
        /// <param name="components">valuation components</param>
        ///<param name="requiredToChangeValDateToAcqDate"> required To Change ValDate To AcqDate </param>
        public DataRow ChangeToCorrectValuationDate(DataRow originalArchiveRowItem, DataRow archiveTableRowToUpdate, IEnumerable<ValuationComponentDescriptor> components, bool requiredToChangeValDateToAcqDate = true)
        {
            // Copies each component's acquisition date into its valuation date on the target row.
            // When the flag is false only the argument checks run and the row is returned
            // unchanged.
            if (originalArchiveRowItem == null)
            {
                throw new ArgumentException("Asset archive row to be read can not be null", "originalArchiveRowItem");
            }

            if (archiveTableRowToUpdate == null)
            {
                throw new ArgumentException("Asset archive row to be updated can not be null", "archiveTableRowToUpdate");
            }

            var valComponents = components as IList<ValuationComponentDescriptor> ?? components.ToList();
            if (!valComponents.Any())
            {
                throw new ArgumentException("Asset Valuation component to be updated can not be null", "components");
            }

            if (requiredToChangeValDateToAcqDate)
            {
                // Copying enumerates the components argument again rather than the list built
                // above.
                foreach (var component in components)
                {
                    var acqDate = DataSetHelper.GetPropertyValue<DateTime>(originalArchiveRowItem, component.AcqusitionDate);
                    archiveTableRowToUpdate[component.ValuationDate] = acqDate;
                }
            }

            return archiveTableRowToUpdate;

        }

        /// <summary>
        /// Creates or updates one archive row per split asset, carrying its share of the original's
        /// opening balance. New rows are appended to archiveTable and rows already added for that
        /// asset are edited in place.
        /// </summary>
        public void CreateOpeningBalanceArchive(DataTable archiveTable, ISplitHelperInfo splitHelperInfo, IEnumerable<ValuationComponentDescriptor> components, bool requiredToChangeValDateToAcqDate, bool allowZeroSplitPercentage, DbConnection connection)
        {
            // The previous financial year is used only to fetch the post-revaluation adjustment
            // timestamp when valuation dates are left unchanged.
            int previousFinancialYear = FinancialYearHelper.Instance.CurrentFinancialYear - 1;

            var assetIds = splitHelperInfo.AssetSplitInfos.Select(assetSplitInfoItem => assetSplitInfoItem.AssetID).ToList();

            foreach (string assetId in assetIds)
            {
                // The new asset's unique id is found by matching asset ids among the newly created
                // rows. If none matches, FirstOrDefault gives 0.
                int uniqueId = splitHelperInfo.NewlyCreatedAssetRows.Select(newlyCreatedAssetRow => new { newlyCreatedAssetRow, newAssetsAssetID = DataSetHelper.GetPropertyValue<string>(newlyCreatedAssetRow, AssetRegisterMetadata.AssetIDRefName) })
    .Where(a => a.newAssetsAssetID.Equals(assetId))
    .Select(a => DataSetHelper.GetPropertyValue<int>(a.newlyCreatedAssetRow, IDMetadata.UniqueIDRefName)).FirstOrDefault();

                AssetSplitInfo assetSplitInfo = splitHelperInfo.AssetSplitInfos.FirstOrDefault(item => item.AssetID.Equals(assetId));
                if (assetSplitInfo == null)
                {
                    return;
                }
                var dimensionKeyValuePairs = assetSplitInfo.DimensionKeyValuePairs;
                var assetSplitPercentage = assetSplitInfo.AssetSplitPercentage;

                // The original archive row's values are copied into a detached scratch row, the
                // starting point for a brand-new archive row.
                var row = splitHelperInfo.OriginalAssetArchiveRow.Table.NewRow();
                var rowData = new object[splitHelperInfo.OriginalAssetArchiveRow.Table.Columns.Count];
                splitHelperInfo.OriginalAssetArchiveRow.ItemArray.CopyTo(rowData, 0);
                row.ItemArray = rowData;

                DataRow archiveTableRowToUpdate = null;
                var existingRow = false;
                // Only rows in the Added state are reused, so rows loaded from the database for
                // the same unique id are never overwritten here.
                foreach (DataRow row1 in archiveTable.Rows)
                {
                    if (DataSetHelper.GetPropertyValue<int>(row1, IDMetadata.UniqueIDRefName) == uniqueId && row1.RowState == DataRowState.Added)
                    {
                        archiveTableRowToUpdate = row1;
                        existingRow = true;
                        break;
                    }
                }

                if (archiveTableRowToUpdate == null && !existingRow)
                {
                    // A new row comes from the original row's table, so archiveTable must be that
                    // same table. Rows.Add rejects a row created by a different table.
                    archiveTableRowToUpdate = splitHelperInfo.OriginalAssetArchiveRow.Table.NewRow();
                }

                archiveTableRowToUpdate.BeginEdit();

                // A reused row keeps its current values and only the balance, type, dimension and
                // date steps below change it. A new row first gets the original's values plus its
                // own asset id and unique id.
                if (!existingRow)
                {
                    archiveTableRowToUpdate.ItemArray = row.ItemArray;
                    archiveTableRowToUpdate[AssetRegisterMetadata.AssetIDRefName] = assetId;
                    archiveTableRowToUpdate[IDMetadata.UniqueIDRefName] = uniqueId;
                }

                archiveTableRowToUpdate["assetName"] = archiveTableRowToUpdate["assetName"];// Asset split: making this updatable from grid

                // When valuation dates stay as they are, the row is timestamped with the previous
                // year's post-revaluation adjustment timestamp.
                if (!requiredToChangeValDateToAcqDate)
                {
                    var postAdjTimeStamp = FinancialYearHelper.Instance.GetPostRevalAdjTimeStamp(previousFinancialYear);
                    archiveTableRowToUpdate[AssetArchiveMetadata.TimestampRefName] = postAdjTimeStamp;
                }
                // The four steps run in this order inside one edit, so the row's values change
                // only when EndEdit completes. An exception from any step leaves the edit open.
                CalculateOpeningBalance(splitHelperInfo.OriginalAssetArchiveRow, archiveTableRowToUpdate, components, assetSplitPercentage, connection, allowZeroSplitPercentage);
                UpdateAcqusitionType(splitHelperInfo.OriginalAssetArchiveRow, archiveTableRowToUpdate, components);
                UpdateDimensionsForComponents(archiveTableRowToUpdate, dimensionKeyValuePairs);
                ChangeToCorrectValuationDate(splitHelperInfo.OriginalAssetArchiveRow, archiveTableRowToUpdate, components, requiredToChangeValDateToAcqDate);
                archiveTableRowToUpdate.EndEdit();
                //Add the modified row with opening balance archive
                if (!existingRow)
                {
                    // Only new rows are appended; reused rows are already in the table.
                    archiveTable.Rows.Add(archiveTableRowToUpdate);
                }
            }
        }

        /// <summary>
        /// Copies every taxation record of the source asset to each split asset, scaling the base
        /// value by that asset's percentage. The source records are left untouched.
        /// </summary>
        public void CopyTaxationRecords(int fromAssetUniqueId, IEnumerable<AssetSplitInfo> toAssetSplitInfos, string assetCategoryName, DbConnection connection, DateTime disposedDate)
        {
            var taxationRows = new List<DataRow>();
            // Records are selected by parent name and parent id, passed as parameters.
            var taxationWhereCondition = String.Format(" [{0}] = @assetCategory and [{1}] = @internalId ", AssetRegisterMetadata.ParentNameRefName, AssetRegisterMetadata.ParentIDRefName);
            var taxationParamDictionary = new Dictionary<string, object>
                {
                    {"@assetCategory", assetCategoryName},
                    {"@internalId", fromAssetUniqueId}
                };
            var taxationWherePackage = new WherePackage(taxationWhereCondition, taxationParamDictionary);
            //Update taxation records
            var taxationDataMetaData = _metadata.GetMDListMetadata("Taxation").DataMetadata;
            // create new data table      
            using (var taxationDataTable = taxationDataMetaData.ToDataTable())
            {
                // create helper class for data table
                using (var taxationDTHelper = new MDDataTableHelper(taxationDataTable, DataMetadata.IsPersistantColumn, _databaseService))
                {
                    // Loads the source asset's taxation rows, restricted to persistent columns.
                    taxationDTHelper.FillDataTable(taxationWherePackage, connection);
                    DataRowCollection rows = taxationDTHelper.DataTable.Rows;
                    foreach (DataRow taxationRow in rows)
                    {
                        foreach (AssetSplitInfo assetSplitInfo in toAssetSplitInfos)
                        {
                            // Each copy is keyed to the target's AssetUniqueId, so split infos
                            // need that id set before this call.
                            int toAssetUniqueId = assetSplitInfo.AssetUniqueId;
                            var baseValue = DataSetHelper.GetPropertyValue<double>(taxationRow, TaxationScheduleComponentDescriptor.ColumnBaseValue);
                            DataRow copiedTaxationDataRow = taxationDTHelper.DataTable.NewRow();
                            copiedTaxationDataRow[TaxationScheduleComponentDescriptor.ColumnParentName] = taxationRow[TaxationScheduleComponentDescriptor.ColumnParentName];
                            copiedTaxationDataRow[TaxationScheduleComponentDescriptor.ColumnParentId] = toAssetUniqueId;
                            copiedTaxationDataRow[TaxationScheduleComponentDescriptor.ColumnComponentName] = taxationRow[TaxationScheduleComponentDescriptor.ColumnComponentName];
                            // With a base value of 8000 and splits of 60 and 40, the copies get
                            // 4800 and 3200. Two source rows and three split infos give six new
                            // rows.
                            copiedTaxationDataRow[TaxationScheduleComponentDescriptor.ColumnBaseValue] = assetSplitInfo.AssetSplitPercentage * baseValue/100;
                            copiedTaxationDataRow[TaxationScheduleComponentDescriptor.ColumnDepreciationModel] = taxationRow[TaxationScheduleComponentDescriptor.ColumnDepreciationModel];
                            copiedTaxationDataRow[TaxationScheduleComponentDescriptor.ColumnResidualPercentage] = taxationRow[TaxationScheduleComponentDescriptor.ColumnResidualPercentage];
                            copiedTaxationDataRow[TaxationScheduleComponentDescriptor.ColumnEffectiveDate] = taxationRow[TaxationScheduleComponentDescriptor.ColumnEffectiveDate];
                            copiedTaxationDataRow[TaxationScheduleComponentDescriptor.ColumnEffectiveLife] = taxationRow[TaxationScheduleComponentDescriptor.ColumnEffectiveLife];
                            copiedTaxationDataRow[TaxationScheduleComponentDescriptor.ColumnWriteOffDate] = taxationRow[TaxationScheduleComponentDescriptor.ColumnWriteOffDate];
                            copiedTaxationDataRow[TaxationScheduleComponentDescriptor.ColumnSaleProceeds] = taxationRow[TaxationScheduleComponentDescriptor.ColumnSaleProceeds];
                            taxationRows.Add(copiedTaxationDataRow);
                        }
                    }

                    // New rows are added only after both loops finish, since adding to the Rows
                    // collection while iterating it would end the enumeration with an exception.
                    taxationRows.ForEach(copiedTaxationDataRow => taxationDTHelper.DataTable.Rows.Add(copiedTaxationDataRow));
                    taxationDTHelper.UpdateDataTable(connection,true);
                }
            }
        }

        /// <summary>
        /// Logger named after this class, shared by all instances.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(SplitUtility));

    }
}

/*
 * Extension methods on asset DataRows that read identity fields, decide whether an asset was
 * acquired or disposed within a date window or relative to close 1, prepare a row for valuation,
 * check and fetch opening balances, store a key photo and clear valuation columns. Financial-year
 * boundaries, the current year and the revaluation adjustment phase all come from
 * FinancialYearHelper.Instance, so results depend on its state at call time. Disposal status comes
 * from a passed IAssetDisposalManager when one is given, and otherwise from the static
 * AssetDisposalManager.GetDisposedAsset lookup. EvaluateTo runs SetDefaults before
 * ApplyAllCalculationsTo, so the calculations see the period dates and opening WDVs that
 * SetDefaults writes into the row.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using PostSharp.Aspects;

using log4net;
using Cysalix.Common.Util;
using Cysalix.Data;
using Cysalix.Data.Database;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Metadata;
using MyData.Components.ValuationPeriod.Data;
using MyData.Components.ValuationPeriod;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;

namespace MyData.Components.AssetRegister
{
    public static class AssetDataRowHelper
    {
        #region static fields
        /// <summary>
        /// Records disposed assets that have no disposal record at Error level, and skipped OpenWDV
        /// columns at Debug level.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(AssetDataRowHelper));

        #endregion

        #region PUBLIC EXTENSION METHODS
        /// <summary>
        /// Field&lt;int&gt; throws InvalidCastException when "uniqueID" holds DBNull, so a row
        /// without a saved identity cannot be used by the disposal and valuation lookups below.
        /// </summary>
        public static int GetUniqueID(this DataRow assetRecord)
        {
            return assetRecord.Field<int>("uniqueID");
        }

        /// <summary>
        /// Field&lt;string&gt; returns null for DBNull, so a missing asset ID shows up as null, for
        /// example in the error messages below.
        /// </summary>
        public static string GetAssetID(this DataRow assetRecord)
        {
            return assetRecord.Field<string>("assetID");
        }

        /// <summary>
        /// This is decided only by the table name, with an ordinal, case-sensitive match: a table
        /// named "roads_archived" counts, but "Roads_Archived" does not.
        /// </summary>
        public static bool IsArchive(this DataRow assetRecord)
        {
            return assetRecord.Table.TableName.Contains("_archived");
        }

        /// <summary>
        /// Reads the requested row version, so during BeginEdit the default version returns the
        /// proposed value. Null or DBNull counts as visible, and any non-boolean value makes the
        /// cast throw.
        /// </summary>
        public static Boolean IsInvisible(this DataRow assetRecord, DataRowVersion rowVersion = DataRowVersion.Default)
        {
            var result = assetRecord["invisible", rowVersion];
            if (result == null || result == DBNull.Value)
            {
                return false;
            }

            return (Boolean)result;
        }

        public static bool IsAcquired(this DataRow assetRecord, IAssetCategoryMetadata metadata,
                                     ValuationComponentDescriptor component, DateTime startDate, DateTime endDate)
        {
            // Equal start and end dates pass this check; only a reversed window is rejected.
            if (startDate > endDate)
            {
                throw new ArgumentException("Start date must be earlier than end date");
            }

            // The three guards run in order, so a bad window is reported before a category
            // mismatch, and a category mismatch before a foreign component.
            if (!metadata.DataMetadata.IsInstance(assetRecord))
            {
                throw new ArgumentException("Asset record must be instance of the given category metadata", "assetRecord");
            }

            if (!metadata.ValuationOutputs.Any(descriptor => descriptor.Equals(component)))
            {
                throw new ArgumentException("Valuation component must be from the given category metadata");
            }

            // The column is named by the component's acquisition-date field, and a row with no
            // value is treated as not acquired rather than as an error.
            var value = assetRecord[component.AcqusitionDate];
            if (value == null || value == DBNull.Value)
            {
                return false;
            }

            // The raw value is converted to DateTime before the window test, which passes true for
            // both boundary flags.
            var acquisitionDate = Cysalix.Common.Util.DataConverter.ConvertData<System.Object, DateTime>(value);
            return DateTimeHelper.IsBetween(acquisitionDate, startDate, endDate, true, true);
        }

        /// <summary>
        /// Is acquired?
        /// </summary>
        /// <param name="valuationPeriodDataRow">Valuation period data of the financial year; may be null.</param>
        public static bool IsAcquiredAfterClose1(this DataRow assetRecord, IAssetCategoryMetadata metadata,
                                     ValuationComponentDescriptor component, int financialYear,
                                     ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow,
                                     IAssetDisposalManager assetDisposalManager)
        {
            // Validation runs only when period data is supplied: its period's start date must fall
            // in financialYear, and its table name must equal the name generated from this
            // category and component. A null row skips both checks.
            if (valuationPeriodDataRow != null)
            {
                if (valuationPeriodDataRow.ValuationPeriodsRow != null)
                {
                    if(FinancialYearHelper.Instance.GetFinancialYear(valuationPeriodDataRow.ValuationPeriodsRow.startDate) != financialYear)
                    {
                        throw new ArgumentException("Invalid close 1, different financial year",
                        "close1");
                    }
                }

                var table = ValuationPeriodDataSet.GenerateTableName(metadata, component);
                if(table != valuationPeriodDataRow.TableName)
                {
                    throw new ArgumentException("Invalid close 1, different valuation information",
                        "close1");
                }
            }

            // The window is the whole of financialYear, from its start date to its end date.
            var startDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(financialYear);
            var endDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(financialYear);

            //not acquired, so acquired after close 1 is false
            if(!assetRecord.IsAcquired(metadata, component, startDate, endDate))
            {
                return false;
            }

            // For the current year, an acquisition can only count as after close 1 while the
            // revaluation adjustment phase is active; outside it the answer is false.
            var currentFinancialYear = FinancialYearHelper.Instance.CurrentFinancialYear;
            if (currentFinancialYear == financialYear)
            {
                if(!FinancialYearHelper.Instance.IsInRevaluationAdjustmentPhase)
                {
                    return false;
                }

                if (valuationPeriodDataRow != null)
                {
                    // With period data present, the asset counts as acquired after close 1 exactly
                    // when that data does not hold a valid close 1.
                    return !valuationPeriodDataRow.IsValidClose1();
                }
                else
                {
                    //no data found, check whether asset has been disposed after close 1
                    if(!assetRecord.IsDisposed(metadata, startDate, endDate, assetDisposalManager) )
                    {
                        return true;
                    }
                    else
                    {
                        // The financial year passed on is recomputed from endDate. For example, in
                        // the current year during the adjustment phase with no period data, an
                        // undisposed asset gives true, and a disposed one gives the disposal
                        // record's close-1 flag.
                        return
                            assetRecord.IsDisposedAfterClose1(metadata, FinancialYearHelper.Instance.GetFinancialYear(endDate), assetDisposalManager);
                    }
                }
            }
            else
            {
                // For any year other than the current one, missing period data is accepted only
                // for an asset disposed within the year; otherwise the call throws.
                if (valuationPeriodDataRow == null)
                {
                    if (assetRecord.IsDisposed(metadata, startDate, endDate, assetDisposalManager))
                    {
                        return
                            assetRecord.IsDisposedAfterClose1(metadata, FinancialYearHelper.Instance.GetFinancialYear(endDate), assetDisposalManager);
                    }

                    throw  new ArgumentException("Invalid valuation period data", "valuationPeriodDataRow");
                }

                return !(valuationPeriodDataRow.IsValidClose1());
            }
        }

        /// <summary>
        /// Returns false when no disposal record is found. With a connection and no manager, the
        /// static lookup queries through that connection. With a manager, the connection is not
        /// used.
        /// </summary>
        public static bool IsDisposed(this DataRow assetRecordRow,
            IAssetCategoryMetadata metadata, DateTime startDate, DateTime endDate, IAssetDisposalManager assetDisposalManager = null, DbConnection connection = null)
        {
            if (startDate > endDate)
            {
                throw new ArgumentException("Start date must be earlier than end date");
            }

            if (!metadata.DataMetadata.IsInstance(assetRecordRow))
            {
                throw new ArgumentException("Asset record must be instance of the given category metadata", "assetRecordRow");
            }
            
            var uniqueID = assetRecordRow.GetUniqueID();
            DisposedAsset disposalAssetRecord;
            // The choice of source matters to callers: a supplied manager answers from whatever it
            // has loaded, while the static call looks the record up directly.
            if (assetDisposalManager == null)
            {
                disposalAssetRecord = AssetDisposalManager.GetDisposedAsset(metadata.Identifier, uniqueID, connection);
            }
            else
            {
                disposalAssetRecord = assetDisposalManager.GetDisposedAssetRecord(metadata.Identifier, uniqueID);
            }

            if (disposalAssetRecord == null)
            {
                return false;
            }

            // The disposal date is tested against the window with both boundary flags set,
            // matching the acquisition test.
            var result = DateTimeHelper.IsBetween(disposalAssetRecord.DisposalDate, startDate, endDate, true, true);
            return result;
        }

        /// <summary>
        /// Returns the disposal record's DisposedBetweenC1andC2 flag, but only for assets disposed
        /// within financialYear; disposals outside that year give false.
        /// </summary>
        public static bool IsDisposedAfterClose1(this DataRow assetRecordRow, IAssetCategoryMetadata metadata, int financialYear, IAssetDisposalManager assetDisposalManager)
        {
            var startDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(financialYear);
            var endDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(financialYear);
            if (!assetRecordRow.IsDisposed(metadata, startDate, endDate, assetDisposalManager))
            {
                return false;
            }

            var uniqueID = assetRecordRow.GetUniqueID();
            // The record is fetched again from the manager after IsDisposed has confirmed a
            // disposal. A null here is logged with the category, uniqueID and asset ID, and then
            // raised as an ArgumentException.
            var disposalAssetRecord = assetDisposalManager.GetDisposedAssetRecord(metadata.Identifier, uniqueID);
            if (disposalAssetRecord == null)
            {
                var message = string.Format("{0} record with uniqueID {1} and assetID {2} is disposed, but does not have a disposal record.",
                        metadata.Identifier, uniqueID, assetRecordRow.GetAssetID());
                logger.Error(message);
                throw new ArgumentException("A disposed asset record must have a DisposedAsset", "assetDisposalManager");
            }

            return disposalAssetRecord.DisposedBetweenC1andC2;
        }


        /// <summary>
        /// The period start defaults to the current financial-year start, unless that start is
        /// after valuationDate. For example, with a current start of 2023-07-01 and a valuationDate
        /// of 2022-12-31, the start of the year containing 2022-12-31 is used instead.
        /// </summary>
        [MethodValuationLog(LogLevel = LogLevel.Debug)]
        [ChangeFinancialPeriodOnLateArgs]
        public static void EvaluateTo(this DataRow assetRecord,
                                      IAssetCategoryMetadata metadata,
                                      DateTime valuationDate,
                                      DbConnection connection = null)
        {
            var financialPeriodStartDate = FinancialYearHelper.Instance.CurrentStartDate;
            if (financialPeriodStartDate > valuationDate)
            {
                financialPeriodStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(valuationDate);
            }

            assetRecord.EvaluateTo(metadata, valuationDate, financialPeriodStartDate, connection);
        }

        [MethodValuationLog(LogLevel = LogLevel.Debug)]
        public static void EvaluateTo(this DataRow assetRecord,
                                      IAssetCategoryMetadata metadata,
                                      DateTime valuationDate,
                                      DateTime financialPeriodStartDate,
                                      DbConnection connection = null)
        {
            // The table's column-changed setting is saved and turned off while defaults and
            // calculations write to the row, then restored to its saved value, so handlers do not
            // fire for each intermediate write.
            var metadataMetadata = metadata.DataMetadata;
            var enable = DataMetadata.IsColumnChangedEnabled(assetRecord.Table);
            metadataMetadata.EnableColumnChanged(assetRecord.Table, false);

            assetRecord.SetDefaults(metadata, valuationDate, financialPeriodStartDate, connection);

            // Passes null as the field list, whereas the overload below passes the caller's list
            // of fields.
            metadataMetadata.ApplyAllCalculationsTo(assetRecord, null);

            metadataMetadata.EnableColumnChanged(assetRecord.Table, enable);
        }

        [MethodValuationLog(LogLevel = LogLevel.Debug)]
        public static void EvaluateTo(this DataRow assetRecord,
                                      IAssetCategoryMetadata metadata,
                                      DateTime valuationDate,
                                      DateTime financialPeriodStartDate, 
                                      IEnumerable<string> fieldList, 
                                      DbConnection connection = null)
        {
            // Same sequence as the overload above, but the calculation step receives the caller's
            // fieldList; the defaults step still writes every open WDV.
            var metadataMetadata = metadata.DataMetadata;
            var enable = DataMetadata.IsColumnChangedEnabled(assetRecord.Table);
            metadataMetadata.EnableColumnChanged(assetRecord.Table, false);

            assetRecord.SetDefaults(metadata, valuationDate, financialPeriodStartDate, connection);
            metadataMetadata.ApplyAllCalculationsTo(assetRecord, fieldList);
 
            metadataMetadata.EnableColumnChanged(assetRecord.Table, enable);
        }

        /// <summary>
        /// Both date columns and "uniqueID" must exist in the table, because the indexer throws on
        /// an unknown column name. All writes happen inside one BeginEdit/EndEdit pair, so the row
        /// commits them together.
        /// </summary>
        [MethodValuationLog(LogLevel = LogLevel.Verbose)]
        public static void SetDefaults(this DataRow row, IAssetCategoryMetadata metadata, DateTime valuationEndDate,
                                       DateTime financialPeriodStartDate, DbConnection connection = null)
        {
            {
                row.BeginEdit();

                row["valuationPeriodEndDate"] = valuationEndDate;
                row["financialPeriodStartDate"] = financialPeriodStartDate;

                setOpenWDVData(row, financialPeriodStartDate, metadata.Identifier, metadata.ValuationOutputs, connection);

                row.EndEdit();
            }

        }


        /// <summary>
        /// Stores each component's opening written-down value for the financial period starting at
        /// financialPeriodStartDate, keyed by category, uniqueID and component name.
        /// </summary>
        [MethodValuationLog(LogLevel = LogLevel.Debug)]
        private static void setOpenWDVData(DataRow row, DateTime financialPeriodStartDate, string categoryNameIdentifier,
            IEnumerable<ValuationComponentDescriptor> valuationOutputs, DbConnection connection = null)
        {
            // A direct cast, so a DBNull uniqueID throws InvalidCastException before any component
            // is processed.
            int uniqueID = (int)row["uniqueID"];
            foreach (var valuationComponentDescriptor in valuationOutputs)
            {
                // Components whose OpenWDV column is absent from this table are skipped with a
                // debug message rather than failing the whole row.
                if (!row.Table.Columns.Contains(valuationComponentDescriptor.OpenWDV))
                {
                    logger.DebugFormat("OpenWDV field '{0}' not found in '{1}'", valuationComponentDescriptor.OpenWDV,
                                       categoryNameIdentifier);
                    continue;
                }

                var value = ValuationPeriodManager.Instance.GetOpenWDV(financialPeriodStartDate, categoryNameIdentifier,
                                                                       uniqueID,
                                                                       valuationComponentDescriptor.ComponentName, connection);

                // A NaN result is stored as 0, so a missing opening value reads as zero in later
                // calculations; any other value, including a negative one, is stored unchanged.
                if (double.IsNaN(value))
                {
                    row[valuationComponentDescriptor.OpenWDV] = 0;
                }
                else
                {
                    row[valuationComponentDescriptor.OpenWDV] = value;
                }
            }

        }


        /// <summary>
        /// Determines whether [is valuation is required] [the specified asset row].
        /// Let's say the asset spans a valuation period of starting at B, ending at C.  
        /// Let's say C happens in the next financial period.  
        /// We look at when the information was acquired, the acquisition date. 
        /// - If the acquisition date falls somewhere between B and C then we 
        /// don't need an opening balance. 
        /// - If the acquisition date is before B, we have to get an opening balance. 
        /// </summary>
        /// <param name="assetRow">The asset row.</param>
        /// <param name="assetCategory">The asset category.</param>
        /// <param name="valuationComponentDescriptor">The valuation component descriptor.</param>
        /// <param name="evalDate">The eval date.</param>
        /// <returns>
        ///   <c>true</c> if [is valuation is required] [the specified asset row]; otherwise, <c>false</c>.
        /// </returns>
        public static bool RequireOpeningBalance(this DataRow assetRow, IAssetCategoryMetadata assetCategory,
            ValuationComponentDescriptor valuationComponentDescriptor, DateTime evalDate, IAssetDisposalManager disposalManager = null, DbConnection connection = null)
        {
            // get current financial year start date
            var dateTimeStartClose2 = FinancialYearHelper.Instance.GetFinancialYearStartDate(evalDate);

            // is it disposed
            if (assetRow.IsInvisible())
            {
                // An invisible row is handled as a disposed asset, and its disposal date decides
                // whether an opening balance can apply.
                DisposedAsset disposedAssetRecords;
                if (disposalManager != null)
                {
                    disposedAssetRecords = disposalManager.GetDisposedAssetRecord(assetCategory.Identifier, assetRow.GetUniqueID());
                }
                else
                {
                    // With no manager supplied, a new one is built and loaded for this category
                    // only, and the record itself is then read through the static lookup.
                    disposalManager = new AssetDisposalManager(DatabaseService.TEMPHACK);
                    disposalManager.LoadData(new[] { assetCategory.Identifier }, connection);
                    disposedAssetRecords = AssetDisposalManager.GetDisposedAsset(assetCategory.Identifier, assetRow.GetUniqueID(), connection);
                }

                // if no valid disposal date 
                if (disposedAssetRecords == null)
                {
                    // A disposed asset with no disposal record is logged as an error and answered
                    // with false instead of throwing.
                    var message = string.Format("{0} record with uniqueID {1} and assetID {2} is disposed, but does not have a disposal record.",
                        assetCategory.Identifier, assetRow.GetUniqueID(), assetRow.GetAssetID());
                    logger.Error(message);
                    return false;
                }

                // A disposal before the start of evalDate's financial year means no opening
                // balance; a disposal on or after that start lets the checks continue.
                if (disposedAssetRecords.DisposalDate < dateTimeStartClose2)
                {
                    return false;
                }
            }

            // A table without this component's valuation-date column never requires an opening
            // balance.
            if (!assetRow.Table.Columns.Contains(valuationComponentDescriptor.ValuationDate))
            {
                return false;
            }


            // get valuation date
            var valuationDate = assetRow.GetPropertyValue(valuationComponentDescriptor.ValuationDate, DateTime.MinValue);
            if (valuationDate == DateTime.MinValue)
            {
                // no valuation done
                return false;
            }

            // A missing acquisition date also gives false, using the same DateTime.MinValue
            // sentinel as the valuation date.
            var acquisitionDate = assetRow.GetPropertyValue(valuationComponentDescriptor.AcqusitionDate, DateTime.MinValue);
            if (acquisitionDate == DateTime.MinValue)
            {
                return false;
            }

            // check if asset acquired before
            return (acquisitionDate < dateTimeStartClose2);
        }


        /// <summary>
        /// Get valuation data from previous financial year.
        /// </summary>
        /// <param name="assetRow">The asset row.</param>
        /// <param name="componentDescriptor">The valuation component descriptor.</param>
        [MethodValuationLog(LogLevel = LogLevel.Debug)]
        public static ValuationPeriodDataSet.ValuationPeriod_DataRow GetOpeningBalance(this DataRow assetRow,
            IAssetCategoryMetadata categoryMetadata,
            ValuationComponentDescriptor componentDescriptor,
            DateTime evalDate,
            DbConnection connection = null)
        {

            // get unique ID
            var uniqueID = assetRow.GetUniqueID();

            // start of current financial year
            var lastFinancialDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(evalDate);

            // The period is looked up by the start date of evalDate's financial year, with null as
            // the second argument. When no period exists, null is returned and no component query
            // is made.
            var prevValuationPeriodRow = ValuationPeriodManager.Instance.GetValuationPeriod(lastFinancialDate, null);

            if (prevValuationPeriodRow == null)
            {
                return null;
            }

            // get component valuation data
            var prevValuationRow = ValuationPeriodManager.Instance.GetValuationPeriodData(prevValuationPeriodRow, categoryMetadata.Identifier, uniqueID, componentDescriptor.ComponentName, connection);

            // May also be null when the period exists but holds no data for this asset and
            // component.
            return prevValuationRow;
        }


        #region key photo
        [MethodValuationLog(LogLevel = LogLevel.Debug)]
        public static void SaveKeyPhoto(this DataRow row, Image keyPhoto, DbConnection connection = null)
        {
            // The image is encoded as JPEG into memory and the bytes are written to the "KeyPhoto"
            // column. EndEdit sits in finally so the edit is closed even when encoding throws.
            try
            {
                row.BeginEdit();

                using (var stream = new MemoryStream())
                {
                    keyPhoto.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                    var buffer = stream.ToArray();
                    row["KeyPhoto"] = buffer;
                }
            }
            finally
            {
                row.EndEdit();
            }
        }
        #endregion

        /// <summary>
        /// For each of the nine valuation columns that exists, sets both the column's DefaultValue
        /// and this row's value to DBNull. Because DefaultValue belongs to the column, rows added
        /// to the table later also start with DBNull there. Columns[name] returns null for an
        /// absent name, so missing columns are skipped.
        /// </summary>
        public static void SetRowDefaultsToNull(this DataRow row, ValuationComponentDescriptor component)
        {
            row.BeginEdit();
            if (row.Table.Columns[component.DailyDepreciation] != null)
            {
                row.Table.Columns[component.DailyDepreciation].DefaultValue = DBNull.Value;
                row[component.DailyDepreciation] = DBNull.Value;
            }
            if (row.Table.Columns[component.OpenWDV] != null)
            {
                row.Table.Columns[component.OpenWDV].DefaultValue = DBNull.Value;
                row[component.OpenWDV] = DBNull.Value;
            }
            if (row.Table.Columns[component.RUL] != null)
            {
                row.Table.Columns[component.RUL].DefaultValue = DBNull.Value;
                row[component.RUL] = DBNull.Value;
            }
            if (row.Table.Columns[component.RV] != null)
            {
                row.Table.Columns[component.RV].DefaultValue = DBNull.Value;
                row[component.RV] = DBNull.Value;
            }
            if (row.Table.Columns[component.ResidualPercentage] != null)
            {
                row.Table.Columns[component.ResidualPercentage].DefaultValue = DBNull.Value;
                row[component.ResidualPercentage] = DBNull.Value;
            }
            if (row.Table.Columns[component.ResidualValue] != null)
            {
                row.Table.Columns[component.ResidualValue].DefaultValue = DBNull.Value;
                row[component.ResidualValue] = DBNull.Value;
            }
            if (row.Table.Columns[component.UL] != null)
            {
                row.Table.Columns[component.UL].DefaultValue = DBNull.Value;
                row[component.UL] = DBNull.Value;
            }
            if (row.Table.Columns[component.URR] != null)
            {
                row.Table.Columns[component.URR].DefaultValue = DBNull.Value;
                row[component.URR] = DBNull.Value;
            }
            if (row.Table.Columns[component.WDV] != null)
            {
                row.Table.Columns[component.WDV].DefaultValue = DBNull.Value;
                row[component.WDV] = DBNull.Value;
            }
            row.EndEdit();
        }

        /// <summary>
        /// Lists the same nine component field names in the same order that SetRowDefaultsToNull
        /// clears them. The list is built only from component and does not check whether the row's
        /// table has these columns.
        /// </summary>
        public static IEnumerable<string> GetValuationFields(this DataRow row, ValuationComponentDescriptor component)
        {
            var result = new List<string>();
            result.Add(component.DailyDepreciation);
            result.Add(component.OpenWDV);
            result.Add(component.RUL);
            result.Add(component.RV);
            result.Add(component.ResidualPercentage);

            result.Add(component.ResidualValue);
            result.Add(component.UL);
            result.Add(component.URR);
            result.Add(component.WDV);
            return result;
        }


        #endregion
    }
}

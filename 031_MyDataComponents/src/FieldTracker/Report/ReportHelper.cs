/*
 * Builds the data behind a field-tracking timeline report. GetTrackedFields reads which fields of
 * an asset table are tracked and maps them to field metadata items. GetFieldValueTimeRange takes
 * one of those fields and turns its change records into time ranges per asset. Each change holds
 * its value from its change date until the next change of the same asset, or until the end of the
 * period. A value recorded before the period covers the span from the period start to the asset's
 * first change. Each method opens its own FieldTrackerDataSet, initialises it, and disposes it
 * before returning.
 */
using System;
using System.Collections.Generic;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.FieldTracker.Data;
using MyData.Data;
using MyData.Metadata;

namespace MyData.Components.FieldTracker.Report
{
    public class ReportHelper
    {
        /// <summary>
        /// Returns an empty array when the table has no tracked fields. A tracked name with no
        /// metadata item, or whose item has an empty RefName, is dropped, so the result can be
        /// shorter than the tracked list.
        /// </summary>
        public static IFieldItem[] GetTrackedFields(IDataMetadata assetDataMetadata, IDatabaseService databaseService)
        {
            using (var fieldTrackerDataSet = new FieldTrackerDataSet(databaseService))
            {
                // InitDataSet runs before the FieldTracker adapter is read; both methods follow
                // this order.
                fieldTrackerDataSet.InitDataSet();
                var fieldTrackerDataAdapter = fieldTrackerDataSet.FieldTracker;
                var trackedFields = fieldTrackerDataAdapter.GetTrackedFields(assetDataMetadata.TableName);
                if (trackedFields.Length == 0)
                {
                    return new IFieldItem[0];
                }

                var fieldItemsWithName = new List<IFieldItem>();
                IFieldItem fieldItem;
                foreach (var trackedField in trackedFields)
                {
                    fieldItem = assetDataMetadata.GetFieldItem(trackedField);
                    if (fieldItem != null && !string.IsNullOrEmpty(fieldItem.RefName))
                    {
                        fieldItemsWithName.Add(fieldItem);
                    }
                }

                return fieldItemsWithName.ToArray();
            }
        }

        /// <summary>
        /// The period is cut to working hours. For example, startDate 14:20 on day 3 and endDate on
        /// day 10, with hours 08:00 to 17:00, become day 3 08:00 and day 9 17:00. So the end day
        /// itself is excluded.
        /// </summary>
        public static FieldValueTimeRangeWrapper[] GetFieldValueTimeRange(IAssetCategoryMetadata asset, IFieldItem fieldItem, TimeSpan workingHrStartTime, TimeSpan workingHrEndTime, DateTime startDate, DateTime endDate, IDatabaseService databaseService)
        {
            var reportInfos = new List<FieldValueTimeRangeWrapper>();

            // Strip the time from the date part, then add the working hours start time
            startDate = startDate.Date.Add(workingHrStartTime); 

            // Strip the time from the date part, then minus a day, then add the working hours end time
            endDate = endDate.Date.AddDays(-1).Add(workingHrEndTime);

            using (var fieldTrackerDataSet = new FieldTrackerDataSet(databaseService))
            {
                fieldTrackerDataSet.InitDataSet();
                // Keyed by asset unique id, this holds the record that applied at startDate.
                // Entries are removed once used, so whatever is left after the main loop belongs
                // to assets with no change inside the period.
                var previousValuesOfAssetsChanged = fieldTrackerDataSet.FieldTracker.GetPreviousValues(asset.DataMetadata.TableName, fieldItem.RefName, startDate);
                // The loop finds a new asset only by comparing a record's ParentUniqueId with the
                // one before it, and it ends each range at the following record. Ranges therefore
                // come out right only when records arrive grouped by asset and ordered by change
                // date within each asset.
                var changedDataRecords = fieldTrackerDataSet.FieldTracker.GetDataRecord(asset.DataMetadata.TableName, fieldItem.RefName, startDate, endDate);
                var assetRows = new DatabaseRepository(asset.DataMetadata, databaseService);

                // -1 marks that no asset has been seen yet, so the first record triggers a
                // source-row lookup.
                var previousAssetUniqueId = -1;
                IAsset sourceAsset = null;
                for (var counter = 0; counter < changedDataRecords.Length; counter++)
                {
                    var fieldTrackerData = changedDataRecords[counter];
                    var reportParam = new ReportParameter();
                    reportParam.FieldTracker = fieldTrackerData;
                    reportParam.AssetCategory = asset.UIMetadata.DisplayName;
                    reportParam.FieldDescription = fieldItem.Description;
                    reportParam.WorkHrStart = workingHrStartTime;
                    reportParam.WorkHrEnd = workingHrEndTime;

                    // first instance of a new asset, fetch the source data
                    if (previousAssetUniqueId != fieldTrackerData.ParentUniqueId)
                    {
                        previousAssetUniqueId = fieldTrackerData.ParentUniqueId;
                        sourceAsset = null;
                        // There is one query per asset, made on its first record. If no row is
                        // found, the record is skipped, and sourceAsset stays null. The asset's
                        // previous-value entry is also not consumed here, so the final loop
                        // queries that asset again.
                        var sourceAssetTable = assetRows.GetRows(new WherePackage(string.Format("{0} = {1}", "uniqueID", previousAssetUniqueId)));
                        if (sourceAssetTable.Rows.Count == 0)
                        {
                            continue;
                        }
                        var sourceRow = sourceAssetTable.Rows[0];
                        sourceAsset = Asset.Create(asset.DataMetadata.TableName, sourceRow);

                        reportParam.SourceAsset = sourceAsset;

                        // Check if the asset also has PREVIOUS tracking data
                        if (previousValuesOfAssetsChanged.ContainsKey(previousAssetUniqueId))
                        {
                            // Start from startDate, up to the first date of the tracking data
                            var firstParam = new ReportParameter();
                            firstParam.FieldTracker = previousValuesOfAssetsChanged[previousAssetUniqueId];
                            firstParam.AssetCategory = asset.UIMetadata.DisplayName;
                            firstParam.FieldDescription = fieldItem.Description;
                            firstParam.WorkHrStart = workingHrStartTime;
                            firstParam.WorkHrEnd = workingHrEndTime;
                            firstParam.StartTime = startDate;
                            // The earlier value's range ends exactly where the first in-period
                            // change begins.
                            firstParam.EndTime = fieldTrackerData.ChangeDate;
                            firstParam.SourceAsset = sourceAsset;
                            var firstReportInfo = new FieldValueTimeRangeWrapper(firstParam);
                            reportInfos.Add(firstReportInfo);

                            // Remove it from the list of previous values data
                            previousValuesOfAssetsChanged.Remove(previousAssetUniqueId);
                        }
                    }

                    // Check if we are at the end
                    Data.FieldTracker nextFieldTrackerOfSameAsset = null;
                    // The range end is chosen here. The last record overall, or a record followed
                    // by a different asset, runs to endDate. Otherwise the range ends at the next
                    // record's ChangeDate. For example, changes on days 4 and 6 give the ranges
                    // day 4 to day 6 and day 6 to endDate.
                    if (counter == changedDataRecords.Length - 1) // this is the last item
                    {
                        // endDate
                        nextFieldTrackerOfSameAsset = null;
                    }
                    else if (previousAssetUniqueId == changedDataRecords[counter + 1].ParentUniqueId) // the next data is the same unique id
                    {
                        // from the changed date, until the start date of the next changed value
                        nextFieldTrackerOfSameAsset = changedDataRecords[counter + 1];
                    }

                    // A null sourceAsset means the asset's row was not found, so none of that
                    // asset's records produce a range.
                    if (sourceAsset != null)
                    {
                        var endTime = nextFieldTrackerOfSameAsset == null ? endDate : nextFieldTrackerOfSameAsset.ChangeDate;
                        reportParam.SourceAsset = sourceAsset;
                        reportParam.StartTime = fieldTrackerData.ChangeDate;
                        reportParam.EndTime = endTime;
                        var reportInfo = new FieldValueTimeRangeWrapper(reportParam);
                        reportInfos.Add(reportInfo);
                    }
                }

                // iterate through all remaining 'previousvalues', these assets have no change within the range
                foreach (var previousValue in previousValuesOfAssetsChanged)
                {
                    var assetUniqueId = previousValue.Key;
                    // Each such asset gets a single range from startDate to endDate carrying its
                    // earlier value. Assets whose row is missing are skipped.
                    var sourceAssetTable = assetRows.GetRows(new WherePackage(string.Format("{0} = {1}", "uniqueID", assetUniqueId)));
                    if (sourceAssetTable.Rows.Count == 0)
                    {
                        continue;
                    }

                    var sourceRow = sourceAssetTable.Rows[0];
                    sourceAsset = Asset.Create(asset.DataMetadata.TableName, sourceRow);

                    var reportParam = new ReportParameter();
                    reportParam.FieldTracker = previousValue.Value;
                    reportParam.AssetCategory = asset.UIMetadata.DisplayName;
                    reportParam.FieldDescription = fieldItem.Description;
                    reportParam.WorkHrStart = workingHrStartTime;
                    reportParam.WorkHrEnd = workingHrEndTime;
                    reportParam.StartTime = startDate;
                    reportParam.EndTime = endDate;
                    reportParam.SourceAsset = sourceAsset;
                    var reportInfo = new FieldValueTimeRangeWrapper(reportParam);
                    reportInfos.Add(reportInfo);
                }

                return reportInfos.ToArray();
            }
        }
    }

    /// <summary>
    /// Carries one range's inputs into a FieldValueTimeRangeWrapper: the tracking record whose
    /// value applies, the display labels, the working hours and the range bounds.
    /// </summary>
    public class ReportParameter
    {
        public FieldTracker.Data.FieldTracker FieldTracker { get; set; }

        public string AssetCategory { get; set; }
        
        public string FieldDescription { get; set; }

        public IAsset SourceAsset { get; set; }

        public TimeSpan WorkHrStart { get; set; }

        public TimeSpan WorkHrEnd { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }
    }
}

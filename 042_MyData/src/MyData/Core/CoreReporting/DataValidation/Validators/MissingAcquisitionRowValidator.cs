/*
 * Reports a missing acquisition row for each valuation component of an asset row whose current
 * acquisition date has no archived snapshot at a usable timestamp. A snapshot matches when its
 * acquisition date and valuation date both equal that acquisition date. First, every plugged-in
 * IReasonsToIgnoreRow is asked about the row, and any positive answer returns no errors.
 * Components whose acquisition date lies outside the span of known valuation periods are not
 * checked. For the rest, archive timestamps are read in ascending order, and the component passes
 * as soon as one timestamp survives isValidAcquisitionTimestamp.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;
using MyData.Util;

namespace MyData.Core.CoreReporting.DataValidation.Validators
{
    /// <summary>
    /// This validator is responsible for checking acquisition row for each 
    /// Not to raise false positive error for the asset that is excluded, the class provide a means for the class to plug in list of reasons for asset in question
    /// while performing this validation.
    /// </summary>
    public class MissingAcquisitionRowValidator : IAssetDataReportingValidator
    {
        private readonly IValuationPeriodManager valuationPeriodManager;
        private readonly IDatabaseService dbService;

        /// <summary>
        /// Bounds for acquisition dates worth checking. They are computed once at construction from
        /// the valuation periods known at that time.
        /// </summary>
        private readonly DateTime earliestPeriodStartDate;
        private readonly DateTime lastestPeriodEndDate;
        private readonly IReasonsToIgnoreRow[] listOfIgnoreReason;

        public MissingAcquisitionRowValidator(IValuationPeriodManager valuationPeriodManager,
                                              IDatabaseService dbService,
                                              IReasonsToIgnoreRow[] listOfreasons)
        {
            this.valuationPeriodManager = valuationPeriodManager;
            this.dbService = dbService;

            // Min and Max throw on an empty sequence, so at least one valuation period must exist
            // when the validator is built. The upper bound is the end of the financial year
            // containing the latest period start.
            earliestPeriodStartDate = valuationPeriodManager.ValuationPeriods.Min(period => period.startDate);
            DateTime maxStartDate = valuationPeriodManager.ValuationPeriods.Max(p => p.startDate);
            lastestPeriodEndDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(maxStartDate);

            //Initialize the reasons against which we need to match to exclude validation 
            listOfIgnoreReason = listOfreasons;
        }

        public IEnumerable<DataError> Validate(DataRow assetRow, IAssetCategoryMetadata assetCategory, DateTime statementDate)
        {
            List<DataError> errors = new List<DataError>();

            int id = assetRow.GetUniqueID();

            //Perform different validations on the result of processing the row and determine whether it should be ignored or not. 
            //Makes use of the defined set of reason to exlude the set.
            bool isIgnored = false;
            // An empty reason list skips opening a connection. Otherwise every reason is evaluated
            // on one shared open connection, with no early exit, and a single positive answer
            // ignores the row.
            if (listOfIgnoreReason.Length > 0)
            {
                using (var connection = dbService.CreateConnection())
                {
                    int reasonToIgnore = 0;
                    connection.Open();
                    foreach (IReasonsToIgnoreRow reason in listOfIgnoreReason)
                    {
                        if (reason.ShouldIgnore(assetRow, assetCategory, connection))
                        {
                            reasonToIgnore++;
                        }
                    }
                    if (reasonToIgnore > 0)
                        isIgnored = true;
                }
            }

            if (isIgnored)
                return errors;

            string archiveTableName = assetCategory.DataMetadata.TableName + "_archived";

            var valuationComponentsThatHaveAcquisitionDate = new Dictionary<ValuationComponentDescriptor, DateTime>();
            // Only components whose current acquisition date is set are collected. The stored
            // value is cast directly to DateTime.
            foreach (var valuationComponent in assetCategory.ValuationOutputs)
            {
                object currAcqDateObj = assetRow[valuationComponent.AcqusitionDate];
                if (currAcqDateObj != null && currAcqDateObj != DBNull.Value)
                {
                    valuationComponentsThatHaveAcquisitionDate.Add(valuationComponent, (DateTime)currAcqDateObj);
                }
            }

            if (!valuationComponentsThatHaveAcquisitionDate.Any())
                return new DataError[] { };

            using (var connection = dbService.CreateConnection())
            {
                foreach (var valuationComponentKvp in valuationComponentsThatHaveAcquisitionDate)
                {
                    // Example: take periods starting in financial years A and B, with B the
                    // latest. An acquisition date before year A's start or after year B's end is
                    // skipped without any query.
                    if (!valuationComponentKvp.Value.IsBetween(earliestPeriodStartDate, lastestPeriodEndDate))
                        continue;

                    // The connection is opened per component and closed in finally. This lets the
                    // next iteration call Open again even if the query or a timestamp check
                    // throws.
                    try
                    {
                        bool hasValidAcqRowTimestamp = false;

                        var bulkArchiveTimestamps = new List<DateTime>();
                        connection.Open();
                        using (var command = createGetOrderedTimestampQuery(id, archiveTableName, valuationComponentKvp.Key.AcqusitionDate, valuationComponentKvp.Key.ValuationDate, valuationComponentKvp.Value, connection))
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                bulkArchiveTimestamps.Add(reader.GetDateTime(0));
                            }
                        }

                        // Any stops at the first valid timestamp, so later timestamps cause no
                        // further period lookups. An empty list yields false and an error for the
                        // component.
                        bool isValid = bulkArchiveTimestamps.Any(acqRowTimestamp => isValidAcquisitionTimestamp(assetCategory, id, valuationComponentKvp.Key, valuationComponentKvp.Value, acqRowTimestamp, connection));
                        
                        if (isValid)
                            hasValidAcqRowTimestamp = true;

                        if (!hasValidAcqRowTimestamp)
                        {
                            string error = string.Format("'{0}' component is missing acquisition row.", valuationComponentKvp.Key.Description);
                            errors.Add(new DataError(error, null));
                        }
                    }
                    finally
                    {
                        if (connection.State != ConnectionState.Closed)
                            connection.Close();
                    }
                }
            }

            return errors;
        }

        private static DbCommand createGetOrderedTimestampQuery(int id, string archiveTableName, string acqDateFieldName, string valDateFieldName, DateTime currAcqDate, DbConnection connection)
        {
            DbCommand command = connection.CreateCommand();
            string sql = string.Format("SELECT [{0}] FROM {1}", "_Timestamp", archiveTableName);
            command.CommandType = CommandType.Text;
            command.CommandText = sql;

            string whereClause = string.Format("{0} = @id AND {1} = @currAcqDate AND {2} = @currAcqDate", "uniqueID", acqDateFieldName, valDateFieldName);

            var inputParameters = new Dictionary<string, object>();
            inputParameters.Add("@id", id);
            inputParameters.Add("@currAcqDate", currAcqDate);
            var whereClausePackage = new WherePackage(whereClause, inputParameters);
            whereClausePackage.ApplyTo(command);

            // ORDER BY is appended only after the where package has been applied, so it follows
            // the filter text in the final command.
            command.CommandText = string.Format("{0} ORDER BY {1}", command.CommandText, "_Timestamp");

            return command;
        }

        /// <summary>
        /// Returns false at the first failing test. The three stamp comparisons need no database
        /// access; the period and period-data lookups use the open connection.
        /// </summary>
        private bool isValidAcquisitionTimestamp(IAssetCategoryMetadata assetCategory, int recordUniqueId, ValuationComponentDescriptor component, DateTime currAcqusitionDate, DateTime dateTime, DbConnection connection)
        {
            if (isClose1Timestamp(dateTime))
                return false;

            if (isClose2Timestamp(dateTime))
                return false;

            // A timestamp that is unchanged by MDUtilities.ToBulkArchiveTimestamp counts as a
            // bulk-archive stamp and cannot be an acquisition row.
            if (isBulkArchiveTimestamp(dateTime))
                return false;

            //we are only using the current acquisition date on purpose. 
            //Cuz we just want to see if the row was archived does it belong to the current period or not!
            DateTime finStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(currAcqusitionDate);
            ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod = valuationPeriodManager.GetValuationPeriod(finStartDate, connection);
            if (valuationPeriod.IsInValuationPeriod(dateTime) == false)
                return false;

            // Inside a revaluation window, the timestamp is rejected when the period data for this
            // record and component reports a valid close1. Missing period data leaves the
            // timestamp valid.
            if (isInReval(valuationPeriod, dateTime))
            {
                var valuationPeriodData = valuationPeriodManager.GetValuationPeriodData(valuationPeriod, assetCategory.Identifier, recordUniqueId, component.ComponentName, connection);
                if (valuationPeriodData != null && valuationPeriodData.IsValidClose1())
                    return false;
            }

            return true;
        }

        /// <summary>
        /// The window runs from close1Timestamp to close2Timestamp, or to DateTime.MaxValue when
        /// close2 is not set. With no close1 there is no window, and the result is false.
        /// </summary>
        private static bool isInReval(ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod, DateTime dateTime)
        {
            if (valuationPeriod.Isclose1TimestampNull())
                return false;

            DateTime endRevalDate = DateTime.MaxValue;
            if (!valuationPeriod.Isclose2TimestampNull())
                endRevalDate = valuationPeriod.close2Timestamp;

            return dateTime.IsBetween(valuationPeriod.close1Timestamp, endRevalDate);
        }

        /// <summary>
        /// Only an exact match with the pre-revaluation adjustment stamp of the timestamp's own
        /// financial year counts.
        /// </summary>
        private static bool isClose1Timestamp(DateTime dateTime)
        {
            int year = FinancialYearHelper.Instance.GetFinancialYear(dateTime);
            var preRevaljTimeStamp = FinancialYearHelper.Instance.GetPreRevalAdjTimeStamp(year);
            return dateTime.Equals(preRevaljTimeStamp);
        }

        /// <summary>
        /// Same exact-match test against the post-revaluation adjustment stamp of the timestamp's
        /// financial year.
        /// </summary>
        private static bool isClose2Timestamp(DateTime dateTime)
        {
            int year = FinancialYearHelper.Instance.GetFinancialYear(dateTime);
            var postRevaljTimeStamp = FinancialYearHelper.Instance.GetPostRevalAdjTimeStamp(year);
            return dateTime.Equals(postRevaljTimeStamp);
        }

        private static bool isBulkArchiveTimestamp(DateTime dateTime)
        {
            DateTime bulkArchiveTimestamp = MDUtilities.ToBulkArchiveTimestamp(dateTime);
            return dateTime.Equals(bulkArchiveTimestamp);
        }
    }
}

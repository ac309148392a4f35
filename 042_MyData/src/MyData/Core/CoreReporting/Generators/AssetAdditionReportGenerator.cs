/*
 * Builds the asset addition report. For each asset category it reads the latest qualifying rows
 * from the category's archive table and matches them to the filtered assets. It then writes one
 * Addition row per asset component that has a valid acquisition archive row. CreateReportEngine
 * gives the report engine one delegate per category, each bound to GenerateAssetAdditionReport.
 * That method calls GetArchivedValuationRows, which builds its SQL text and passes it through
 * BuildWherePackage and GenerateZoneFiltering to add the zone clause. The split/merge association
 * data is refreshed in the constructor and read for merged components, while the disposal manager
 * is loaded before the asset loop and disposed after it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Financials;
using MyData.Components.Reporting;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Data;
using MyData.Core.XtraReporting;

namespace MyData.Core.CoreReporting.Generators
{
    public class AssetAdditionReportGenerator : IAssetReportGenerator
    {
        /// <summary>
        /// Shared by all instances; logs components whose archived acquisition row has no
        /// recognition type, and those components are still added to the report.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (AssetAdditionReportGenerator));

        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;
        /// <summary>
        /// Creates the per-category archive helper whose empty archive table gives both the SELECT
        /// column list and the schema the query result is loaded into.
        /// </summary>
        private readonly IArchiveHelperFactory _archiveHelperFactory;
        /// <summary>
        /// Answers whether a merged asset was added due to a split, which decides whether an Asset
        /// Merge component is left off the report.
        /// </summary>
        private readonly ISplitMergeAssociationManager _associationManager;

        public AssetAdditionReportGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories,
                                            IDatabaseService databaseService,
                                            IMessageService messageService,
                                            ISplitMergeAssociationManager associationManager,
                                            IArchiveHelperFactory archiveHelperFactory)
        {
            AssetCategories = assetCategories;
            _databaseService = databaseService;
            _messageService = messageService;
            _associationManager = associationManager;
            // Refreshed before any report runs, because IsAddedDueToSplit is queried for merged
            // components during generation.
            _associationManager.RefreshData();
            _archiveHelperFactory = archiveHelperFactory;
        }

        #region IAssetReportGenerator Members

        /// <summary>
        /// The categories CreateReportEngine builds delegates for; it is settable, so the set can
        /// be replaced after construction.
        /// </summary>
        public IEnumerable<IAssetCategoryMetadata> AssetCategories { get; set; }

        /// <summary>
        /// Appends Addition rows for one category and does nothing when the category has no
        /// valuation outputs. For each filtered asset and each output it looks up the asset's
        /// archived rows and lets GetValidAcquisitionRow pick the acquisition row. It then applies
        /// the split/merge exclusions and fills a row with asset details, the balance at
        /// acquisition and the closing balance.
        /// </summary>
        public void GenerateAssetAdditionReport(IAssetCategoryMetadata assetCategory, AssetAdditionDataSet dataSet,
                                                IReportFilter filter, DateTime statementDate)
        {
            // check capitalised outputs
            if (assetCategory.ValuationOutputs.Any())
            {
                // get FYStartDate using statement date
                var startDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
                // The financial year number is used only by IsAcquiredAfterClose1 further down.
                var fYear = FinancialYearHelper.Instance.GetFinancialYear(statementDate);
                // get valuation period using the FYStart date (for getting previous valuation data)
                var corporateValuationPeriodRow = ValuationPeriodManager.Instance.GetValuationPeriod(startDate);
                // create a data Manager token for the valuation period row
                using (var token = ValuationPeriodManager.Instance.CreateTokenWithData(corporateValuationPeriodRow, new[] { assetCategory }))
                {
                    // Only these assets are reported; archive rows with other uniqueIDs are never
                    // looked up.
                    var financialReportsAssets = FinancialReportHelper.GetAssets(assetCategory, filter, _databaseService);

                    // Disposed in the finally block, so it is released even when the archive query
                    // or a row calculation throws.
                    var assetDisposalManager = new AssetDisposalManager(_databaseService);

                    try
                    {
                        // Archive rows are sorted by uniqueID so that FindRows can look up each
                        // asset's rows by its UniqueID (LINQ's AsDataView is not there under Mono).
                        using (var archivedValuationRows = this.GetArchivedValuationRows(assetCategory, filter, statementDate))
                        using (var archiveView = new DataView(archivedValuationRows, null, "uniqueID", DataViewRowState.CurrentRows))
                        {
                            // Loads disposal records for this category before the loop, so
                            // GetDisposedAssetRecord can answer for each asset inside it.
                            assetDisposalManager.LoadData(new[] { assetCategory.Identifier });
                            foreach (var financialReportsAsset in financialReportsAssets)
                            {
                                //loop through component descriptors
                                foreach (var assetCatgoeryOutputs in assetCategory.ValuationOutputs)
                                {
                                    //get suitable acquisition row
                                    var archivedRowsForAsset = archiveView.FindRows(financialReportsAsset.UniqueID).Select(r => r.Row).ToArray();

                                    // check if any records exist
                                    if (!archivedRowsForAsset.Any()) continue;

                                    // statementDate is passed for both end-date arguments. A null
                                    // result means no valid acquisition row for this component,
                                    // and nothing is added for it.
                                    var assetArchiveRow = FinancialReportHelper.GetValidAcquisitionRow(assetCategory, startDate, statementDate, statementDate,
                                                                                                       financialReportsAsset.AssetRow,
                                                                                                       assetCatgoeryOutputs,
                                                                                                       archivedRowsForAsset);

                                    if (assetArchiveRow != null)
                                    {
                                        var assetId = financialReportsAsset.AssetRow["assetID"].ToString();
                                        // The uniqueID keys the previous valuation period data,
                                        // the split check and the disposal lookup.
                                        var uniqueId = financialReportsAsset.AssetRow.GetUniqueID();
                                        //get previous revaluation period data
                                        var previousRevaluationData =
                                            ValuationPeriodManager.Instance.GetValuationPeriodData(corporateValuationPeriodRow,
                                                                                                   assetCategory.DataMetadata.TableName,
                                                                                                   uniqueId,
                                                                                                   assetCatgoeryOutputs.ComponentName);

                                        //get the recognitionType for the component
                                        var recognitionType = assetArchiveRow.GetPropertyValue<string>(assetCatgoeryOutputs.AcqusitionType);
                                        // A missing type is only logged, not skipped: the
                                        // component is still reported, carrying this value as its
                                        // RecognitionType.
                                        if (string.IsNullOrEmpty(recognitionType))
                                        {
                                            var errorReport = String.Format("Record is missing recognition type. Category: {0}\tAssetID: {1}\tUniqueID:{2}", assetCategory.Identifier, assetId, uniqueId);
                                            Logger.Debug(errorReport);
                                        }
                                        else
                                        {
                                            // Exact, case-sensitive comparison; components
                                            // recorded as splits are never reported.
                                            if (recognitionType == "Asset Split")
                                            {
                                                //If Asset Split ignore displaying on the report
                                                continue;
                                            }

                                            // A merge is left out only when the asset was added
                                            // due to a split and WithInFinancialYear holds for its
                                            // acquisition date; any other merge is reported like a
                                            // normal addition.
                                            if (recognitionType == "Asset Merge")
                                            {
                                                var acquisitionDate = assetArchiveRow.GetPropertyValue<DateTime>(assetCatgoeryOutputs.AcqusitionDate);
                                                if (_associationManager.IsAddedDueToSplit(assetCategory.Identifier, uniqueId, null) && FinancialYearHelper.Instance.WithInFinancialYear(acquisitionDate))
                                                {
                                                    //only in this case ignore
                                                    continue;
                                                }
                                            }
                                        }
                                        // Read with ToString, so a DBNull value becomes an empty
                                        // string rather than throwing.
                                        var assetName = financialReportsAsset.AssetRow["assetName"].ToString();
                                        var assetSegment = financialReportsAsset.AssetRow["segmentID"].ToString();
                                        var zone = financialReportsAsset.AssetRow["zone"].ToString();

                                        // Built from the Addition table schema; it becomes part of
                                        // the table only at AddAdditionRow below.
                                        var newRow = dataSet.Addition.NewAdditionRow();
                                        newRow.AssetCategory = assetCategory.UIMetadata.DisplayName;
                                        newRow.AssetId = assetId;
                                        newRow.AssetName = assetName;
                                        newRow.AssetSegment = assetSegment;
                                        newRow.ComponentName = assetCatgoeryOutputs.Description;
                                        // Capital expenditure, WIP and fair value come from the
                                        // current asset row, while the acquisition date and
                                        // recognition type come from the archived acquisition row.
                                        newRow.ComponentCAPEX = financialReportsAsset.AssetRow.GetPropertyValue<double>(assetCatgoeryOutputs.CapitalExpenditure);
                                        newRow.ComponentWIP = financialReportsAsset.AssetRow.GetPropertyValue<double>(assetCatgoeryOutputs.WorkInProgress);
                                        newRow.ComponentRefValue = financialReportsAsset.AssetRow.GetPropertyValue<double>(assetCatgoeryOutputs.FairValue);
                                        newRow.Zone = zone;
                                        // Falls back to DateTime.MinValue when the archive row has
                                        // no acquisition date; this same value is the date the
                                        // acquisition balance below is computed at.
                                        newRow.AcquisitionDate = assetArchiveRow.GetPropertyValue<DateTime>(assetCatgoeryOutputs.AcqusitionDate, DateTime.MinValue);
                                        newRow.RecognitionType = recognitionType;
                                        newRow.FARNo = financialReportsAsset.AssetRow.GetPropertyValue<string>(assetCatgoeryOutputs.FarNumber);
                                        newRow.FAClass = financialReportsAsset.AssetRow.GetPropertyValue<string>(assetCatgoeryOutputs.FAClass);
                                        newRow.FASubclass = financialReportsAsset.AssetRow.GetPropertyValue<string>(assetCatgoeryOutputs.FASubClass);

                                        newRow.FinancialClass = financialReportsAsset.FinancialClass;
                                        newRow.FinancialSubClass = financialReportsAsset.FinancialSubClass;

                                        newRow.CostCode = financialReportsAsset.GLNumber_CostCode_BudgetCode;
                                        newRow.JobNumber = financialReportsAsset.JobNumber;
                                        newRow.DepreciationNumber = financialReportsAsset.DepreciationNumber;
                                        newRow.Control = financialReportsAsset.Control;
                                        newRow.CostCentre = financialReportsAsset.CostCentre;
                                        newRow.ProjectCode = financialReportsAsset.ProjectCode;
                                        newRow.AssetStatus = financialReportsAsset.AssetStatus;
                                        newRow.JobNumber = financialReportsAsset.JobNumber;
                                        newRow.AuditChangeType = financialReportsAsset.AuditChangeType;
                                        newRow.AuditChangeReason = financialReportsAsset.AuditChangeReason;
                                        newRow.AuditComments = financialReportsAsset.AuditComments;
                                        // Combines the acquisition row, the financial year number,
                                        // the previous period data and the loaded disposals to
                                        // flag additions acquired after the first close.
                                        var acquiredAfterClose1 = AssetDataRowHelper.IsAcquiredAfterClose1(assetArchiveRow, assetCategory, assetCatgoeryOutputs,
                                                                                                           fYear, previousRevaluationData, assetDisposalManager);

                                        newRow.IsAfterClose1 = acquiredAfterClose1;

                                        // Added before its value columns are filled; the typed row
                                        // object stays attached to the table, so the assignments
                                        // below still land in the dataset.
                                        dataSet.Addition.AddAdditionRow(newRow);
                                        // Balance at the acquisition date gives the addition's
                                        // replacement value and written-down value.
                                        var acquisitionValuationBalance =
                                            new ValuationBalanceFactory().CreateValuationBalance(assetArchiveRow, assetCatgoeryOutputs,
                                                                                                     assetCategory,
                                                                                                     newRow.AcquisitionDate);
                                        newRow.ReplacementValue = acquisitionValuationBalance.RV;
                                        newRow.WDV_Addition = acquisitionValuationBalance.WDV;
                                        // Accumulated depreciation is derived rather than read,
                                        // e.g. RV 1000 and WDV 800 give AccDep_Addition 200.
                                        newRow.AccDep_Addition = acquisitionValuationBalance.RV - acquisitionValuationBalance.WDV;

                                        // Null when the asset is not among the disposal records
                                        // loaded before the loop.
                                        var disposedAsset = assetDisposalManager.GetDisposedAssetRecord(assetCategory.Identifier,
                                                                                                        uniqueId);
                                        // The closing balance is taken at the disposal date for a
                                        // disposed asset and at the statement date otherwise.
                                        var componentValuationBalance =
                                            new ValuationBalanceFactory().CreateValuationBalance(assetArchiveRow, assetCatgoeryOutputs,
                                                                                                     assetCategory,
                                                                                                     disposedAsset != null
                                                                                                         ? disposedAsset.DisposalDate
                                                                                                         : statementDate);
                                        newRow.WDV_Closing = componentValuationBalance.WDV;
                                        // Derived the same way as the addition figure: RV minus
                                        // WDV at the closing date.
                                        newRow.AccDep_Closing = componentValuationBalance.RV - componentValuationBalance.WDV;
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (assetDisposalManager != null)
                            assetDisposalManager.Dispose();
                    }
                }
            }
        }

        #endregion

        #region IReportGenerator Members

        /// <summary>
        /// Always returns an empty list, whatever the parent window.
        /// </summary>
        public List<IAssetCategoryMetadata> ValidReportEngine(IWin32Window parentOwner)
        {
            var validCategories = new List<IAssetCategoryMetadata>();

            return validCategories;
        }

        /// <summary>
        /// Builds the dialog engine from a copy of the categories and one delegate per category, so
        /// the delegate count always equals the category count.
        /// </summary>
        public ReportEngine CreateReportEngine(IReportMetaData reportMetaData,
                                               IReportFilter reportFilter,
                                               Form parentForm)
        {
            // The lambda ignores its argument; every delegate points at the same
            // GenerateAssetAdditionReport method and receives its category when invoked.
            var generationDelegates =
                AssetCategories.Select(generator => new AssetAdditionReportGenerationDelegate(GenerateAssetAdditionReport)).
                    ToList();

            // Copying AssetCategories into a new list keeps the set handed to the engine unchanged
            // even if the property is reassigned later.
            ReportEngine reportEngine = new AssetAdditionDialogEngine(
                new List<IAssetCategoryMetadata>(AssetCategories),
                generationDelegates,
                reportMetaData,
                reportFilter, _databaseService);

            return reportEngine;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs one SQL query against the category's archive table. For each uniqueID and distinct
        /// set of acquisition and valuation dates, it returns the archived row with the latest
        /// _Timestamp. A row qualifies when some acquisition date falls between the financial year
        /// start and the statement date, at least one output was valued on its acquisition date,
        /// the timestamp lies in the chosen window, and the zone matches. The caller disposes the
        /// returned table.
        /// </summary>
        private DataTable GetArchivedValuationRows(IAssetCategoryMetadata assetCategory, IReportFilter filter,
                                                    DateTime statementDate)
        {
			// get FYStartDate using statement date
			var financialYearStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
			// The upper bound of the acquisition window is the statement date itself, not the end
			// of the financial year.
			var financialYearEndData = statementDate; // will ref statement

			var archiveHelper = _archiveHelperFactory.Create(assetCategory, _databaseService);
			
			var dataTableInstance = archiveHelper.CreateArchiveTable();
            
			//suspend calculations to improve performance
			dataTableInstance.ExtendedProperties["SuspendCalculations"] = true;

			using (DbConnection connection = this._databaseService.CreateConnection())
			{
				// The table name is the category identifier plus a suffix, e.g. identifier X gives
				// X_archived.
				string archiveTableName = assetCategory.Identifier + "_archived";
				connection.Open();
				StringBuilder commandString = new StringBuilder();

				commandString.AppendLine("SELECT ");
				// Every column of the archive table, prefixed with the A alias used for the outer
				// side of the join.
				commandString.AppendLine(
					FinancialReportHelper.GetAllColumnNames(dataTableInstance, "A."));
				commandString.AppendLine("FROM");
				commandString.AppendLine(archiveTableName);

				// One acquisition column and one valuation column per valuation output, in output
				// order; the two lists together with uniqueID form the GROUP BY key.
				string[] acquisitionDateFields = assetCategory.ValuationOutputs.Select(v => v.AcqusitionDate).ToArray();

				string acquisitionDateFieldsCSV = string.Join(",", acquisitionDateFields);

				string[] valuationDateFields = assetCategory.ValuationOutputs.Select(v => v.ValuationDate).ToArray();

				string valuationDateFieldsCSV = string.Join(",", valuationDateFields);

				//test to make sure that each result has matching dates between valuation and acquisition
				IEnumerable<string> acquisitionValuationMatcher =
					from d in assetCategory.ValuationOutputs
					select string.Format("{0} = {1}", d.ValuationDate, d.AcqusitionDate);

				// Outputs with column pairs (v1, a1) and (v2, a2) give "v1 = a1 OR v2 = a2", so a
				// row qualifies when any one component was valued on its acquisition date.
				string acquisitionValuationrMatcherString = string.Join(" OR ", acquisitionValuationMatcher);

				// One range test per acquisition column, between @startDate (financial year start)
				// and @endDate (statement date), both inclusive.
				List<string> eligableDates = acquisitionDateFields.Select(aDate =>
					String.Format("( {0} >= @startDate AND {0} <= @endDate )", aDate)).ToList();

				string eligibleAcquisitionFilter = string.Empty;

				// Two or more tests are ORed, so a row qualifies if any component was acquired in
				// the window, e.g. "( a1 >= @startDate AND a1 <= @endDate ) OR ( a2 >= @startDate
				// AND a2 <= @endDate )".
				if (eligableDates.Count >= 2)
				{
					eligibleAcquisitionFilter = string.Join(" OR ", eligableDates);
				}
				else if (eligableDates.Count == 1)
				{
					eligibleAcquisitionFilter = eligableDates.FirstOrDefault();
				}

				// Becomes an extra AND term after the timestamp condition; it stays empty only
				// when the category has no outputs.
				if (!string.IsNullOrEmpty(eligibleAcquisitionFilter))
				{
					eligibleAcquisitionFilter = string.Format(" AND ({0})", eligibleAcquisitionFilter);
				}


				// Records which timestamp window was written, because the two branches need
				// different parameter sets.
				bool previousYearOnDBAvailable = false;

				// When WithInFinancialYear holds for the statement date, every archive row stamped
				// after the previous year's close2 counts. Otherwise the window runs between the
				// previous and current years' close2 timestamps, and rows stamped exactly at
				// @close1 or @close2 are excluded.
				if (FinancialYearHelper.Instance.WithInFinancialYear(statementDate))
				{
					//if its not the same the just get all the records.
					commandString.AppendLine(
						String.Format(
							" as A join (select {0} , uniqueID , max(_Timestamp) as new from {1} where ((_Timestamp > @previousFYClose2EndDate) {2}) AND ({5}) group by {3}, {4}, uniqueID) as B",
							acquisitionDateFieldsCSV, archiveTableName, eligibleAcquisitionFilter,
							acquisitionDateFieldsCSV, valuationDateFieldsCSV, acquisitionValuationrMatcherString));

					previousYearOnDBAvailable = true;
				}
				else
				{
					//if its not the same the just get all the records.
					commandString.AppendLine(
						String.Format(
							" as A join (select {0} , uniqueID , max(_Timestamp) as new from {1} where ((_Timestamp != @close1 AND _TimeStamp != @close2 AND _Timestamp > @previousFYStartDate AND _Timestamp < @previousFYClose2EndDate) {2}) AND ({5}) group by {3},{4}, uniqueID) as B",
							acquisitionDateFieldsCSV, archiveTableName, eligibleAcquisitionFilter,
							acquisitionDateFieldsCSV, valuationDateFieldsCSV, acquisitionValuationrMatcherString));
				}

				// Joining on both timestamp and uniqueID keeps, from the whole archive, only the
				// latest row of each group the subquery found.
				commandString.AppendLine(" on A._Timestamp = B.new AND A.uniqueID = B.uniqueID ");

				// Populate Stored Procedure Parameters
				var previousFinancialYearRow = ValuationPeriodManager.Instance.GetValuationPeriod(financialYearStartDate.AddYears(-1));
				// These period rows supply the close2 timestamps that bound the timestamp window.
				var currentFinancialYearRow = ValuationPeriodManager.Instance.GetValuationPeriod(financialYearStartDate);
				
                // Both close values default to the statement date. They change only when the
                // statement date falls on the month and day of the valuation range's end period.
                var close1 = statementDate;
				var close2 = statementDate;
                var deactivatedPeriod = FinancialYearHelper.Instance.ValuationRange.EndPeriod;
                if (statementDate.Month == deactivatedPeriod.Month && statementDate.Day == deactivatedPeriod.Day)
                {
                    // Adjust close dates for this year
                    close1 = FinancialYearHelper.Instance.GetPreRevalAdjTimeStamp(statementDate.Year);
                    var close2TimeStamp = FinancialYearHelper.Instance.GetPostRevalAdjTimeStamp(statementDate.Year);
                    // Keeps only the date of the post-revaluation adjustment timestamp and
                    // replaces its time of day with a fixed late time.
                    close2 = new DateTime(close2TimeStamp.Year, close2TimeStamp.Month, close2TimeStamp.Day, 23, 59, 59, 003);
                }

				using (DbCommand command = connection.CreateCommand())
				{
					// The zone WHERE clause is appended after the join clause, so it filters the
					// joined outer rows.
					command.CommandText = BuildWherePackage(filter, commandString.ToString());
					Dictionary<string, object> stProcParams = new Dictionary<string, object>();

					stProcParams.Add("@startDate", financialYearStartDate);
					stProcParams.Add("@endDate", financialYearEndData);

					stProcParams.Add("@close1", close1);
					stProcParams.Add("@close2", close2);

					if (previousYearOnDBAvailable)
					{
						// With no previous period row or no close2 timestamp, SqlDateTime.MinValue
						// is used, so the lower bound lets every timestamp through.
						stProcParams.Add("@previousFYClose2EndDate",
							(previousFinancialYearRow == null || previousFinancialYearRow.Isclose2TimestampNull()) ?
							SqlDateTime.MinValue : (SqlDateTime)previousFinancialYearRow.close2Timestamp);
					}
					else
					{
						// @previousFYStartDate holds the previous year's close2 timestamp, with
						// the same SqlDateTime.MinValue fallback, as the lower bound of this
						// window.
						stProcParams.Add("@previousFYStartDate",
							(previousFinancialYearRow == null || previousFinancialYearRow.Isclose2TimestampNull()) ?
							SqlDateTime.MinValue : (SqlDateTime)previousFinancialYearRow.close2Timestamp);

						// The upper bound is the current financial year's close2 timestamp.
						stProcParams.Add("@previousFYClose2EndDate", currentFinancialYearRow.close2Timestamp);
					}

					// @zone0, @zone1 and so on line up by index with the placeholders
					// GenerateZoneFiltering writes; a null zone entry is sent as an empty string.
					if (filter != null && filter.SelectedZone != null)
					{
						for (var i = 0; i < filter.SelectedZone.Length; i++)
							stProcParams.Add("@zone" + i, (object)filter.SelectedZone[i] ?? string.Empty);
					}

					foreach (KeyValuePair<string, object> procParam in stProcParams)
					{
						// Parameters are made through the command's own factory method, so they
						// match whichever provider CreateConnection returns.
						DbParameter param1 = command.CreateParameter();
						param1.ParameterName = procParam.Key;
						param1.Value = procParam.Value;
						command.Parameters.Add(param1);
					}

					// Under the ADO.NET convention, zero removes the command time limit.
					command.CommandTimeout = 0;

					using (DbDataReader dbDataReader = command.ExecuteReader())
					{
						// Load fills the helper-built table, keeping its schema and the
						// SuspendCalculations property set above.
						dataTableInstance.Load(dbDataReader);
					}
				}
			}
			return dataTableInstance;
        }

        /// <summary>
        /// Appends a WHERE clause with the zone conditions only when the filter has at least one
        /// selected zone; otherwise the query text comes back unchanged. Since it calls
        /// GenerateZoneFiltering only with a non-empty list, that method's argument checks never
        /// fire from here.
        /// </summary>
        private string BuildWherePackage(IReportFilter filter, string previousCommandString)
        {
            var selectedZones = new string[0];
            if (filter != null)
                selectedZones = filter.SelectedZone;

            var zoneFilterClauseBuilder = new StringBuilder();
            var stringBuilder = new StringBuilder(previousCommandString);

            if (filter != null)
            {
                if (filter.SelectedZone != null && filter.SelectedZone.Length > 0)
                {
                    zoneFilterClauseBuilder.Append(GenerateZoneFiltering(selectedZones));
                    stringBuilder.AppendLine();
                    stringBuilder.AppendLine(" WHERE ");
                    stringBuilder.AppendLine(zoneFilterClauseBuilder.ToString());
                }
            }


            return stringBuilder.ToString();
        }

        /// <summary>
        /// Generate where clause for filtering along zone
        /// </summary>
        /// <param name="zoneFilters"></param>
        /// <returns></returns>
        private string GenerateZoneFiltering(string[] zoneFilters)
        {
            // Null and empty lists are rejected, because an empty list would leave "( )" in the
            // WHERE clause.
            if (zoneFilters == null)
                throw new ArgumentException("zone filter cannot be null", "zoneFilters");

            if (zoneFilters.Length == 0)
                throw new ArgumentException("zone filter must contain at least one item");

            var sb = new StringBuilder();

            sb.Append(" (");

            for (var i = 0; i < zoneFilters.Length; i++)
            {
                // Placeholders are numbered by position, matching the @zone parameters
                // GetArchivedValuationRows adds.
                sb.Append("[")
                    .Append("zone")
                    .Append("] = @zone")
                    .Append(i)
                    .Append(" ");

                // Only add OR for if not the last loop item
                if (i != zoneFilters.Length - 1)
                {
                    sb.Append("OR ");
                }
            }
            sb.Append(") ");
            // Two zones give " ([zone] = @zone0 OR [zone] = @zone1 ) ".
            return sb.ToString();
        }

        #endregion
    }
}

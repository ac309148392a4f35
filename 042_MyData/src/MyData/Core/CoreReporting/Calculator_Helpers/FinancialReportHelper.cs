/*
 * Builds the financial reconciliation and in-year depreciation report datasets for one asset
 * category at a statement date. GenerateReconciledReportDataSet and
 * GenerateInYearDepreciationReportDataSet load the category's assets, capital-works treatments,
 * latest archived valuation snapshots and split/merge archive rows. They then call
 * GetAFRCalculators for each asset to get calculators per valuation component, and hand each
 * calculator to a translator that writes rows into the dataset. Per-asset lookups go through views
 * sorted on uniqueID or parentID, so the sorts set at load time must stay. Split/merge
 * associations must be loaded for the category before calculators are built. Period dates come
 * from the shared FinancialYearHelper and ValuationPeriodManager instances.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using Cysalix.Plugin;
using DevExpress.XtraCharts;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetImpair.DataModel;
using MyData.Components.AssetImpair.Service;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Component;
using MyData.Components.Financials;
using MyData.Components.Reporting.SSAS.AFR;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Calculator_Helpers.Translators.AFR;
using MyData.Core.CoreReporting.Calculator_Helpers.Translators.InYearDepreciation;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;
using MyData.Metadata;
using MyData.Util;

namespace MyData.Core.CoreReporting.Calculator_Helpers
{
    /// <summary>
    /// Every member is static. The only value kept between calls is the public SubTypesOrder map.
    /// </summary>
    public class FinancialReportHelper
    {
        /// <summary>
        /// Ranks value sub-type labels for ordering. Several labels share a rank: both
        /// opening-balance labels are 10, and Reference Value, Closing Balance 0 and Closing
        /// Balance are all 90, so sorting by rank alone leaves their relative order open. The Post
        /// Closing labels rank last at 99. A label missing from the map makes a plain indexer
        /// lookup throw KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, int> SubTypesOrder = new Dictionary<string, int>()
        {
			{ "Opening Balance 0", 10 },
			{ "Opening Balance", 10 },
			{ "Addition", 20 },
            { "Disposal", 30 },
            { "Adjustments", 40 },
			{ "Impairments", 50 },
            { "Depreciation Expense", 60 },
			{ "WIP", 70 },
			{ "CapEx", 80 },
			{ "Reference Value", 90 },
			{ "Closing Balance 0", 90 },
			{ "Post Closing Balance 0", 99 },
            { "Closing Balance", 90 },
            { "Post Closing Balance", 99 }
        };

	    private static WherePackage GetValuationDateWhereClause(string[] valuationDateFieldNames, DateTime statementDate,int uniqueId)
		{
		    var whereSB = new StringBuilder();
		    // The range runs from the start of the financial year holding statementDate up to
		    // statementDate itself. The upper bound is exclusive, so a valuation dated exactly at
		    // the statement date is not matched.
		    DateTime startDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
			DateTime endDate = statementDate;            
			var queryParams = new Dictionary<string, object> {{"@start", startDate}, {"@end", endDate} };
		    // A uniqueId of zero or less, such as the -1 default callers pass, means no
		    // single-asset restriction. The id is formatted into the text rather than passed as a
		    // parameter.
		    if (uniqueId > 0)
		    {
		        whereSB.AppendLine(string.Format("A.uniqueID = {0} AND ", uniqueId));
		    }

		    // Each field gets its own half-open range test, and the tests are ORed, so a row
		    // matches if any of its valuation dates falls in the year so far. Example: fields
		    // valDateA and valDateB with uniqueId 7 give "A.uniqueID = 7 AND ((A.valDateA >=
		    // @start AND A.valDateA < @end) OR (A.valDateB >= @start AND A.valDateB < @end))".
		    if (valuationDateFieldNames.Any())
			{
				whereSB.Append("(");
				for (var i = 0; i < valuationDateFieldNames.Count(); i++)
				{
					whereSB.Append(string.Format("(A.{0} >= @start AND A.{0} < @end) ", valuationDateFieldNames[i]));
					// OR is written only between tests, never after the last one.
					if (i < valuationDateFieldNames.Count() - 1)
					{
						whereSB.AppendLine(" OR ");
					}
				}
				whereSB.Append(")");
			}

			return new WherePackage(whereSB.ToString(), queryParams);
		}

		/// <summary>
		/// Produces the select list for archive queries. It includes each column that
		/// ArchiveHelper.archiveColumnChooser accepts, whose MaxLength is not 64000 and whose name
		/// doesn't contain KeyPhoto, each with the prefix and joined by commas. Example: columns
		/// uniqueID and name with prefix "A." give "A.uniqueID,A.name".
		/// </summary>
		public static string GetAllColumnNames(DataTable table, string prefix)
		{
			var sb = new StringBuilder();

			for(var c =0;c<table.Columns.Count;c++)
			{
				var col =table.Columns[c];
				if (ArchiveHelper.archiveColumnChooser(col) && col.MaxLength != 64000 && !col.ColumnName.Contains("KeyPhoto"))
				{
					sb.Append(prefix + table.Columns[c].ColumnName);				
					sb.Append(",");
				}
			}

			// Drops the trailing comma. At least one column must pass the filter: with none, the
			// builder is empty, Remove gets a start index of -1 and throws
			// ArgumentOutOfRangeException.
			sb.Remove(sb.Length - 1, 1);
			return sb.ToString();
		}

		/// <summary>
		/// Returns whatever ValuationPeriodDataSet.GenerateTableName builds for this category and
		/// component.
		/// </summary>
		internal static string GenerateTableName(IAssetCategoryMetadata assetCategory, ValuationComponentDescriptor component)
		{
			return ValuationPeriodDataSet.GenerateTableName(assetCategory, component);
		}

		/// <summary>
		/// Returns the archive snapshots of one asset that count for this component. It keeps the
		/// newest snapshot per valuation date. For an asset acquired in the window, it also drops
		/// snapshots from before the current acquisition, then keeps those valued between the
		/// acquisition date and statementDate.
		/// </summary>
		public static DataRow[] GetValidAcquisitionAndValuationRows(IAssetCategoryMetadata assetCategory, DateTime startDate, DateTime endDate, DateTime statementDate, DataRow assetRow, ValuationComponentDescriptor component,
																	DataRow[] valRows)
		{
			// Groups rows by valuation date and keeps the row with the newest _Timestamp in each
			// group. On a tie, the first row in input order wins. Example: rows (d1, t1), (d1,
			// t3), (d2, t2) reduce to (d1, t3) and (d2, t2).
			var dates = valRows.GroupBy(r => MDUtilities.ConvertToDateTime(r[component.ValuationDate]));
			var latestTimeStampsByDate = dates.Select(g => g.First(r => MDUtilities.ConvertToDateTime(r["_Timestamp"]) == g.Max(row => MDUtilities.ConvertToDateTime(row["_Timestamp"])))).ToArray();

			// Missing dates on the asset row come back as DateTime.MinValue, which disables the
			// checks below that need a real acquisition date.
			var acquistionDate = assetRow.GetPropertyValue<DateTime>(component.AcqusitionDate, DateTime.MinValue);
			var valuationDate = assetRow.GetPropertyValue<DateTime>(component.ValuationDate, DateTime.MinValue);

            var changedTimestamp = DateTime.MinValue;
            var latestAcqTimestamp = DateTime.MinValue;

            // Only for an asset acquired between startDate and endDate are the two timestamp
            // cut-offs set. Otherwise both stay MinValue and every row passes them.
            bool isAquired = assetRow.IsAcquired(assetCategory, component, startDate,endDate);
            if (isAquired)
            {

                var acquistionRows = latestTimeStampsByDate.OrderByDescending(r => MDUtilities.ConvertToDateTime(r["_Timestamp"], DateTime.MinValue));

                // changedAcquisitionRow is the newest snapshot that records an acquisition date
                // different from the asset's current one. lastestAcqRow is the newest snapshot
                // whose acquisition and valuation dates both equal the asset's current acquisition
                // date, which is the snapshot taken at acquisition.
                DataRow changedAcquisitionRow = acquistionRows.FirstOrDefault(r => r[component.AcqusitionDate] != DBNull.Value && r.Field<DateTime>(component.AcqusitionDate) != acquistionDate && acquistionDate != DateTime.MinValue);
                var lastestAcqRow = acquistionRows.FirstOrDefault(r => r[component.AcqusitionDate] != DBNull.Value && acquistionDate != DateTime.MinValue && r[component.ValuationDate] != DBNull.Value && r.Field<DateTime>(component.AcqusitionDate) == acquistionDate && r.Field<DateTime>(component.ValuationDate) == acquistionDate);

                if (changedAcquisitionRow != null)
                {
                    // Snapshots at or before this timestamp describe an earlier acquisition and
                    // are dropped by the first Where below.
                    changedTimestamp = changedAcquisitionRow.GetPropertyValue<DateTime>("_Timestamp");
                }
                
                latestAcqTimestamp = lastestAcqRow.GetPropertyValue<DateTime>("_Timestamp");
            }

			// Keeps snapshots newer than the last differing acquisition, valued from the
			// acquisition date to statementDate inclusive, and not older than the acquisition
			// snapshot. Example: acquired on day A, with snapshots t1 (acquisition date before A),
			// t2 (acquisition and valuation on A) and t3 (valuation after A, not after
			// statementDate), where t1<t2<t3. Then changedTimestamp is t1, latestAcqTimestamp is
			// t2, and t2 and t3 are returned.
			var filterd = latestTimeStampsByDate.Where(row => !isAquired || row.GetPropertyValue<DateTime>("_Timestamp")> changedTimestamp).Where(row =>
																			{
																				var rowValDate = MDUtilities.ConvertToDateTime(row[component.ValuationDate], DateTime.MinValue);
																				return (rowValDate >= acquistionDate &&
																					    rowValDate <= statementDate &&
																						row.GetPropertyValue<DateTime>("_Timestamp") >= latestAcqTimestamp);
																			});

			var validValuations = filterd.Select(r => r).ToArray();
			return validValuations;
		}

		/// <summary>
		/// Picks the newest snapshot taken at acquisition, meaning its acquisition date equals the
		/// asset's and its valuation date equals that acquisition date. Unlike
		/// GetValidAcquisitionAndValuationRows, it doesn't reduce rows per valuation date first. It
		/// returns null when the asset wasn't acquired between startDate and endDate or when no
		/// snapshot matches.
		/// </summary>
		public static DataRow GetValidAcquisitionRow(IAssetCategoryMetadata assetCategory, DateTime startDate, DateTime endDate, DateTime statementDate, DataRow assetRow, ValuationComponentDescriptor component,
																	DataRow[] valRows)
		{
			var acquistionDate = assetRow.GetPropertyValue<DateTime>(component.AcqusitionDate);

			bool isAquired = assetRow.IsAcquired(assetCategory, component, startDate, endDate);

		    DataRow row = null;

            if (isAquired)
            {
                // Rows with a null acquisition or valuation date are rejected before
                // Field<DateTime> reads them, since that read throws on DBNull.
                row = valRows.OrderByDescending(r => MDUtilities.ConvertToDateTime(r["_Timestamp"], DateTime.MinValue)).FirstOrDefault(r => r[component.AcqusitionDate] != DBNull.Value && r.Field<DateTime>(component.AcqusitionDate) == acquistionDate && r[component.ValuationDate] != DBNull.Value && r.Field<DateTime>(component.AcqusitionDate) == r.Field<DateTime>(component.ValuationDate));
			}

		    return row;
		}

		/// <summary>
		/// Loads the category's asset rows and wraps each in a FinancialReportsAsset. When the
		/// filter names zones or financial classes, only matching assets are loaded.
		/// </summary>
		public static List<FinancialReportsAsset> GetAssets(IAssetCategoryMetadata assetCategoryMetadata, IReportFilter reportFilter, IDatabaseService databaseService)
		{
			var assetsDataTable = assetCategoryMetadata.DataMetadata.ToDataTable();
			// Column-changed handling is switched off on the new table before it is filled.
			assetCategoryMetadata.DataMetadata.EnableColumnChanged(assetsDataTable, false);

			var assetsHelper = new CysalixDataTableHelper(assetsDataTable, DataMetadata.IsPersistantColumn, databaseService);
			WherePackage wherePackage = null;
			// With both zones and financial classes chosen, an asset must match one of each.
			// Example: zones {Z1} and classes {C1, C2} produce the two WhereIn clauses joined by
			// AND.
			if (reportFilter != null && reportFilter.SelectedZone != null && reportFilter.SelectedZone.Length > 0 && reportFilter.SelectedFinancialClasses != null && reportFilter.SelectedFinancialClasses.Length > 0)
			{
				var whereQuery = String.Format("{0} AND {1}", QueryGenerateHelper.WhereIn("zone", reportFilter.SelectedZone), QueryGenerateHelper.WhereIn("financialClass", reportFilter.SelectedFinancialClasses));
				wherePackage = new WherePackage(whereQuery);
			}
			else
			{
				// At most one list is non-empty here, so at most one of the two assignments runs.
				// With no filter or only empty lists, wherePackage stays null and FillDataTable
				// receives null.
				if (reportFilter != null && reportFilter.SelectedZone != null && reportFilter.SelectedZone.Length > 0)
				{
					wherePackage = new WherePackage(QueryGenerateHelper.WhereIn("zone", reportFilter.SelectedZone));
				}
				if (reportFilter != null && reportFilter.SelectedFinancialClasses != null && reportFilter.SelectedFinancialClasses.Length > 0)
				{
					wherePackage = new WherePackage(QueryGenerateHelper.WhereIn("financialClass", reportFilter.SelectedFinancialClasses));
				}
			}

			assetsHelper.FillDataTable(wherePackage);

			return assetsDataTable.Rows.Cast<DataRow>().Select(assetRow => new FinancialReportsAsset(assetRow)).ToList();
		}

		/// <summary>
		/// Loads the category's treatments that were triggered by capital works and dated between
		/// startDate and endDate, both ends inclusive.
		/// </summary>
		public static DataTable GetTreatmentTable(IAssetCategoryMetadata assetCategory, IDatabaseService databaseService, DateTime startDate, DateTime endDate)
		{
			// Column names are formatted into the text, while the category and dates go in as
			// parameters.
			var filter = String.Format("[{0}] = @parentName and [{1}] = 1 and {2} >= @startDate and {2} <= @endDate",
																					 "parentName", "triggeredByCapWorks", "treatmentDate");
			var queryParams = new Dictionary<string, object>();
			queryParams.Add("@parentName", assetCategory.Identifier);
			queryParams.Add("@startDate", startDate);
			queryParams.Add("@endDate", endDate);
			var wherePackage = new WherePackage(filter, queryParams);

			var treatMdTable = assetCategory.GetMDListMetadata("Treatments").DataMetadata;
			var treatmentTable = treatMdTable.ToDataTable();
			// GetAFRCalculators looks treatments up with FindRows on the asset's uniqueID, which
			// searches the view's sort key. This sort on parentID is what makes those lookups
			// match.
			treatmentTable.DefaultView.Sort = "parentID";
			var helper = new CysalixDataTableHelper(treatmentTable, DataMetadata.IsPersistantColumn, databaseService);
			helper.FillDataTable(wherePackage);

			return treatmentTable;
		}

		/// <summary>
		/// Loads, for each asset and each combination of valuation dates, the newest archive
		/// snapshot. Only snapshots with at least one valuation date inside the year to
		/// statementDate are kept, and the close snapshots are excluded. With
		/// withAfterClose1Archives false and close 1 already set, snapshots from close 1 onward are
		/// left out too.
		/// </summary>
		public static DataTable GetArchivedTable(IAssetCategoryMetadata assetCategory, DateTime statementDate, IArchiveHelperFactory archiveHelperFactory, IDatabaseService databaseService, bool withAfterClose1Archives = false, int unqiueId =-1)
		{
			DataTable archiveTable;
			// The connection lives only for this method, while the filled table outlives it.
			using (DbConnection conn = databaseService.CreateConnection())
			{
				conn.Open();
				var archiveHelper = archiveHelperFactory.Create(assetCategory, databaseService);
				archiveTable = archiveHelper.CreateArchiveTable();
				// The flag is set before Load, so it is on the table from the first loaded row
				// onward.
				archiveTable.ExtendedProperties["SuspendCalculations"] = true;

				DateTime periodStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);

				var valPeriodsRow = ValuationPeriodManager.Instance.GetValuationPeriod(periodStartDate, conn);
				// A MinValue close-1 timestamp is treated below as meaning close 1 hasn't
				// happened.
				var datetimeClose1 = valPeriodsRow.GetClose1Timestamp();

				// One valuation date field per valuation output. These names drive both the
				// grouping and the date filter.
				var valDateFieldNames = assetCategory.ValuationOutputs.Select(v => (v.ValuationDate)).ToArray();

                var valDateFieldsAsString = string.Join(",", valDateFieldNames);
                // Builds "( f1 is not null OR f2 is not null ) AND ( _timeStamp != @close1 ...". A
                // row must have at least one valuation date and must not carry either close
                // timestamp.
                var whereJoinTempl = string.Join(" is not null OR ", valDateFieldNames);
                whereJoinTempl += " is not null ";
                whereJoinTempl = " ( " + whereJoinTempl + " ) ";
                whereJoinTempl += "AND ( _timeStamp != @close1 ";
                // The bracket is closed in both branches. Only the else branch uses
                // @close1timestamp, and it runs only when datetimeClose1 is set, which is also the
                // only case in which that parameter is added below.
                if (withAfterClose1Archives || datetimeClose1==DateTime.MinValue) //we should inlcude archives with timestamp exactly equal to close2 too
                {
                    whereJoinTempl += "AND _timeStamp != @close2 )";
                }
                else
                {
                    whereJoinTempl += "AND _timeStamp != @close2 ";
                    whereJoinTempl += "AND _timeStamp < @close1timestamp) ";
                }

				var tableName = assetCategory.Identifier + "_archived";
				var sb = new StringBuilder();
				sb.AppendLine("SELECT ");
				sb.AppendLine(GetAllColumnNames(archiveTable, "A."));
				sb.AppendLine(" FROM ");
				sb.AppendLine(tableName);
				// Derived table B finds the newest _Timestamp per uniqueID and combination of
				// valuation dates. Joining back on uniqueID and timestamp returns that snapshot in
				// full. The two spaces before "group by" are the marker that the Replace below
				// targets.
				sb.AppendLine(" as A join (select " + valDateFieldsAsString + ", uniqueID , max(_Timestamp) as new from " + tableName + "  group by " + valDateFieldsAsString + ", uniqueID) as B");
				sb.AppendLine(" on A._Timestamp = B.new AND A.uniqueID = B.uniqueID ");



				using (var command = conn.CreateCommand())
				{	//group by is to make sure we get 1 archives row per day of specified valuation date, the latest..This should correspond to FA's ValuationDate and AcquisitionDate having the same date
					command.CommandText = sb.ToString();
					// The package carries the year-to-date range and optional asset filter with
					// @start and @end, and is applied before the close filter is spliced in.
					// Replace then puts "where" plus the null and close tests in front of every
					// two-space "group by". The SQL above holds that marker once, inside B, so
					// rows are filtered before grouping.
					var wherePack = GetValuationDateWhereClause(valDateFieldNames, statementDate, unqiueId);
					wherePack.ApplyTo(command);
					//add the date range filter
					command.CommandText = command.CommandText.Replace("  group by ", " where " + whereJoinTempl + "  group by ");

				    DateTime currentdate = statementDate;
				    DateTime close2 = statementDate;

                    var revalDateRange = FinancialYearHelper.Instance.ValuationRange.EndPeriod;

				    // On the revaluation end day, @close1 and @close2 become the pre- and
				    // post-revaluation-adjustment timestamps of that year, so both adjustment
				    // snapshots are left out. On any other day both equal statementDate. Only
				    // month and day are compared, not the year.
				    if (statementDate.Month == revalDateRange.Month && statementDate.Day == revalDateRange.Day)
				    {
                        currentdate = FinancialYearHelper.Instance.GetPreRevalAdjTimeStamp(statementDate.Year);
                        var nextRevalAdjDate = FinancialYearHelper.Instance.GetPostRevalAdjTimeStamp(statementDate.Year);
                        // close2 keeps the post-adjustment date but uses a fixed late time of day
                        // instead of nextRevalAdjDate's own time.
                        close2 = new DateTime(nextRevalAdjDate.Year, nextRevalAdjDate.Month, nextRevalAdjDate.Day, 23, 59, 59, 3);
				    }
                    
				    var parameterClose1 = command.CreateParameter();
					parameterClose1.ParameterName = "@close1";
                    parameterClose1.Value = currentdate;
                    
					var parameterClose2 = command.CreateParameter();
					parameterClose2.ParameterName = "@close2";
                    parameterClose2.Value = close2;
                    
					command.Parameters.Add(parameterClose1);
					command.Parameters.Add(parameterClose2);

					if (datetimeClose1!=DateTime.MinValue)
					{
						var parameterTimestampClose1 = command.CreateParameter();
						parameterTimestampClose1.ParameterName = "@close1timestamp";
						parameterTimestampClose1.Value = datetimeClose1;
						command.Parameters.Add(parameterTimestampClose1);
					}



					// In ADO.NET a timeout of 0 means no limit, so a long load is never cut off.
					command.CommandTimeout = 0;

					var reader = command.ExecuteReader();
					// The sort is set before Load so the default view is keyed on uniqueID.
					// GenerateReconciledReportDataSet hands this view to GetAFRCalculators, whose
					// FindRows looks up each asset id.
					archiveTable.DefaultView.Sort = "uniqueID";
					archiveTable.Load(reader);
				}
			}

			return archiveTable;
		}

		/// <summary>
		/// Loads archive snapshots whose timestamp equals the association date of a split/merge
		/// link with a type other than 0, where the asset is the link's child or parent.
		/// Associations must fall after the period start and, once close 1 exists, before the
		/// close-1 timestamp.
		/// </summary>
		public static DataTable GetSplitMergeArchiveTable(IAssetCategoryMetadata assetCategory, DateTime statementDate, ArchiveHelperFactory archiveHelperFactory, IDatabaseService databaseService, bool isCloseDifference = false)
		{
			DataTable archiveTable;
			using (DbConnection conn = databaseService.CreateConnection())
			{
				conn.Open();
				var archiveHelper = archiveHelperFactory.Create(assetCategory, databaseService);
				archiveTable = archiveHelper.CreateArchiveTable();
				archiveTable.ExtendedProperties["SuspendCalculations"] = true;

				DateTime periodStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);

				var valPeriodsRow = ValuationPeriodManager.Instance.GetValuationPeriod(periodStartDate, conn);

				// With a previous period, the lower bound moves from the financial year start to
				// that period's close2 timestamp.
				if (valPeriodsRow.PreviousPeriod != null)
				{
					periodStartDate = valPeriodsRow.PreviousPeriod.close2Timestamp;
				}

				var datetimeClose1 = valPeriodsRow.GetClose1Timestamp();

				var tableName = assetCategory.Identifier + "_archived";
				var sb = new StringBuilder();
				sb.AppendLine("SELECT ");
				sb.AppendLine(GetAllColumnNames(archiveTable, "A."));
				sb.AppendLine(" FROM ");
				sb.AppendLine(tableName);
				// The where clause tests SA.[type] and associationDate, so archive rows without a
				// matching association are filtered out and only matched rows return.
				sb.AppendLine(" as A left outer join subassets as SA");
				sb.AppendLine(" on ((A._Timestamp = SA.associationDate and A.uniqueid = SA.childUniqueID) ");
				sb.AppendLine(" or (A._Timestamp = SA.associationDate and A.uniqueid = SA.parentUniqueID)) ");
				sb.AppendLine("where parentName = @parentName and SA.[type] != 0 and associationDate > @periodStartDate");

				using (var command = conn.CreateCommand())
				{
					var parentNameParam = command.CreateParameter();
					parentNameParam.ParameterName = "@parentName";
					parentNameParam.Value = assetCategory.Identifier;
					command.Parameters.Add(parentNameParam);

					var periodStartDateParam = command.CreateParameter();
					periodStartDateParam.ParameterName = "@periodStartDate";
					periodStartDateParam.Value = periodStartDate;
					command.Parameters.Add(periodStartDateParam);

					// The extra condition is appended to sb before CommandText is assigned below,
					// so the assignment must stay after this block. The parameter is added only
					// when the condition is.
					if (datetimeClose1 != DateTime.MinValue)
					{
						sb.AppendLine("and associationDate < @periodEndDate");
						var periodEndDateParam = command.CreateParameter();
						periodEndDateParam.ParameterName = "@periodEndDate";
						periodEndDateParam.Value = datetimeClose1;
						command.Parameters.Add(periodEndDateParam);
					}

					command.CommandText = sb.ToString();

					command.CommandTimeout = 0;
					var reader = command.ExecuteReader();
					// Sorted on uniqueID for the per-asset FindRows lookups in the report
					// generators.
					archiveTable.DefaultView.Sort = "uniqueID";
					archiveTable.Load(reader);
				}
			}

			return archiveTable;
		}

		/// <summary>
		/// Builds the calculators for each valuation component of one asset. For every component
		/// with an acquisition date, it narrows treatments and impairments to that component, picks
		/// the valid archive snapshots, prepares the close row for the period and asks the factory
		/// for calculators. Components that get no calculators are left out, so the result may be
		/// empty.
		/// </summary>
		public static Dictionary<ValuationComponentDescriptor, ICalculator[]> GetAFRCalculators(IAssetCategoryMetadata assetCategory, FinancialReportsAsset asset, DateTime startDate, DateTime endDate, DateTime statementDate, DataRow assetRow, ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod, IAssetDisposalManager assetDisposalManager, ValuationBalanceFactory valuationBalanceFactory, FinancialReconciliationFactory factory, DataView valuationView, ISplitMergeAssociationManager splitMergeAssociationManager, DataView treatmentView, IImpairmentRecord[] assetImpairments, DataRow[] splitMergeArchives)
		{
			var ci = FinancialYearHelper.Instance.GetFinancialYear(statementDate);
			// Decides between generating fresh close values for the current year and copying
			// stored ones for a past year.
			var isCurrentFinancialYear = (ci == FinancialYearHelper.Instance.CurrentFinancialYear);

			// valuationView must be sorted on uniqueID. FindRows then returns this asset's archive
			// snapshots for all components.
			var rowViews = valuationView.FindRows(new object[] { asset.UniqueID });
			var assetRows = rowViews.Select(r => r.Row).ToArray();

			DataRow[] assetTreatmentRows = null;
			var result = new Dictionary<ValuationComponentDescriptor, ICalculator[]>();
			foreach (ValuationComponentDescriptor component in assetCategory.ValuationOutputs)
			{
				// Treatment rows are looked up again for each component because the filter below
				// overwrites assetTreatmentRows with the previous component's rows. When
				// treatmentView is null, the array stays null and no treatments are passed on.
				if (treatmentView != null)
				{
					var treatmentRowViews = treatmentView.FindRows(new object[] { asset.UniqueID });
					assetTreatmentRows = treatmentRowViews.Select(r => r.Row).ToArray();
				}

				if (assetTreatmentRows != null)
				{
					// A treatment belongs to the component when its treatmentComponentName equals
					// either the component's description or its component name.
					assetTreatmentRows = assetTreatmentRows.Where(r => r.GetPropertyValue<string>("treatmentComponentName").Equals(component.Description) || r.GetPropertyValue<string>("treatmentComponentName").Equals(component.ComponentName)).ToArray();
				}

				var impairments = new List<IImpairmentRecord>();

				if (assetImpairments != null && assetImpairments.Any())
				{
					// Each impairment record with data for this component is rebuilt as a new
					// ImpairmentRecord carrying only that component's entries, plus the copied id,
					// creation timestamp, asset id and category. Example: a record with data for
					// components X and Y yields, for X, a record holding only the X entry.
					impairments.AddRange(assetImpairments.Where(impairmentRecord => impairmentRecord.AssociatedImpairmentData != null &&
																					impairmentRecord.AssociatedImpairmentData.Any(c => c.ComponentName == component.ComponentName)).Select(impairmentRecord => new { impairmentRecord, data = impairmentRecord.AssociatedImpairmentData.Where(c => c.ComponentName == component.ComponentName).ToArray() }).Select(a => new ImpairmentRecord { AssociatedImpairmentData = a.data, ImpairmentRecordID = a.impairmentRecord.ImpairmentRecordID, ImpairmentCreatedTimeStamp = a.impairmentRecord.ImpairmentCreatedTimeStamp, AssetUniqueID = a.impairmentRecord.AssetUniqueID, CategoryIdentifier = a.impairmentRecord.CategoryIdentifier }).Cast<IImpairmentRecord>());
				}

				// A component without an acquisition date gets no calculators.
				if (assetRow[component.AcqusitionDate] != null && assetRow[component.AcqusitionDate] != DBNull.Value)
				{
					// For an asset created by a split, the component is skipped unless the split
					// parent has a disposal record dated on or before endDate.
					if (splitMergeAssociationManager.IsAddedDueToSplit(assetCategory.Identifier, asset.UniqueID))
					{
						var parentId = splitMergeAssociationManager.GetSplitParentID(assetCategory.Identifier, asset.UniqueID);
						var disposedParent = assetDisposalManager.GetDisposedAssetRecord(assetCategory.Identifier, parentId);

						if (disposedParent == null || disposedParent.DisposalDate > endDate)
							continue;
					}

					var validAcquisitionAndValuationRows = GetValidAcquisitionAndValuationRows(assetCategory, startDate, endDate, statementDate, assetRow, component, assetRows);

					// The stored period data for this asset and component. It may be null, and the
					// branches below handle that case.
					var validValuationPeriodRow = ValuationPeriodManager.Instance.GetValuationPeriodData(valuationPeriod,assetCategory.DataMetadata.TableName,asset.UniqueID, component.ComponentName);

					// The generator gets a copy of the valuation period row held in a fresh
					// ValuationPeriodDataSet, not the caller's row.
					var tempDataSet = new ValuationPeriodDataSet();
					var modvaluationPeriod = tempDataSet.ValuationPeriods.NewValuationPeriodsRow();			//copy rows from avriable valuationPeriod into new valuationPeriod
					object[] itemArray = new object[valuationPeriod.Table.Columns.Count];
					valuationPeriod.ItemArray.CopyTo(itemArray, 0);
					modvaluationPeriod.ItemArray = itemArray;

					//also copies rows in multiple valuationPeriods
					if (valuationPeriod.Table.Rows.Count > 1)
					{
						// Copies rows 0 to Count-2, which is every row except the last by index.
						for (int i = 0; i < valuationPeriod.Table.Rows.Count - 1; i++)
						{
							var newRow = (ValuationPeriodDataSet.ValuationPeriodsRow)(modvaluationPeriod.Table.NewRow());
							object[] arr = new object[valuationPeriod.Table.Columns.Count];
							valuationPeriod.Table.Rows[i].ItemArray.CopyTo(arr, 0);
							newRow.ItemArray = arr;
							modvaluationPeriod.Table.Rows.Add(newRow);
						}
					}
					
					// Rows.Contains looks up the table's primary key with this startDate. The copy
					// is added only when no copied row already has that startDate, so the key is
					// never duplicated. Example: with source rows P1, P2, P3 and valuationPeriod
					// being P3, the loop copies P1 and P2 and then the P3 copy is added.
					var pk = modvaluationPeriod["startDate"];
					 
					if (!tempDataSet.ValuationPeriods.Rows.Contains(pk))
					{
						tempDataSet.ValuationPeriods.AddValuationPeriodsRow(modvaluationPeriod);
					}

					ValuationPeriodDataSet.ValuationPeriod_DataRow rowClose1AfterRevalAdj = null;
					var openingGenerator = new AFROpeningBalanceGenerator(assetCategory, component, modvaluationPeriod);
					// A current-year statement on the revaluation end day generates close values
					// from a clone evaluated to endDate. Any other current-year date evaluates to
					// statementDate, and a past year copies stored data.
					if (isCurrentFinancialYear)
					{
						var revalRange = FinancialYearHelper.Instance.ValuationRange.EndPeriod;
						if (statementDate.Month == revalRange.Month && statementDate.Day == revalRange.Day)
						{
                            //need to make sure recalc is happening in revaluation scenario

                            if (FinancialYearHelper.Instance.IsInRevaluationAdjustmentPhase)
							{

                                // The clone comes from the asset's own table via NewRow, so it has
                                // the same columns but is not added to the table. EvaluateTo is
                                // called on the clone, not on the loaded asset row.
                                var assetRowClone = asset.AssetRow.Table.NewRow();
                                var itemArr = new object[asset.AssetRow.Table.Columns.Count];
                                asset.AssetRow.ItemArray.CopyTo(itemArr, 0);
                                assetRowClone.ItemArray = itemArr;
                                assetRowClone.EvaluateTo(assetCategory,endDate,startDate);

                                
								if (validValuationPeriodRow != null)
								{
                                    //generate post reval values plus/minus values since valupate date set to endDate
                                    rowClose1AfterRevalAdj = openingGenerator.GenerateClose2(assetRowClone, validValuationPeriodRow);
                                }
								else
								{
									rowClose1AfterRevalAdj = null;
								}
							}
							else
							{
								// Outside the adjustment phase, close 1 and close 2 are generated
								// together from the clone evaluated to endDate.
								var assetRowClone = asset.AssetRow.Table.NewRow();
								var itemArr = new object[asset.AssetRow.Table.Columns.Count];
								asset.AssetRow.ItemArray.CopyTo(itemArr, 0);
								assetRowClone.ItemArray = itemArr;
								assetRowClone.EvaluateTo(assetCategory, endDate, startDate);

								rowClose1AfterRevalAdj = openingGenerator.GenerateClose1Close2(assetRowClone, validValuationPeriodRow);
							}
						}
						else
						{
							var assetRowClone = asset.AssetRow.Table.NewRow();
							var itemArr = new object[asset.AssetRow.Table.Columns.Count];
							asset.AssetRow.ItemArray.CopyTo(itemArr, 0);
							assetRowClone.ItemArray = itemArr;
							// On any other day of the current year, the clone is evaluated to
							// statementDate instead of endDate.
							assetRowClone.EvaluateTo(assetCategory, statementDate, startDate);
							rowClose1AfterRevalAdj = openingGenerator.GenerateClose1Close2(assetRowClone, validValuationPeriodRow);
						}
					}
					else
					{
						// For a past year nothing is recalculated. The stored data is copied, or
						// null is passed on when there is none.
						if (validValuationPeriodRow != null)
						{
							rowClose1AfterRevalAdj = openingGenerator.GenerateCopy(validValuationPeriodRow); //copy current store data
						}
						else
						{
							rowClose1AfterRevalAdj = null;
						}

					}

					// The factory receives the window from startDate to statementDate, not to
					// endDate.
					var dataSetFillers = factory.CreateDataSetFiller(assetCategory, component, startDate, statementDate, asset,
						assetDisposalManager, rowClose1AfterRevalAdj, validAcquisitionAndValuationRows, valuationBalanceFactory,
						splitMergeAssociationManager, assetTreatmentRows, impairments.ToArray(),splitMergeArchives);

					// A component whose factory call returns null or no fillers is left out of the
					// result.
					if (dataSetFillers != null && dataSetFillers.Any())
					{
						result.Add(component, dataSetFillers);
					}
				}

			}

			return result;
		}

		/// <summary>
		/// Returns the categories for which the missing opening balance report finds at least one
		/// row. The same dataset is reused across categories, cleared before each one.
		/// </summary>
		public static List<IAssetCategoryMetadata> GetAssetCategoriesWithoutOpenBalance(IEnumerable<IAssetCategoryMetadata> assetCategories, IDatabaseService databaseService, IMessageService messageService, DateTime statementDate)
		{
			var missingOpeningBalanceAssetCategories = new List<IAssetCategoryMetadata>();
			// Null or empty input returns an empty list without creating a generator.
			if (assetCategories != null && assetCategories.Count() > 0)
			{
				// One generator is built for all categories and reused for each one.
				var missingOpenBalanceGenerator = new AssetMissingOpeningBalanceGenerator(assetCategories, databaseService, messageService);
				var dataSet = new AssetMissingOpeningBalanceDataSet();
				foreach (var assetCategory in assetCategories)
				{
					// Each category is judged on its own rows only.
					dataSet.AssetMissingOpeningBalance.Clear();
					missingOpenBalanceGenerator.GenerateAssetMissingBalanceReport(assetCategory, dataSet, statementDate);
					// Any row left after the generator runs marks the category.
					if (dataSet.AssetMissingOpeningBalance.Rows.Count > 0)
						missingOpeningBalanceAssetCategories.Add(assetCategory);
				}
			}

			return missingOpeningBalanceAssetCategories;
		}


		/// <summary>
		/// Fills the reconciliation dataset for one category. Assets with at least one non-empty
		/// component get calculators, and the AFR translators write their rows. If the dataset then
		/// has no Closing Balance or no Opening Balance row at all, zero rows of the missing kind
		/// are added for every asset that produced calculators. A category without valuation
		/// outputs adds nothing.
		/// </summary>
		public static void GenerateReconciledReportDataSet(IAssetCategoryMetadata assetCategory, FinancialReconciliationDataSet dataSet, IReportFilter filter, DateTime statementDate, IAssetDisposalManager assetDisposalManager, IDatabaseService databaseService, ArchiveHelperFactory archiveHelperFactory, FinancialReconciliationFactory financialReconciliationFactory, ValuationBalanceFactory valuationBalanceFactory, ISplitMergeAssociationManager splitMergeAssociationManager, IImpairmentService impairmentService)
		{
			if (assetCategory.ValuationOutputs.Count() > 0)
			{
				// ci is the start of statementDate's financial year and closingStartDate is that
				// year's end. They become the startDate and endDate used for acquisition checks,
				// while statementDate limits valuations.
				var ci = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
				var closingStartDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(ci);
				var valPeriodsRow = ValuationPeriodManager.Instance.GetValuationPeriod(ci);

				var validAssetIds = new List<int>();

				// Must run before GetAFRCalculators, which asks the manager whether each asset was
				// added by a split.
				splitMergeAssociationManager.LoadAssetAssociationsForCategory(assetCategory.Identifier);

				var assets = GetAssets(assetCategory, filter, databaseService);
				// All per-asset work runs inside this token's using block, and the tables below
				// are disposed before the token.
				using (var sharedToken = ValuationPeriodManager.Instance.CreateTokenWithData(valPeriodsRow, new[] { assetCategory }))
				{
					using (var treatmentTable = GetTreatmentTable(assetCategory, databaseService, ci, closingStartDate))
					{
						// Passing true keeps archives taken after close 1 in the load.
						using (var archiveTable = GetArchivedTable(assetCategory, statementDate, archiveHelperFactory, databaseService,true))
						{
							using (var splitMergerArchiveTable = GetSplitMergeArchiveTable(assetCategory, statementDate, archiveHelperFactory, databaseService))
							{
								// The default views already carry the sorts set when each table
								// was loaded: uniqueID for both archive tables and parentID for
								// treatments.
								var splitMergeSortedArchiveView = splitMergerArchiveTable.DefaultView;
								var valuationView = archiveTable.DefaultView;
							    var treatmentView = treatmentTable.DefaultView;

							    // A null result is replaced by an empty array so the per-asset
							    // filter below can run.
							    var impairments = impairmentService.GetAllImpairmentRecords(assetCategory, statementDate, false) ??
							                      new IImpairmentRecord[] {};

								foreach (FinancialReportsAsset asset in assets)
								{
									// Assets whose every component lacks an acquisition date are
									// skipped altogether.
									if (assetCategory.ValuationOutputs.Where(item => !IsEmptyValuationComponent(asset.AssetRow, item)).Any())
									{
										var assetImpairments =
											impairments.Where(impairment => impairment.AssetUniqueID == asset.UniqueID).ToArray();

										var splitMergeRowViews = splitMergeSortedArchiveView.FindRows(asset.UniqueID);
										var splitMergeArchiveRows = splitMergeRowViews.Select(r => r.Row).ToArray();

										var calculators = GetAFRCalculators(assetCategory, asset, ci, closingStartDate, statementDate,
											asset.AssetRow, valPeriodsRow, assetDisposalManager, valuationBalanceFactory,
											financialReconciliationFactory, valuationView, splitMergeAssociationManager,
											treatmentView, assetImpairments, splitMergeArchiveRows);

										foreach (var valComponent in calculators)
										{
											var afrTranslatorFactory = new AFRTranslatorFactory(dataSet, valComponent.Key, assetCategory, asset);
											foreach (var calculator in valComponent.Value)
											{
												var translator = afrTranslatorFactory.Create(calculator);
												translator.Translate();
											}
										}

										//if no calculators, then don't want crash
										if (calculators.Any())
										{
											// Only assets that produced calculators receive the
											// zero rows below.
											validAssetIds.Add(asset.UniqueID);
										}
									}
								}
							}
						}
					}
				}

				// These checks cover every row in the dataset, including rows written before this
				// call. Zero rows are added only when no row anywhere has the Closing Balance or
				// Opening Balance sub-type.
				var closingEntry = dataSet.FinancialReconciliation.FirstOrDefault(r => r.ValueSubType == "Closing Balance");
				var openingEntry = dataSet.FinancialReconciliation.FirstOrDefault(r => r.ValueSubType == "Opening Balance");

				if (closingEntry == null || openingEntry == null)
				{
					// Example: if the dataset has opening rows but no closing rows, each asset
					// that produced calculators gets six zero closing rows per non-empty component
					// and no opening rows.
					var missingEntryAssets = assets.Where(a=>validAssetIds.Contains(a.UniqueID));
					foreach (var asset in missingEntryAssets)
					{
						var usedOutputs = assetCategory.ValuationOutputs.Where(valuationOutput => !IsEmptyValuationComponent(asset.AssetRow, valuationOutput));
						foreach (var component in usedOutputs)
						{
							var componentData = asset.GetComponentData(component);
							const string subsubtype = "Standard";

							if (closingEntry == null)
							{
								AddClosing0Rows(assetCategory, dataSet, asset, component, componentData, subsubtype);
							}

							if (openingEntry == null)
							{
								AddOpening0Rows(assetCategory, dataSet, asset, component, componentData, subsubtype);
							}
						}
					}
				}

				// The list is cleared only after the zero-row pass, which still needs it.
				assets.Clear();
			}
		}

		/// <summary>
		/// Adds six zero-valued rows for one asset component. They cover Replacement Value,
		/// Accumulated Depreciation and Written Down Value, each under both Closing Balance and
		/// Post Closing Balance.
		/// </summary>
		private static void AddClosing0Rows(IAssetCategoryMetadata assetCategory, FinancialReconciliationDataSet dataSet, FinancialReportsAsset asset, ValuationComponentDescriptor component, ComponentData componentData, string subsubtype)
		{
			dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass,
				asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Replacement Value", "Closing Balance", subsubtype, 0, componentData.FarNumber,
				componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
			dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass,
				asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", "Closing Balance", subsubtype, 0, componentData.FarNumber,
				componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
			dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass,
				asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", "Closing Balance", subsubtype, 0, componentData.FarNumber,
				componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);

			dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass,
				asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Replacement Value", "Post Closing Balance", subsubtype, 0, componentData.FarNumber,
				componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
			dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass,
				asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", "Post Closing Balance", subsubtype, 0, componentData.FarNumber,
				componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
			dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass,
				asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", "Post Closing Balance", subsubtype, 0, componentData.FarNumber,
				componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
		}

		/// <summary>
		/// Adds three zero-valued Opening Balance rows, one per value type, with the same asset and
		/// component columns as AddClosing0Rows.
		/// </summary>
		private static void AddOpening0Rows(IAssetCategoryMetadata assetCategory, FinancialReconciliationDataSet dataSet, FinancialReportsAsset asset, ValuationComponentDescriptor component, ComponentData componentData, string subsubtype)
		{
			dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass,
				asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Replacement Value", "Opening Balance", subsubtype, 0, componentData.FarNumber,
				componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
			dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass,
				asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", "Opening Balance", subsubtype, 0, componentData.FarNumber,
				componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
			dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass,
				asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", "Opening Balance", subsubtype, 0, componentData.FarNumber,
				componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
		}

		/// <summary>
		/// Follows the same load and per-asset calculator steps as the reconciled report, but
		/// writes through the in-year depreciation translators. It doesn't skip assets whose
		/// components are all empty and adds no zero rows.
		/// </summary>
		public static void GenerateInYearDepreciationReportDataSet(IAssetCategoryMetadata assetCategory, InYearDepreciationDataSet dataSet, IReportFilter filter, DateTime statementDate, IAssetDisposalManager assetDisposalManager, IDatabaseService databaseService, ArchiveHelperFactory archiveHelperFactory, FinancialReconciliationFactory financialReconciliationFactory, ValuationBalanceFactory valuationBalanceFactory, ISplitMergeAssociationManager splitMergeAssociationManager,IImpairmentService impairmentService)
		{
			if (assetCategory.ValuationOutputs.Count() > 0)
			{
				DateTime ci = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
				DateTime closingStartDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(ci);
				var valPeriodsRow = ValuationPeriodManager.Instance.GetValuationPeriod(ci);

				splitMergeAssociationManager.LoadAssetAssociationsForCategory(assetCategory.Identifier);

				var assets = GetAssets(assetCategory, filter, databaseService);
				using (var sharedToken = ValuationPeriodManager.Instance.CreateTokenWithData(valPeriodsRow, new[] { assetCategory }))
				{
					using (var treatmentTable = GetTreatmentTable(assetCategory, databaseService, ci, closingStartDate))
					{
						using (var archiveTable = GetArchivedTable(assetCategory, statementDate, archiveHelperFactory, databaseService, true))
						{
							using (var splitMergerArchiveTable = GetSplitMergeArchiveTable(assetCategory, statementDate, archiveHelperFactory, databaseService))
							{
								// New views are built here with explicit sorts instead of the
								// tables' default views. Each sort matches the key that FindRows
								// or GetAFRCalculators searches per asset.
								using (var splitMergeSortedArchiveView = new DataView(splitMergerArchiveTable, null, "uniqueID", DataViewRowState.CurrentRows))
								{
									using (var valuationView = new DataView(archiveTable, null, "uniqueID", DataViewRowState.CurrentRows))
									{
										using (var treatmentView = new DataView(treatmentTable, null, "parentID", DataViewRowState.CurrentRows))
										{
											var impairments = impairmentService.GetAllImpairmentRecords(assetCategory, statementDate, false) ??
																  new IImpairmentRecord[] { };

											foreach (FinancialReportsAsset asset in assets)
											{
												var assetImpairments =
														impairments.Where(impairment => impairment.AssetUniqueID == asset.UniqueID).ToArray();
												var splitMergeRows = splitMergeSortedArchiveView.FindRows(asset.UniqueID).Select(r => r.Row).ToArray();

												// An asset whose components are all empty still goes
												// through GetAFRCalculators, which skips each
												// component without an acquisition date and so
												// returns an empty dictionary.
												var calculators = GetAFRCalculators(assetCategory, asset, ci, closingStartDate, statementDate, asset.AssetRow, valPeriodsRow, assetDisposalManager, valuationBalanceFactory, financialReconciliationFactory, valuationView, splitMergeAssociationManager, treatmentView, assetImpairments, splitMergeRows);

												foreach (var valComponent in calculators)
												{
													var inYearDepreciationTranslatorFactory = new InYearDepreciationTranslatorFactory(dataSet, valComponent.Key, assetCategory, asset);
													foreach (var calculator in valComponent.Value)
													{
														// The factory may return null here. A null
														// translator is skipped, so that calculator writes
														// nothing.
														var translator = inYearDepreciationTranslatorFactory.Create(calculator);
														
														if(translator!=null)
														{ 
														  translator.Translate();
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}

				assets.Clear();
			}
		}

		/// <summary>
		/// A component counts as empty when the asset row has no acquisition date for it, and no
		/// other field is checked. DataRow's indexer returns DBNull.Value for a missing value,
		/// which the first test catches.
		/// </summary>
		public static bool IsEmptyValuationComponent(DataRow assetRow, ValuationComponentDescriptor valuationComponentDescriptor)
		{
			if (assetRow[valuationComponentDescriptor.AcqusitionDate] == DBNull.Value)
				return true;
			return assetRow[valuationComponentDescriptor.AcqusitionDate] == null;
		}
    }
}

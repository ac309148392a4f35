/*
 * Builds the rows of the capital works report for a set of asset categories. CreateReportEngine
 * records the statement date and hands the engine one GenerateCapitalWorksReport delegate per
 * category. When such a delegate runs, GetDataTable joins the category's asset table to the
 * Treatments flagged as triggered by capital works between the financial-year start and the
 * statement date, narrowed by any zone or date filter. FillDataSet then expands each joined row
 * into ten report rows through SetAssetColumns. The statement date lives in a field, so
 * CreateReportEngine must run before any generation, otherwise _statementDate still holds its
 * default value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting.Data;
using MyData.Core.XtraReporting;
using MyData.Util;
using Cysalix.Common;

namespace MyData.Core.CoreReporting.Generators
{
    public class CapitalWorksReportGenerator : IAssetReportGenerator
    {
        /// <summary>
        /// Set only by CreateReportEngine and read by GenerateCapitalWorksReport and
        /// ReportStatementDate; it links engine creation to later generation.
        /// </summary>
        private DateTime _statementDate;
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService; 


        public DateTime ReportStatementDate
        {
            get { return _statementDate; }
        }

        /// <summary>
        /// Initialise a report generator.
        /// </summary>
        /// <param name="assetCategories">The asset categories to generate the report for</param>
        /// <param name="messageService">Service to retrieve various user notifications</param>
        /// <param name="databaseService">database service</param>
        public CapitalWorksReportGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, IDatabaseService databaseService,
            IMessageService messageService)
        {
            _databaseService = databaseService;                        
            AssetCategories = assetCategories;
            _messageService = messageService;
        }



        /// <summary>
        /// Determines if any of the selected asset categories are valid for 
        /// report generation.
        /// This method is intended to be called before the creation of the
        /// report engine, to allow the calling code to determine if it's
        /// meaningful to try and generate a report.
        /// </summary>
        /// <param name="parentOwner">Widget used to parent message boxes</param>
        /// <returns>List of valid categories</returns>
        public List<IAssetCategoryMetadata> ValidReportEngine(System.Windows.Forms.IWin32Window parentOwner)
        {
           return new List<IAssetCategoryMetadata>();
        }

        /// <summary>
        /// Creates a report engine that would be responsible for the display
        /// and implementation of reports.
        /// </summary>
        /// <param name="reportMetaData">Customized inputs for the specific report engine being created</param>
        /// <param name="reportFilter">Customized filters for the report</param>
        /// <param name="parentForm">The parent form that chains the report engine creation</param>
        /// <returns>A report engine that will be used for the report generation</returns>
        public Components.Reporting.ReportEngine CreateReportEngine(IReportMetaData reportMetaData, IReportFilter reportFilter, System.Windows.Forms.Form parentForm)
        {
            // This must happen before any delegate runs, since GenerateCapitalWorksReport derives
            // its date range from this field.
            _statementDate = reportMetaData.ReportStatementDate;

            // The lambda ignores its argument: the list holds one entry per category, each the
            // same GenerateCapitalWorksReport method, so its length matches the category count.
            var genList = AssetCategories.Select(generator => (CapitalWorksGenerationDelegate)GenerateCapitalWorksReport).ToList();

            // The new List copies the categories, so the engine gets a fixed list rather than the
            // caller's enumerable; a lazy sequence is enumerated here a second time after the
            // Select above.
            var reportEngine = new XtraInYearCapitalWorksReportEngine(new List<IAssetCategoryMetadata>(AssetCategories), genList, reportMetaData, reportFilter);
            return reportEngine;
        }

        /// <summary>
        /// Settable after construction; CreateReportEngine reads it at call time, so a later
        /// assignment changes which categories the next engine covers.
        /// </summary>
        public IEnumerable<IAssetCategoryMetadata> AssetCategories
        {
            get;
            set;
        }

        public void GenerateCapitalWorksReport(IAssetCategoryMetadata assetCategory, CapitalWorksReportDataSet dataSet, IReportFilter filter)
        {
            // The lower bound is the financial-year start that FinancialYearHelper returns for the
            // statement date.
            DateTime startOfFY = FinancialYearHelper.Instance.GetFinancialYearStartDate(_statementDate);
            // Date drops the time of day, so the upper bound is midnight at the start of the
            // statement day, compared with treatmentDate <= @endDate.
            DateTime endOfCurrentDate = _statementDate.Date;

            var currentTable = GetDataTable(assetCategory, startOfFY, endOfCurrentDate, filter);

            // Rows are appended to the shared data set, so running this for several categories
            // gathers them all in one CapitalWorks table.
            FillDataSet(assetCategory, currentTable, dataSet);
        }

        /// <summary>
        /// Turns each joined treatment row into ten report rows, one per value type and sub-type
        /// pair, three of whose values are derived rather than read.
        /// </summary>
        private void FillDataSet(IAssetCategoryMetadata assetCategory, DataTable currentTable, CapitalWorksReportDataSet dataSet)
        {
            foreach (DataRow currentRow in currentTable.Rows)
            {
                double capitalAddition = currentRow.GetPropertyValue<double>("capitalAddition");
                double capitalAdjustment = currentRow.GetPropertyValue<double>("capitalAdjustment");
                double capitalDisposal = currentRow.GetPropertyValue<double>("capitalDisposal");
                double capitalWDVAddition = currentRow.GetPropertyValue<double>("capitalWDVAddition");
                double capitalWDVAdjustment = currentRow.GetPropertyValue<double>("capitalWDVAdjustment");
                double capitalWDVDisposal = currentRow.GetPropertyValue<double>("capitalWDVDisposal");
                double treatmentCost = currentRow.GetPropertyValue<double>("treatmentCost");

                // Expensed is the part of the treatment cost not capitalised: a cost of 1000 with
                // an addition of 600 gives 400, and an addition above the cost gives a negative
                // value.
                double expensed = treatmentCost - capitalAddition;
                // Accumulated depreciation movements are the gross amount minus the written down
                // amount: an adjustment of 500 with a WDV adjustment of 300 gives 200. Disposals
                // are derived the same way.
                double accumulatedDepreciationAdjustment = capitalAdjustment - capitalWDVAdjustment;
                double accumulatedDepreciationDisposal = capitalDisposal - capitalWDVDisposal;
                
                // A fresh row is created before every SetAssetColumns call because that call adds
                // the row to the table, and a DataRow already in a table cannot be added again.
                CapitalWorksReportDataSet.CapitalWorksRow row = dataSet.CapitalWorks.NewCapitalWorksRow();
                SetAssetColumns(assetCategory, currentRow, dataSet, row, "Other", "Total CapEx", treatmentCost);

                row = dataSet.CapitalWorks.NewCapitalWorksRow();
                SetAssetColumns(assetCategory, currentRow, dataSet, row, "Other", "Expensed", expensed);

                row = dataSet.CapitalWorks.NewCapitalWorksRow();
                SetAssetColumns(assetCategory, currentRow, dataSet, row, "Replacement Value", "Addition", capitalAddition);

                row = dataSet.CapitalWorks.NewCapitalWorksRow();
                SetAssetColumns(assetCategory, currentRow, dataSet, row, "Replacement Value", "Adjustment", capitalAdjustment);

                row = dataSet.CapitalWorks.NewCapitalWorksRow();
                SetAssetColumns(assetCategory, currentRow, dataSet, row, "Replacement Value", "Disposal", capitalDisposal);

                row = dataSet.CapitalWorks.NewCapitalWorksRow();
                SetAssetColumns(assetCategory, currentRow, dataSet, row, "Written Down Value", "Addition", capitalWDVAddition);

                row = dataSet.CapitalWorks.NewCapitalWorksRow();
                SetAssetColumns(assetCategory, currentRow, dataSet, row, "Written Down Value", "Adjustment", capitalWDVAdjustment);

                row = dataSet.CapitalWorks.NewCapitalWorksRow();
                SetAssetColumns(assetCategory, currentRow, dataSet, row, "Written Down Value", "Disposal", capitalWDVDisposal);

                row = dataSet.CapitalWorks.NewCapitalWorksRow();
                SetAssetColumns(assetCategory, currentRow, dataSet, row, "Accumulated Depreciation", "Adjustment", accumulatedDepreciationAdjustment);

                row = dataSet.CapitalWorks.NewCapitalWorksRow();
                SetAssetColumns(assetCategory, currentRow, dataSet, row, "Accumulated Depreciation", "Disposal", accumulatedDepreciationDisposal);
            }
        }

        /// <summary>
        /// Fills every column of one report row from the joined source row, then adds it to the
        /// CapitalWorks table; only valueType, valueSubType and value differ between the ten calls
        /// per source row.
        /// </summary>
        private void SetAssetColumns(IAssetCategoryMetadata assetCategory, DataRow treatmentRow, CapitalWorksReportDataSet dataSet, 
            CapitalWorksReportDataSet.CapitalWorksRow currentRow, string valueType, string valueSubType, double value)
        {
            var assetCategoryName = assetCategory.UIMetadata.DisplayName;

            var assetId = treatmentRow.GetPropertyValue<string>("assetID");
            var programName = treatmentRow.GetPropertyValue<string>("programName");
            var programCode = treatmentRow.GetPropertyValue<string>("programCode");
            var expenditureTreatmentCommentColumn = treatmentRow.GetPropertyValue<string>("treatmentComment");
            var uniqueId = treatmentRow.GetPropertyValue<string>("uniqueID");
            var treatmentComponentName = treatmentRow.GetPropertyValue<string>("treatmentComponentName");
            var treatmentName = treatmentRow.GetPropertyValue<string>("treatmentName");
            var treatmentType = treatmentRow.GetPropertyValue<string>("treatmentType");
            var treatmentDate = treatmentRow.GetPropertyValue<DateTime>("treatmentDate");
            var treatmentJobNo = treatmentRow.GetPropertyValue<string>("treatmentJobNo");


            currentRow.AssetID = assetId;
            currentRow.AssetCategory = assetCategoryName;
            // Treatment fields go through MDUtilities converters with "" passed as the default,
            // while the asset fields below are assigned as read.
            currentRow.ProgramName = MDUtilities.ConvertToString(programName, "");
            currentRow.ProgramCode = MDUtilities.ConvertToString(programCode, "");
            currentRow.Comments = MDUtilities.ConvertToString(expenditureTreatmentCommentColumn, "");
            currentRow.TreatmentID = MDUtilities.ConvertToString(uniqueId, "");
            currentRow.TreatmentName = MDUtilities.ConvertToString(treatmentName, "");
            currentRow.TreatmentType = MDUtilities.ConvertToString(treatmentType, "");
            currentRow.TreatmentDate = MDUtilities.ConvertToDateTime(treatmentDate);
            currentRow.TreatmentJobNo = MDUtilities.ConvertToString(treatmentJobNo, "");

            currentRow.ValueType = valueType;
            currentRow.ComponentName = treatmentComponentName;
            currentRow.ValueSubType = valueSubType;
            currentRow.Value = value;

            currentRow.AssetName = treatmentRow.GetPropertyValue<string>("assetName");
            currentRow.AssetSegment = treatmentRow.GetPropertyValue<string>("segmentID");
            currentRow.AssetZone = treatmentRow.GetPropertyValue<string>("zone");
            currentRow.AssetClass = treatmentRow.GetPropertyValue<string>("assetClass");
            currentRow.FinancialClass = treatmentRow.GetPropertyValue<string>("financialClass");
            currentRow.FinancialSubClass = treatmentRow.GetPropertyValue<string>("financialSubClass");
            currentRow.ProjectCode = treatmentRow.GetPropertyValue<string>("projectCode");
            currentRow.CostCentre = treatmentRow.GetPropertyValue<string>("costCentre");
            currentRow.DepreciationNmber = treatmentRow.GetPropertyValue<string>("depreciationNumber");
            currentRow.JobNumber = treatmentRow.GetPropertyValue<string>("jobNumber");
            currentRow.AssetType = treatmentRow.GetPropertyValue<string>("assetType");
            currentRow.AssetSubType = treatmentRow.GetPropertyValue<string>("assetSubType");
            currentRow.AssetSubClass = treatmentRow.GetPropertyValue<string>("assetSubClass");
            currentRow.GLNumber = treatmentRow.GetPropertyValue<string>("budgetCode");

            // The descriptor is matched by component name or description, and the first match
            // wins. If none matches, the four fixed-asset columns are left unset and the row is
            // still added.
            var valuationComponentDescriptor = assetCategory.ValuationOutputs.FirstOrDefault(item => item.ComponentName == treatmentComponentName || item.Description == treatmentComponentName);

            if (valuationComponentDescriptor != null)
            {
                currentRow.FARNumber = treatmentRow.GetPropertyValue<string>(valuationComponentDescriptor.FarNumber);
                currentRow.FAClass = treatmentRow.GetPropertyValue<string>(valuationComponentDescriptor.FAClass);
                currentRow.FASubClass = treatmentRow.GetPropertyValue<string>(valuationComponentDescriptor.FASubClass);
                currentRow.RecognitionType = treatmentRow.GetPropertyValue<string>(valuationComponentDescriptor.AcqusitionType);
            }

            // Each call adds exactly one row, so one source row always yields ten report rows.
            dataSet.CapitalWorks.AddCapitalWorksRow(currentRow);

        }

        private DataTable GetDataTable(IAssetCategoryMetadata assetCategory, DateTime startDate, DateTime endDate, IReportFilter filter)
        {
            DataTable assetTable = assetCategory.DataMetadata.ToDataTable();

            // The using block closes the connection once the reader has been loaded.
            using (var connection = _databaseService.CreateConnection())
            {
                var currentCommand = connection.CreateCommand();

                connection.Open();
                var sb = new StringBuilder();
                // Treatment columns are listed by name and every asset column follows through
                // AssetTable.*, so SetAssetColumns can read both kinds from one row.
                sb.Append("SELECT Treatments.uniqueID, Treatments.treatmentName, Treatments.treatmentComment, Treatments.programName, " +
                    "Treatments.programCode, Treatments.treatmentComponentName, Treatments.treatmentType, Treatments.treatmentJobNo, " +
                    "Treatments.treatmentDate, Treatments.treatmentCost, Treatments.capitalAddition, Treatments.capitalDisposal, Treatments.capitalAdjustment, " +
                    "Treatments.capitalWDVAddition, Treatments.capitalWDVAdjustment, Treatments.capitalWDVDisposal, ");
                sb.Append("AssetTable.* ");
                // The table name is inserted into the text because identifiers cannot be passed as
                // parameters; the two tables are joined through the WHERE clause.
                sb.Append(string.Format(" FROM {0} AS AssetTable, Treatments ", assetCategory.DataMetadata.TableName));

                // Treatments are tied to assets by parentID and to this category by parentName,
                // which is bound to the same table name.
                sb.Append(string.Format(" WHERE Treatments.parentID = AssetTable.{0} AND Treatments.parentName = @parentName", 
                    "uniqueID"));
                // @startDate and @endDate carry the financial-year range from
                // GenerateCapitalWorksReport, inclusive at both ends.
                sb.Append(string.Format(" AND Treatments.treatmentDate >= @startDate AND Treatments.treatmentDate <= @endDate", string.Empty));
                sb.Append(string.Format(" AND Treatments.triggeredByCapWorks= @triggeredByCapWorks"));

                // The zone, start date and end date filters are each applied when selected.
                if (filter.SelectedZone != null && filter.SelectedZone.Length > 0)
                {
                    // The zone clause is one parenthesised OR group, so it is ANDed with the rest
                    // as a whole.
                    sb.Append(" AND ").Append(GenerateZoneFiltering("AssetTable", filter.SelectedZone));
                }   
                if (filter.SelectedStartDate != null)
                {
                    // Passing DateTime.MinValue as the end selects the start-only branch, adding
                    // treatmentDate >= @selectedStartDate on top of the financial-year bounds.
                    sb.Append(" AND ").Append(GenerateDateFiltering("Treatments", filter.SelectedStartDate.Value, DateTime.MinValue));
                }
                if (filter.SelectedEndDate != null)
                {
                    // Only the end date is named, so startDate keeps its default, equal to
                    // DateTime.MinValue, and the <= @selectedEndDate branch is used.
                    string dateFiltering = GenerateDateFiltering("Treatments", endDate: filter.SelectedEndDate.Value);
                    if (!string.IsNullOrEmpty(dateFiltering))
                    {
                        sb.Append(" AND ").Append(dateFiltering);
                    }
                }

                currentCommand.CommandType = CommandType.Text;
                currentCommand.CommandText = sb.ToString();

                // These three are always bound; their names must match the placeholders written
                // into the text above.
                var parameterDictionary = new Dictionary<string, object> { { "@triggeredByCapWorks", true }, { "@startDate", startDate }, { "@endDate", endDate } };

                parameterDictionary.Add("@parentName", (object)assetCategory.DataMetadata.TableName ?? string.Empty);

                if (filter.SelectedZone != null && filter.SelectedZone.Length > 0)
                {
                    for (int i = 0; i < filter.SelectedZone.Length; i++)
                    {
                        // Names @zone0, @zone1 and so on match the placeholders
                        // GenerateZoneFiltering writes with the same index; a null zone entry is
                        // bound as an empty string.
                        parameterDictionary.Add("@zone" + i, (object)filter.SelectedZone[i] ?? string.Empty);
                    }
                }

                // Each selected date is sent as its own parameter.
                if (filter.SelectedStartDate != null)
                {
                    // Each selected date is bound only under the same condition that added its
                    // clause, so no placeholder is left unbound.
                    parameterDictionary.Add("@selectedStartDate", filter.SelectedStartDate.Value);
                }
                if (filter.SelectedEndDate != null)
                {
                    parameterDictionary.Add("@selectedEndDate", filter.SelectedEndDate.Value);
                }

                foreach (var item in parameterDictionary)
                {
                    var paramAssetCategory = currentCommand.CreateParameter();
                    paramAssetCategory.ParameterName = item.Key;
                    paramAssetCategory.Value = item.Value;
                    currentCommand.Parameters.Add(paramAssetCategory);
                }

                //assets
                var dataReader = currentCommand.ExecuteReader();
                // Load fills the table from the reader; the command and reader are then disposed,
                // and the connection closes when the using block ends.
                assetTable.Load(dataReader);
                currentCommand.Dispose();
                dataReader.Dispose();
            }

            return assetTable;
        }

        private string GenerateZoneFiltering(string tableName, string[] zoneFilters)
        {
            // GetDataTable checks for a null or empty array before calling, so these throws are
            // not reached from there.
            if (zoneFilters == null)
                throw new ArgumentException("zone filter cannot be null", "zoneFilters");

            if (zoneFilters.Length == 0)
                throw new ArgumentException("zone filter must contain at least one item");

            var sb = new StringBuilder();

            sb.Append(" (");
            for (int i = 0; i < zoneFilters.Length; i++)
            {
                sb.Append(tableName);
                sb.Append(".[").Append("zone").Append("] = @zone").Append(i).Append(" ");
                if (i != zoneFilters.Length - 1)
                    sb.Append("OR ");
            }
            sb.Append(") ");

            return sb.ToString();
        }

        private string GenerateDateFiltering(string tableName, DateTime startDate = default(DateTime), DateTime endDate = default(DateTime))
        {
            // Both dates unset throws; since default(DateTime) equals DateTime.MinValue, passing
            // MinValue counts as unset.
            if (startDate == default(DateTime) && endDate == default(DateTime))
                throw new ArgumentException("Date filter must contain at least one item");

            var sb = new StringBuilder();

            // Each filter bounds the treatment date as a range; with both
            // dates set, no clause is produced and an empty string is returned.
            if (endDate == DateTime.MinValue && startDate != DateTime.MinValue)
            {
                // Start only: the placeholder is always @selectedStartDate, so the caller must
                // bind that name.
                sb.Append((string.Format(" ({0}.[treatmentDate] >= @selectedStartDate) ", tableName)));
            }
            else if (startDate == DateTime.MinValue && endDate != DateTime.MinValue)
            {
                // End only: uses @selectedEndDate, which GetDataTable binds when SelectedEndDate
                // is set.
                sb.Append((string.Format(" ({0}.[treatmentDate] <= @selectedEndDate) ", tableName)));
            }

            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                return sb.ToString();
            }

            return string.Empty;
        }
    }
}

/*
 * Fills the treatments table of a TreatmentReportDataSet for the capital works register, one asset
 * category per call. CreateReportEngine gives an XtraTreatmentReportEngine a copy of the
 * categories plus one GenerateTreatmentReport delegate per category. Each call first loads the
 * category's treatments, limited by category and by treatment date range, and applies their
 * calculations. It then loads the category's visible assets, limited to any selected zones. Assets
 * and treatments are joined in memory by matching each asset's uniqueID to a treatment's parentID.
 * Asset, treatment and valuation-component values are copied into one report row per match, all
 * inside a valuation-period token for the statement date's financial year.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Reporting;
using MyData.Components.Services;
using MyData.Core.CoreReporting.Data;
using MyData.Core.XtraReporting;
using MyData.Metadata;
using System.Linq;
using MyData.Util;
using DevExpress.XtraReports.UI;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;

#endregion

namespace MyData.Core.CoreReporting.Generators
{
    /// <summary>
    /// Generates the capital works register for each asset category: one output row per treatment
    /// on an asset whose invisible flag is 0, optionally limited to a treatment date range and to
    /// the selected zones.
    /// </summary>
    public class TreatmentReportGenerator : IAssetReportGenerator
    {
        /// <summary>
        /// Database service handed to both CysalixDataTableHelper instances that load treatments
        /// and assets.
        /// </summary>
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;

        /// <summary>
        /// Stores the categories in the public AssetCategories property, which CreateReportEngine
        /// enumerates later, so replacing the property changes which categories a newly created
        /// engine receives.
        /// </summary>
        public TreatmentReportGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, 
            IDatabaseService databaseService, IMessageService messageService)
        {
            AssetCategories = assetCategories;
            _databaseService = databaseService;
            _messageService = messageService;
        }

        /// <summary>
        /// Returns a new empty list on every call, whatever window is passed.
        /// </summary>
        public List<IAssetCategoryMetadata> ValidReportEngine(IWin32Window parentOwner)
        {
            return new List<IAssetCategoryMetadata>();
        }

        public ReportEngine CreateReportEngine(IReportMetaData reportMetaData, IReportFilter reportFilter, Form parentForm)
        {
            // The lambda ignores its argument, so the list holds one identical
            // GenerateTreatmentReport delegate per category, with the same length and order as the
            // category list built on the next statement; three categories give three delegates.
            var generators = AssetCategories.Select(generator => new TreatmentReportGenerationDelegate(GenerateTreatmentReport)).ToList();

            // Wrapping the categories in a new List gives the engine its own list rather than the
            // enumerable held by the property.
            var engine = new XtraTreatmentReportEngine(new List<IAssetCategoryMetadata>(AssetCategories), 
                generators, 
                reportMetaData, reportFilter);

            return engine;
        }

        #region Public Methods
        /// <summary>
        /// Categories the engine reports on; set by the constructor and read each time
        /// CreateReportEngine runs.
        /// </summary>
        public IEnumerable<IAssetCategoryMetadata> AssetCategories { get; set; }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Appends rows to dataSet.Treatments and never clears it, so calls for several categories
        /// accumulate in one data set. statementDate only chooses the financial year whose
        /// valuation period wraps the loading. The report's date range comes from filter and
        /// applies to treatmentDate.
        /// </summary>
        public void GenerateTreatmentReport(IAssetCategoryMetadata assetCategory, TreatmentReportDataSet dataSet, IReportFilter filter,
            DateTime statementDate)
        {
            DateTime financialYearStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
            // Base treatment clause: parentName must equal the category identifier, which is bound
            // as the @assetCategory parameter rather than written into the SQL text.
            string wherePackage = "[parentName] = @assetCategory";
            var dictionary = new Dictionary<string, object>
                {
                    {"@assetCategory", assetCategory.Identifier}
                };

            // A null start date leaves the range open below; a set one adds a lower bound on
            // treatmentDate, so the clause becomes "[parentName] = @assetCategory AND
            // [treatmentDate] >= @startDate" with two parameters.
            if (filter.SelectedStartDate != null)
            {
                wherePackage += string.Format(" AND {0} >= @startDate", "[treatmentDate]");
                dictionary.Add("@startDate", filter.SelectedStartDate);
            }

            // A null end date leaves the range open above; a set one adds an upper bound on
            // treatmentDate bound as @endDate, giving up to three parameters.
            if (filter.SelectedEndDate != null)
            {
                wherePackage += string.Format(" AND {0} < = @endDate", "[treatmentDate]");
                dictionary.Add("@endDate", filter.SelectedEndDate);
            }

            var query = new WherePackage(wherePackage, dictionary);

            // Metadata of the category's Treatments list; it gives both the shape of the table
            // treatments are loaded into and the calculations applied after loading.
            IDataMetadata treatmentsMetadata = assetCategory.GetMDListMetadata("Treatments").DataMetadata;

            // Valuation period row for the financial year that contains statementDate.
            ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriodRow =
                ValuationPeriodManager.Instance.GetValuationPeriod(financialYearStartDate);

            // All loading and row building below runs inside this token's scope, which is disposed
            // when the method leaves the block.
            using (var token = ValuationPeriodManager.Instance.CreateTokenWithData(valuationPeriodRow,
                new[] { assetCategory }))
            {
                // Empty table shaped by the treatment metadata; it and every object built on it
                // are disposed before the method returns.
                using (DataTable treatmentsTable = treatmentsMetadata.ToDataTable())
                {
                    // DataMetadata.IsPersistantColumn is passed to the helper as a column
                    // predicate alongside the database service.
                    using (var dataTableHelper = new CysalixDataTableHelper(treatmentsTable,
                        DataMetadata.IsPersistantColumn, _databaseService))
                    {
                        // Column-changed handling is switched off for this table before the fill,
                        // and the calculations run once over the loaded rows afterwards, so they
                        // always see the filled values.
                        treatmentsMetadata.EnableColumnChanged(treatmentsTable, false);
                        dataTableHelper.FillDataTable(query);
                        treatmentsMetadata.ApplyAllCalculationsTo(treatmentsTable);
                        // Sorting the view on parentID is what lets FindRows below look up
                        // treatments by their owning asset's uniqueID; the empty row filter with
                        // CurrentRows keeps every row that is not deleted.
                        using (var dataView = new DataView(treatmentsTable,
                            string.Empty, "parentID", DataViewRowState.CurrentRows))
                        {
                            // Asset table shaped by the category's own metadata, loaded through a
                            // second helper.
                            using (DataTable table = assetCategory.DataMetadata.ToDataTable())
                            {
                                using (var assetHelper = new CysalixDataTableHelper(table, DataMetadata.IsPersistantColumn,
                                    _databaseService))
                                {
                                    // Only assets whose invisible flag is 0 are loaded, so
                                    // treatments on hidden assets never reach the report;
                                    // selected zones limit the assets to those zones.
                                    string assetClause = string.Format("[invisible] = {0}", 0);
                                    // Stays empty when no zones are selected, so the asset query
                                    // then has no parameters.
                                    var zoneParameters = new Dictionary<string, object>();
                                    // A null or empty zone array skips zone filtering, which
                                    // matters because GenerateZoneFiltering throws on either.
                                    if (filter.SelectedZone != null && filter.SelectedZone.Length > 0)
                                    {
                                        assetClause += " AND " + GenerateZoneFiltering(assetCategory.DataMetadata.TableName, filter.SelectedZone);
                                        // Parameter names must line up with the @zoneN
                                        // placeholders written by GenerateZoneFiltering: zones
                                        // North and South bind @zone0 to North and @zone1 to
                                        // South. A null entry is bound as an empty string.
                                        for (int i = 0; i < filter.SelectedZone.Length; i++)
                                        {
                                            zoneParameters.Add("@zone" + i, (object)filter.SelectedZone[i] ?? string.Empty);
                                        }
                                    }
                                    var query2 = new WherePackage(assetClause, zoneParameters);
                                    assetHelper.FillDataTable(query2);

                                    // Asset fields are read once per asset and reused for each of
                                    // that asset's treatments.
                                    foreach (DataRow row in table.Rows)
                                    {
                                        string assetID = row.GetAssetID();
                                        int uniqueID = row.GetUniqueID();
                                        #region Get property values from asset
                                        string assetName = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row, "assetName");
                                        string assetSegment = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row, "segmentID");
                                        string zone = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row, "zone");
                                        string assetClass = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row, "assetClass");
                                        string financialClass = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row, "financialClass");
                                        string financialSubClass = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row, "financialSubClass"); 
                                        string projectCode = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row, "projectCode");
                                        string costCentre = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row, "costCentre");
                                        string depreciationNumber = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row, "depreciationNumber");
                                        string jobNumber = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row, "jobNumber");
                                        string assetType = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row, "assetType");
                                        string assetSubType = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row, "assetSubType");
                                        string assetSubClass = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row, "assetSubClass");
                                        string budgetCode = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row, "budgetCode");
                                        #endregion
                                        // FindRows matches on the view's sort key, so this returns
                                        // every treatment whose parentID equals the asset's
                                        // uniqueID; an asset without treatments gets an empty
                                        // array and adds no report row.
                                        var rowViewsByUniqueId = dataView.FindRows(uniqueID);

                                        foreach (DataRowView treatmentRow in rowViewsByUniqueId)
                                        {
                                            // The row is created from the report table but only
                                            // joins it at AddTreatmentsRow below.
                                            var treatment = dataSet.Treatments.NewTreatmentsRow();

                                            #region Get property values from treatment
                                            string treatmentId = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(treatmentRow.Row, "uniqueID");
                                            string programName = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(treatmentRow.Row, "programName");
                                            string programCode = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(treatmentRow.Row, "programCode");
                                            string treatmentName = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(treatmentRow.Row, "treatmentName");
                                            string treatmentType = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(treatmentRow.Row, "treatmentType");
                                            string treatmentJobNo = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(treatmentRow.Row, "treatmentJobNo");
                                            string treatmentDate = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(treatmentRow.Row, "treatmentDate");
                                            string treatmentCost = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(treatmentRow.Row, "treatmentCost");
                                            string actualQuantity = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(treatmentRow.Row, "actualQuantity");
                                            string costAdjustment = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(treatmentRow.Row, "costAdjustment");
                                            string actualRenewalCost = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(treatmentRow.Row, 
                                                "actualRenewalCost");
                                            string actualUpgradeCost = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(treatmentRow.Row, 
                                                "actualUpgradeCost");
                                            string lossOfSeviceCost = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(treatmentRow.Row, 
                                                "LOSCost");
                                            string expansionCost = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(treatmentRow.Row, 
                                                "expansionCost");
                                            string componentName = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(treatmentRow.Row, "treatmentComponentName"); 
                                            #endregion

                                            #region Set properties of treatment
                                            // Treatment text and numeric values pass through
                                            // MDUtilities conversions with string.Empty or 0 as
                                            // the second argument, while the asset values read
                                            // above are assigned without conversion.
                                            treatment.TreatmentID = treatmentId;
                                            treatment.AssetID = assetID;
                                            // The report shows the category's display name, not
                                            // the identifier the treatment query filters on.
                                            treatment.AssetCategory = assetCategory.UIMetadata.DisplayName;
                                            treatment.ProgramName = MDUtilities.ConvertToString(programName, string.Empty);
                                            treatment.ProgramCode = MDUtilities.ConvertToString(programCode, string.Empty);
                                            treatment.TreatmentName = MDUtilities.ConvertToString(treatmentName, string.Empty);
                                            treatment.TreatmentType = MDUtilities.ConvertToString(treatmentType, string.Empty);
                                            treatment.TreatmentJobNo = MDUtilities.ConvertToString(treatmentJobNo, string.Empty);
                                            treatment.TreatmentDate = MDUtilities.ConvertToDateTime(treatmentDate);
                                            treatment.TreatmentCost = MDUtilities.ConvertToDouble(treatmentCost, 0);
                                            treatment.ActualQuantity = MDUtilities.ConvertToDouble(actualQuantity, 0);
                                            treatment.CostAdjustment = MDUtilities.ConvertToDouble(costAdjustment, 0);
                                            treatment.ActualRenewalCost = MDUtilities.ConvertToDouble(actualRenewalCost, 0);
                                            treatment.ActualUpgradeCost = MDUtilities.ConvertToDouble(actualUpgradeCost, 0);
                                            treatment.LOSCost = MDUtilities.ConvertToDouble(lossOfSeviceCost, 0);
                                            treatment.ExpansionCost = MDUtilities.ConvertToDouble(expansionCost, 0);
                                            treatment.AssetName = assetName;
                                            treatment.AssetSegment = assetSegment;
                                            treatment.AssetZone = zone;
                                            treatment.AssetClass = assetClass;
                                            treatment.FinancialClass = financialClass;
                                            treatment.FinancialSubClass = financialSubClass;
                                            treatment.ProjectCode = projectCode;
                                            treatment.CostCentre = costCentre;
                                            treatment.DepreciationNmber = depreciationNumber;
                                            treatment.JobNumber = jobNumber;
                                            treatment.AssetType = assetType;
                                            treatment.AssetSubType = assetSubType;
                                            treatment.AssetSubClass = assetSubClass;
                                            // The report's GLNumber column is filled from the
                                            // asset's budgetCode value.
                                            treatment.GLNumber = budgetCode;

                                            // The treatment's component name picks the matching
                                            // valuation output of the category; if names repeat,
                                            // the first match wins, and with no match the four
                                            // fixed-asset fields below stay unset.
                                            ValuationComponentDescriptor descriptor = assetCategory.ValuationOutputs.FirstOrDefault(item => item.ComponentName == componentName);

                                            if (descriptor != null)
                                            {
                                                // Descriptor members hold column names, not values:
                                                // descriptor.FarNumber names the asset column whose
                                                // value becomes FARNumber, and the next three fields
                                                // are read the same way from the asset row.
                                                treatment.FARNumber =
                                                    Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row,
                                                                                                               descriptor.
                                                                                                                   FarNumber);
                                                treatment.FAClass =
                                                    Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row,
                                                                                                               descriptor.
                                                                                                                   FAClass);
                                                treatment.FASubClass =
                                                    Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row,
                                                                                                               descriptor.
                                                                                                                   FASubClass);
                                                treatment.RecognitionType =
                                                    Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row,
                                                                                                               descriptor.AcqusitionType);
                                            }
                                            #endregion

                                            // Only now does the filled row become part of the
                                            // report table.
                                            dataSet.Treatments.AddTreatmentsRow(treatment);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }

            }
        }

        /// <summary>
        /// Returns a table-qualified visible-record test; a table named assets gives "
        /// (assets.[invisible] = 0) ".
        /// </summary>
        protected string GenerateDisabledRecordFiltering(string tableName)
        {
            var queryStr = new StringBuilder();

            queryStr.Append(" (");
            queryStr.Append(tableName).Append(".[").Append("invisible").Append("] = 0");

            queryStr.Append(") ");

            return queryStr.ToString();
        }

        /// <summary>
        /// Builds a parenthesised OR list of zone equality tests, for example " (t.[zone] = @zone0 OR
        /// t.[zone] = @zone1) ", whose values the caller binds as parameters @zone0, @zone1 and so on.
        /// </summary>
        protected string GenerateZoneFiltering(string tableName, string[] zoneFilters)
        {
            // Both checks throw ArgumentException before any text is built, so the callers must
            // screen out null and empty arrays first.
            if (zoneFilters == null)
            {
                throw new ArgumentException("zone filter cannot be null", "zoneFilters");
            }

            if (zoneFilters.Length == 0)
            {
                throw new ArgumentException("zone filter must contain at least one item");
            }

            var queryStr = new StringBuilder();

            queryStr.Append(" (");

            // Each test is table-qualified and followed by a space, and OR goes between tests but
            // not after the last, so a single zone on table t gives " (t.[zone] = @zone0 ) ".
            for (int i = 0; i < zoneFilters.Length; i++)
            {
                queryStr.Append(tableName);
                queryStr.Append(".[").Append("zone").Append("] = @zone").Append(i).Append(" ");

                if (i != zoneFilters.Length - 1)
                {
                    queryStr.Append("OR ");
                }
            }
            queryStr.Append(") ");
            return queryStr.ToString();
        }

        #endregion
    }
}

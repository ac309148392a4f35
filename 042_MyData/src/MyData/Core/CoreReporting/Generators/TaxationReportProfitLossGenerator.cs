/*
 * Builds the taxation profit/loss report: for each asset category it finds assets written off
 * within the financial year of a statement date and emits three report rows per write-off.
 * CreateReportEngine pairs each category with a GenerateTaxationReport delegate and hands both
 * lists, with the report metadata, to a TaxationProfitLossReportDialogEngine. Inside
 * GenerateTaxationReport, taxation rows are loaded through a parameterised filter, calculated,
 * indexed by parent ID in a sorted view and then matched against each asset row of the category.
 * Split/merge associations for the category are loaded first so that assets disposed by a split
 * can be skipped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.Reporting;
using MyData.Core.CoreReporting.Data;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.ValuationPeriod;
using MyData.Metadata;
using MyData.Components.Component;
using MyData.Components.Services;
using MyData.Core.XtraReporting;
using MyData.Resource;

namespace MyData.Core.CoreReporting.Generators
{
    public class TaxationReportProfitLossGenerator : IAssetReportGenerator
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(TaxationReportProfitLossGenerator));
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;

        /// <summary>
        /// Only stores the categories and services; no database work happens until
        /// GenerateTaxationReport runs.
        /// </summary>
        public TaxationReportProfitLossGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories,
                                               IDatabaseService IDatabaseService, IMessageService messageService)
        {
            AssetCategories = assetCategories;
            _databaseService = IDatabaseService;
            _messageService = messageService;
        }

        #region IAssetReportGenerator Members

        /// <summary>
        /// Gets the asset categories that this report generator applies to.
        /// </summary>
        public IEnumerable<IAssetCategoryMetadata> AssetCategories { get; set; }


        /// <summary>
        /// Always returns a new, empty list, whatever owner window is passed.
        /// </summary>
        public List<IAssetCategoryMetadata> ValidReportEngine(IWin32Window parentOwner)
        {
            return new List<IAssetCategoryMetadata>();
        }

        #endregion

        public ReportEngine CreateReportEngine(IReportMetaData reportMetaData,
                                               IReportFilter reportFilter, Form parentForm)
        {
            List<TaxationReportGenerationDelegate> profitLossReportGenerationDelegate =
                new List<TaxationReportGenerationDelegate>();

            // One delegate is added per category, and all of them point at GenerateTaxationReport.
            // The delegate list therefore has the same length as the category list and lines up
            // with it by index.
            for (int i = 0; i < AssetCategories.Count(); i++)
            {
                profitLossReportGenerationDelegate.Add(GenerateTaxationReport);
            }

            // ToList creates a new list at this point, so later reassignment of AssetCategories
            // does not change what the engine received.
            return new TaxationProfitLossReportDialogEngine(AssetCategories.ToList(),
                                                            profitLossReportGenerationDelegate, reportMetaData);                             
        }

        public void GenerateTaxationReport(IAssetCategoryMetadata assetCategory, TaxationDataSet dataSet, DateTime statementDate)
        {
            // The window is the whole financial year containing statementDate, from its start to
            // its end. This differs from the report title built by ReportMetaData, which ends at
            // the statement date.
            DateTime startDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
            DateTime endDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(statementDate);
            // Column names are formatted in from fixed literals, while the category and dates go
            // in as SQL parameters. The result is " [parentName] = @assetCategory and
            // [writeOffDate] between @startDate and @endDate ". BETWEEN is inclusive, so a
            // write-off dated exactly on either boundary is included.
            string whereClause = string.Format(" [{0}] = @assetCategory and [{1}] between @startDate and @endDate ",
                                               "parentName", "writeOffDate");
            Dictionary<string, object> sqlParameters = new Dictionary<string, object>();
            sqlParameters.Add("@assetCategory", assetCategory.Identifier);
            sqlParameters.Add("@startDate", startDate);
            sqlParameters.Add("@endDate", endDate);

            var where = new WherePackage(whereClause, sqlParameters);

            // The columns of reportTable come from the category's "Taxation" MD list metadata, not
            // from the category's own asset metadata.
            IDataMetadata metadata = assetCategory.GetMDListMetadata("Taxation").DataMetadata;
           
                        
            // Associations are loaded once, before the loops, because IsDisposedDueToSplit is
            // queried for every matching taxation row further down.
            SplitMergeAssociationManager _splitMergeAssociationManager = new SplitMergeAssociationManager(_databaseService);
            _splitMergeAssociationManager.LoadAssetAssociationsForCategory(assetCategory.Identifier);
          
            // The nested using blocks dispose the tables, helpers and view when the method ends.
            // Everything the report keeps must therefore be written into the passed dataSet before
            // then.
            using (DataTable reportTable = metadata.ToDataTable())
            {
                using (
                    CysalixDataTableHelper dataTableHelper = new CysalixDataTableHelper(reportTable,
                                                                                        DataMetadata.IsPersistantColumn, _databaseService))
                {
                    // Column-change handling on reportTable is switched off before the fill and
                    // the calculations, and this method does not switch it back on.
                    metadata.EnableColumnChanged(reportTable, false);
                    // Loads only rows matching the where package: this category's taxation records
                    // whose write-off date falls within the financial year.
                    dataTableHelper.FillDataTable(@where);
                    // Calculations run once, after the fill, so they see exactly the rows just
                    // loaded; null is passed as the second argument.
                    metadata.ApplyAllCalculationsTo(reportTable, null);
                                       
                    // The view has no row filter and is sorted on parentID, which is what lets
                    // FindRows below look rows up by value. FindRows searches on the sort key, so
                    // changing the sort string changes what the lookup matches.
                    using (DataView assetDynamicDataView = new DataView(reportTable, string.Empty,
                             "parentID", DataViewRowState.CurrentRows))
                    {
                        // The category's asset table is filled without a where package. Each of
                        // its rows is then joined in memory to the taxation rows whose parentID
                        // equals that asset's unique ID.
                        using (DataTable table = assetCategory.DataMetadata.ToDataTable())
                        {
                            using (var tableHelper = new CysalixDataTableHelper(table, DataMetadata.IsPersistantColumn, _databaseService))
                            {
                                tableHelper.FillDataTable();
                                foreach (DataRow row in table.Rows)
                                {

                                   
                                    // Descriptive fields are read once per asset and copied onto
                                    // every report row created for it.
                                    string assetID = AssetDataRowHelper.GetAssetID(row);
                                    // GetUniqueID throws if the unique ID is null or of another type.
                                    int assetUniqueID = AssetDataRowHelper.GetUniqueID(row);
                                    string assetName = DataSetHelper.GetPropertyValue<string>(row, "assetName");
                                    string assetSegmentID = DataSetHelper.GetPropertyValue<string>(row, "segmentID");
                                    string zone = DataSetHelper.GetPropertyValue<string>(row, "zone");
                                    string assetClass = DataSetHelper.GetPropertyValue<string>(row, "assetClass");
                                    string assetSubClass = DataSetHelper.GetPropertyValue<string>(row, "assetSubClass");
                                    string assetType = DataSetHelper.GetPropertyValue<string>(row, "assetType");
                                    string assetSubType = DataSetHelper.GetPropertyValue<string>(row, "assetSubType");
                                    string financialClass = DataSetHelper.GetPropertyValue<string>(row, "financialClass");
                                    string financialSubClass = DataSetHelper.GetPropertyValue<string>(row, "financialSubClass");

                                    // The GLNumber on the report rows is taken from the asset's
                                    // budgetCode column.
                                    string glNumber = DataSetHelper.GetPropertyValue<string>(row, "budgetCode");
                                    string costCentre = DataSetHelper.GetPropertyValue<string>(row, "costCentre");
                                    string projectCode = DataSetHelper.GetPropertyValue<string>(row, "projectCode");
                                    string depreciationNumber = DataSetHelper.GetPropertyValue<string>(row, "depreciationNumber");
                                    string jobNumber = DataSetHelper.GetPropertyValue<string>(row, "jobNumber");

                                    // For an asset with unique ID 17, every taxation row whose
                                    // parentID is 17 is returned and each is processed separately.
                                    // An asset with no matching taxation row gets an empty array
                                    // and contributes nothing.
                                    DataRowView[] filteredAssetDynamicRows =
                                        assetDynamicDataView.FindRows(assetUniqueID);

                                    foreach (DataRowView dataRowView in filteredAssetDynamicRows)
                                    {                                        
                                        // The report shows the category's display name rather than
                                        // its identifier.
                                        string assetCategoryName = assetCategory.UIMetadata.DisplayName;
                                        // A calculator is created for each taxation row from the
                                        // financial-year bounds and that row.
                                        TaxationCalculator taxationCalculator = TaxationCalculator.Create(startDate, endDate, dataRowView.Row);
                                        // A taxation row produces output only when three checks
                                        // pass: the calculator is valid, the asset is not recorded
                                        // as disposed because of a split, and the row is a
                                        // write-off. A row that fails any of these checks adds
                                        // nothing to the dataset.
                                        if (taxationCalculator.IsValid)
                                        {                                            
                                            // The check uses the category identifier, the asset's
                                            // unique ID and null as the third argument, against
                                            // the associations loaded at the start of this method.
                                            if (!_splitMergeAssociationManager.IsDisposedDueToSplit(assetCategory.Identifier, assetUniqueID, null))                                            
                                            {
                                                if (taxationCalculator.IsWriteOff)
                                                {
                                                    // Each qualifying row yields three report rows in
                                                    // this order: Write-Off, Profit/Loss and Sale
                                                    // Proceeds. All three carry the same classification,
                                                    // GL, cost centre, project, depreciation and job
                                                    // values, so a change to one block normally needs
                                                    // the same change in the other two.
                                                    TaxationDataSet.TaxationRow writeOffRecord = dataSet.Taxation.CreateRow(dataSet, dataRowView.Row, assetID, assetCategoryName, assetName, assetSegmentID);
                                                    writeOffRecord.ValueType = "Write-Off";
                                                    // The write-off amount comes from the calculator,
                                                    // not from a column of the row.
                                                    writeOffRecord.Value = taxationCalculator.WriteOff;
                                                    writeOffRecord.AssetClass = assetClass;
                                                    writeOffRecord.AssetSubClass = assetSubClass;
                                                    writeOffRecord.AssetZone = zone;
                                                    writeOffRecord.AssetType = assetType;
                                                    writeOffRecord.AssetSubType = assetSubType;
                                                    writeOffRecord.FinancialClass = financialClass;
                                                    writeOffRecord.FinancialSubClass = financialSubClass;
                                                    writeOffRecord.GLNumber = glNumber;
                                                    writeOffRecord.CostCentre = costCentre;
                                                    writeOffRecord.ProjectCode = projectCode;
                                                    writeOffRecord.DepreciationNumber = depreciationNumber;
                                                    writeOffRecord.JobNumber = jobNumber;
                                                    // The row is added to the Taxation table only after
                                                    // all of its fields are set.
                                                    dataSet.Taxation.AddTaxationRow(writeOffRecord);

                                                    TaxationDataSet.TaxationRow profitLossRecord = dataSet.Taxation.CreateRow(dataSet, dataRowView.Row, assetID, assetCategoryName, assetName, assetSegmentID);
                                                    profitLossRecord.ValueType = "Profit/Loss";
                                                    // The profit or loss amount is also taken from the
                                                    // calculator.
                                                    profitLossRecord.Value = taxationCalculator.ProfitLoss;
                                                    profitLossRecord.AssetClass = assetClass;
                                                    profitLossRecord.AssetSubClass = assetSubClass;
                                                    profitLossRecord.AssetZone = zone;
                                                    profitLossRecord.AssetType = assetType;
                                                    profitLossRecord.AssetSubType = assetSubType;
                                                    profitLossRecord.FinancialClass = financialClass;
                                                    profitLossRecord.FinancialSubClass = financialSubClass;
                                                    profitLossRecord.GLNumber = glNumber;
                                                    profitLossRecord.CostCentre = costCentre;
                                                    profitLossRecord.ProjectCode = projectCode;
                                                    profitLossRecord.DepreciationNumber = depreciationNumber;
                                                    profitLossRecord.JobNumber = jobNumber;
                                                    dataSet.Taxation.AddTaxationRow(profitLossRecord);

                                                    TaxationDataSet.TaxationRow saleProceedsRecord = dataSet.Taxation.CreateRow(dataSet, dataRowView.Row, assetID, assetCategoryName, assetName, assetSegmentID);
                                                    saleProceedsRecord.ValueType = "Sale Proceeds";
                                                    // Sale proceeds, unlike the other two values, are
                                                    // read as a double straight from the taxation row's
                                                    // saleProceeds column.
                                                    saleProceedsRecord.Value = DataSetHelper.GetPropertyValue<double>(dataRowView.Row, "saleProceeds");
                                                    saleProceedsRecord.AssetClass = assetClass;
                                                    saleProceedsRecord.AssetSubClass = assetSubClass;
                                                    saleProceedsRecord.AssetZone = zone;
                                                    saleProceedsRecord.AssetType = assetType;
                                                    saleProceedsRecord.AssetSubType = assetSubType;
                                                    saleProceedsRecord.FinancialClass = financialClass;
                                                    saleProceedsRecord.FinancialSubClass = financialSubClass;
                                                    saleProceedsRecord.GLNumber = glNumber;
                                                    saleProceedsRecord.CostCentre = costCentre;
                                                    saleProceedsRecord.ProjectCode = projectCode;
                                                    saleProceedsRecord.DepreciationNumber = depreciationNumber;
                                                    saleProceedsRecord.JobNumber = jobNumber;
                                                    dataSet.Taxation.AddTaxationRow(saleProceedsRecord);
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
    }
}

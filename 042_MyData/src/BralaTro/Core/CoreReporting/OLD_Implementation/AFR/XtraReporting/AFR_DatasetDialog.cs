/*
 * Shows a financial reconciliation dataset in a pivot grid dialog built on AFRPivotBaseDialog. The
 * constructor binds each pivot field to a column name of the typed FinancialReconciliation table,
 * hooks the grid events, and fills the title, status labels and export settings from the report
 * metadata. ShowReport then sets the grid's data source and passes the metadata's statement date
 * to the base class overload, which displays the form. Double-clicking a cell opens a
 * StandardDataGridDialog with the rows behind that cell, labelled with the pivot's own field
 * captions. Refresh events drive a progress indicator, and a custom sort orders values ranked in
 * typesOrder or subTypesOrder.
 */
namespace MyData.Core.CoreReporting.OLD_Implementation.AFR.XtraReporting
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Cysalix.Controls.ProgressControl;
    using DevExpress.Utils;
    using DevExpress.XtraLayout;
    using DevExpress.XtraPivotGrid;
    using MyData.Components.Reporting.SSAS.AFR;
    using MyData.Core.CoreReporting.SSAS_implementation.AFR;
    using MyData.Core.XtraReporting;

    public partial class AFR_DatasetDialog : AFRPivotBaseDialog
    {
        /// <summary>
        /// Kept after construction because ShowReport reads the statement date from it.
        /// </summary>
        private readonly IReportMetaData _reportMetaData;

        public AFR_DatasetDialog(IReportMetaData reportMetaData)
        {
            _reportMetaData = reportMetaData;

            InitializeComponent();
            setupFieldBindings();

            pivotGridControl1.CellDoubleClick += pivotGridControl1_CellDoubleClick;
            pivotGridControl1.BeginRefresh += pivotGridControl1_BeginRefresh;
            pivotGridControl1.EndRefresh += pivotGridControl1_EndRefresh;
            pivotGridControl1.CustomFieldSort += pivotGridControl_CustomFieldSort;

            Text = reportMetaData.ReportTitle;
            tslblReportRequestedTimeStamp.Text = string.Format("Report Generation requested on: {0}", reportMetaData.ReportGenerationRequestedTimeStamp.ToString());
            // This timestamp is taken when the dialog is constructed, not when ShowReport assigns
            // the data.
            tsslblReportgenerationTime.Text = string.Format("Generated on: {0}", DateTime.Now.ToString());

            exportToDropDownButton1.ReportExportHeader = reportMetaData.ReportTitle;
            // Reads the label text set just above, so the exported footer carries the same
            // generation time; moving this line before that assignment would export the designer's
            // default "Generated: " text instead.
            exportToDropDownButton1.ReportExportFooter = tsslblReportgenerationTime.Text;
            exportToDropDownButton1.PivotGridControl = pivotGridControl1;
        }

        private void setupFieldBindings()
        {
            // A temporary typed table is created only to read its column names, so the pivot field
            // names follow the dataset schema; the using block disposes it as soon as the names
            // are copied.
            using (var fr = new FinancialReconciliationDataSet.FinancialReconciliationDataTable())
            {
                fieldCategoryName.FieldName = fr.CategoryNameColumn.ColumnName;
                fieldComponentName.FieldName = fr.ComponentNameColumn.ColumnName;
                fieldValueType.FieldName = fr.ValueTypeColumn.ColumnName;
                fieldValueSubType.FieldName = fr.ValueSubTypeColumn.ColumnName;
                fieldAssetName.FieldName = fr.AssetNameColumn.ColumnName;
                fieldAssetId.FieldName = fr.AssetIdColumn.ColumnName;
                fieldAssetZone.FieldName = fr.AssetZoneColumn.ColumnName;
                fieldAssetClass.FieldName = fr.AssetClassColumn.ColumnName;
                fieldAssetSubClass.FieldName = fr.AssetSubClassColumn.ColumnName;
                fieldAssetType.FieldName = fr.AssetTypeColumn.ColumnName;
                fieldAssetSubType.FieldName = fr.AssetSubTypeColumn.ColumnName;
                fieldFinancialClass.FieldName = fr.FinancialClassColumn.ColumnName;
                fieldFinancialSubClass.FieldName = fr.FinancialSubClassColumn.ColumnName;
                fieldFarNumber.FieldName = fr.FarNumberColumn.ColumnName;
                fieldCostCode.FieldName = fr.CostCodeColumn.ColumnName;
                fieldValue.FieldName = fr.ValueColumn.ColumnName;
                fieldFAClass.FieldName = fr.FAClassColumn.ColumnName;
                fieldFASubClass.FieldName = fr.FASubClassColumn.ColumnName;
                fieldProjectCode.FieldName = fr.ProjectCodeColumn.ColumnName;
                fieldCostCentre.FieldName = fr.CostCentreColumn.ColumnName;
                fieldDepreciationNo.FieldName = fr.DepreciationNumberColumn.ColumnName;
                fieldValueSubSubType.FieldName = fr.ValueSubSubTypeColumn.ColumnName;
                fieldRecognitionType.FieldName = fr.RecognitionTypeColumn.ColumnName;
                fieldJobNumber.FieldName = fr.JobNumberColumn.ColumnName;
            }
        }

        public void ShowReport(FinancialReconciliationDataSet dataSet, bool modal, Form parent)
        {
            // BeginUpdate and EndUpdate wrap the data source change so the grid processes the new
            // rows once rather than per change.
            pivotGridControl1.BeginUpdate();
            pivotGridControl1.DataSource = dataSet.FinancialReconciliation;
            pivotGridControl1.EndUpdate();

            // Hands off to the base overload that takes a statement date, using the date from the
            // metadata given to the constructor.
            ShowReport(_reportMetaData.ReportStatementDate, modal, parent);
        }

        private void pivotGridControl1_CellDoubleClick(object sender, PivotCellEventArgs e)
        {
            using (var gridDialog = new StandardDataGridDialog())
            {
                gridDialog.StartPosition = FormStartPosition.CenterParent;

                // Captions are rebuilt from the current fields on each double-click, so the
                // drill-down grid labels its columns the same way the pivot does.
                var fieldCaptions = createFieldCaptions(pivotGridControl1);

                object ds = e.CreateDrillDownDataSource();

                // For the three listed balance columns the drill-down rows are replaced by an
                // empty table, so the dialog opens with no rows; any other column value, including
                // null, keeps the cell's drill-down source.
                switch ((string)e.Item.ColumnFieldValueItem.Value)
                {
                    case "Opening Balance 0":
                    case "Closing Balance 0":
                    case "Post Closing Balance 0":
                        ds = new FinancialReconciliationDataSet.FinancialReconciliationDataTable();
                        break;
                }

                gridDialog.SetDataSource(ds, fieldCaptions);

                gridDialog.ShowDialog(this);
            }
        }

        private static Dictionary<string, string> createFieldCaptions(PivotGridControl pivotGridControl)
        {
            // ToDictionary throws if two fields share a FieldName, so field names must stay unique
            // across the pivot.
            return pivotGridControl.Fields.Cast<PivotGridField>().ToDictionary(field => field.FieldName, field => field.Caption);
        }

        private void pivotGridControl1_BeginRefresh(object sender, EventArgs e)
        {
            // The progress indicator appears only while the form is visible, so a refresh that
            // runs before the dialog is shown opens no indicator.
            if (Visible)
            {
                UILoadProgressHelper.Show(this, "Refreshing report data...");
            }
        }

        private void pivotGridControl1_EndRefresh(object sender, EventArgs e)
        {
            // Close is called on every EndRefresh, even when BeginRefresh showed nothing.
            UILoadProgressHelper.Close(this);
        }

        /// <summary>
        /// Orders two values by their ranks in one lookup table: with ranks 2 and 5 the result is
        /// -1, so the first value sorts before the second. Any pair it does not handle leaves
        /// Handled false and keeps the grid's default order.
        /// </summary>
        void pivotGridControl_CustomFieldSort(object sender, PivotGridCustomFieldSortEventArgs e)
        {
            // Check null
            if (e.Value1 == null || e.Value2 == null)
                return;

            string val1 = e.Value1.ToString();
            string val2 = e.Value2.ToString();

            // The table is chosen by the first value alone; a second value that is not a key of that
            // same table leaves the pair to the grid's default sort.
            Dictionary<string, int> dic;

            // Determine which Dictionary is originating the event
            if (typesOrder.ContainsKey(val1))
                dic = typesOrder;
            else if (subTypesOrder.ContainsKey(val1))
                dic = subTypesOrder;
            else
                return;
            if (!dic.ContainsKey(val2))
                return;

            // Comparison
            if (dic[val1] == dic[val2])
            {
                e.Result = 0;
                e.Handled = true;
            }
            else if (dic[val1] > dic[val2])
            {
                e.Result = 1;
                e.Handled = true;
            }
            else
            {
                e.Result = -1;
                e.Handled = true;
            }
        }
    }
}

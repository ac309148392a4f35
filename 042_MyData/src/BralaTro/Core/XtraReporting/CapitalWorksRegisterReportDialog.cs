/*
 * Shows the treatment rows of a TreatmentReportDataSet in a pivot grid that can be exported and
 * drilled into. The data constructor sets number and date formats on the fields, binds the
 * dataset, and fills the title, status labels and export header and footer from the report
 * metadata. Double-clicking a cell opens a modal grid of the rows behind it, with columns
 * captioned from the pivot fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Controls.GridControlExport;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;
using DevExpress.XtraPivotGrid;
using Cysalix.Controls.FilterPanel;


namespace MyData.Core.XtraReporting
{
    public partial class CapitalWorksRegisterReportDialog : MyData.Components.Control.MyDataBaseForm
    {
        /// <summary>
        /// This constructor only builds the designer layout, so the grid stays on the dataset
        /// created there.
        /// </summary>
        public CapitalWorksRegisterReportDialog()
        {
            InitializeComponent();
        }


        public CapitalWorksRegisterReportDialog(TreatmentReportDataSet dataSet, IReportMetaData reportMetaData)
            : this()
        {
            // "n2" shows two decimals with group separators, so 1234.5 appears as 1,234.50.
            this.fieldStandardRate.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldStandardRate.CellFormat.FormatString = "n2";
            this.fieldTreatmentCost.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldTreatmentCost.CellFormat.FormatString = "n2";
            this.fieldActualQuantity.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldActualQuantity.CellFormat.FormatString = "n2";
            this.fieldRenewalCost.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldRenewalCost.CellFormat.FormatString = "n2";
            this.fieldUpgradeCost.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldUpgradeCost.CellFormat.FormatString = "n2";
            this.fieldLOSCost.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldLOSCost.CellFormat.FormatString = "n2";
            this.fieldExpansionCost.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldExpansionCost.CellFormat.FormatString = "n2";
            this.fieldTreatmentDate1.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldTreatmentDate1.CellFormat.FormatString = "dd/MM/yyyy";


            // The binding source keeps its "Treatments" data member, so the dataset passed in
            // needs a table of that name.
            this.pivotGridControl1.BeginUpdate();
            this.treatmentsBindingSource.DataSource = dataSet;
            this.pivotGridControl1.EndUpdate();
            this.Text = reportMetaData.ReportTitle;
            this.tslblReportRequestedTimeStamp.Text = string.Format("Report Generation requested on: {0}", reportMetaData.ReportGenerationRequestedTimeStamp.ToString());
            this.tsslblReportgenerationTime.Text = string.Format("Generated on: {0}", DateTime.Now.ToString());

            exportToDropDownButton1.ReportExportHeader = reportMetaData.ReportTitle;
            // The footer copies the status label text, so it must be set after that label.
            exportToDropDownButton1.ReportExportFooter = tsslblReportgenerationTime.Text;
            exportToDropDownButton1.PivotGridControl = pivotGridControl1;

        }

        private void pivotGridControl1_CellDoubleClick(object sender, PivotCellEventArgs e)
        {
            // The using block disposes the dialog once the modal ShowDialog returns.
            using (var drillDownDialog = new StandardDataGridDialog())
            {
                drillDownDialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                // Captions are keyed by field name, so the TreatmentCost column shows as "Actual
                // Cost".
                var fieldCaptions = CreateFieldCaptions(this.pivotGridControl1);
                drillDownDialog.SetDataSource(e.CreateDrillDownDataSource(), fieldCaptions);
                drillDownDialog.ShowDialog(this);
            }
        }

        private static Dictionary<string, string> CreateFieldCaptions(PivotGridControl pivotGridControl)
        {
            // ToDictionary throws on a repeated FieldName; the 35 fields here, hidden ones
            // included, all differ.
            return pivotGridControl.Fields.Cast<PivotGridField>().ToDictionary(field => field.FieldName, field => field.Caption);
        }
    }
}

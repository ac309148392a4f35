/*
 * Shows a capital works report dataset in a pivot grid, with drill-down, export and a status
 * strip. The data constructor chains to the parameterless one, so InitializeComponent runs and the
 * two ordering tables are filled before any data is bound or any sort event can read them. The
 * custom sort handler uses those tables to order the value type and sub type headers by rank
 * instead of alphabetically. The custom summary handler totals the value field for cells tied to
 * the value type field and keeps the grid's own summary elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Controls.FilterPanel;
using Cysalix.Controls.GridControlExport;
using DevExpress.Data.PivotGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using MyData.Components.Control;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.XtraReporting
{
    public partial class InYearCapitalWorksReportDialog : MyDataBaseForm
    {
         /// <summary>
         /// Rank for each value type header; a lower number sorts earlier.
         /// </summary>
         private readonly Dictionary<string, int> _typesOrder;
        private readonly Dictionary<string, int> _subTypesOrder;
        public InYearCapitalWorksReportDialog()
        {
            InitializeComponent();
            _typesOrder = new Dictionary<string, int>();
            _typesOrder.Add("Replacement Value", 1);
            _typesOrder.Add("Written Down Value", 2);
            _typesOrder.Add("Accumulated Depreciation", 3);
            _typesOrder.Add("Other", 4);

            _subTypesOrder = new Dictionary<string, int>();
            _subTypesOrder.Add("Addition", 1);
            _subTypesOrder.Add("Adjustment", 2);
            _subTypesOrder.Add("Disposal", 3);
            _subTypesOrder.Add("Total CapEx", 4);
            _subTypesOrder.Add("Expensed", 5);

            // Replaces the designer's "c0" with "c2", so cells, totals and grand totals show
            // currency to two decimal places.
            fieldValue.CellFormat.FormatString = string.Format("c{0}", 2);
            fieldValue.GrandTotalCellFormat.FormatString = string.Format("c{0}", 2);
            fieldValue.TotalCellFormat.FormatString = string.Format("c{0}", 2);

        }

        public InYearCapitalWorksReportDialog(CapitalWorksReportDataSet dataSet, IReportMetaData reportMetaData)
            : this()
        {
            // Swapping the binding source's data set between BeginUpdate and EndUpdate makes the
            // grid refresh once; the "CapitalWorks" data member stays in place.
            pivotGridControl1.BeginUpdate();
            capitalWorksReportDataSetBindingSource.DataSource = dataSet;
            pivotGridControl1.EndUpdate();
            Text = reportMetaData.ReportTitle;

            tslblReportRequestedTimeStamp.Text = String.Format("Report Generation requested on: {0}", reportMetaData.ReportGenerationRequestedTimeStamp.ToString());
            tsslblReportgenerationTime.Text = String.Format("Generated on: {0}", DateTime.Now.ToString());

            drpButExportTo.ReportExportHeader = reportMetaData.ReportTitle;
            // Uses the generation label text, so it must come after that label is set.
            drpButExportTo.ReportExportFooter = tsslblReportgenerationTime.Text;

            drpButExportTo.PivotGridControl = this.pivotGridControl1;
        }

       

        /// <summary>
        /// Opens a modal grid of the rows behind the clicked cell, with headers taken from the
        /// pivot fields' captions; the using block disposes the dialog once it closes.
        /// </summary>
        private void pivotGridControl1_CellDoubleClick(object sender, PivotCellEventArgs e)
        {
            using (var dialog = new StandardDataGridDialog())
            {
                dialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                var fieldlist = CreateFieldCaptions(pivotGridControl1);
                dialog.SetDataSource(e.CreateDrillDownDataSource(), fieldlist);
                dialog.ShowDialog(this);
            }
        }
        private static Dictionary<string, string> CreateFieldCaptions(PivotGridControl pivotGridControl)
        {
            Dictionary<string, string> filedlist = new Dictionary<string, string>();
            // Where is checked as each field is reached, so for fields sharing a FieldName only
            // the first in Fields is kept, such as the two bound to "ComponentName".
            foreach (PivotGridField field in pivotGridControl.Fields.Cast<PivotGridField>().Where(field => !filedlist.ContainsKey(field.FieldName)))
            {
                filedlist.Add(field.FieldName,field.Caption);
            }
            return filedlist;
        }

        private void pivotGridControl1_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {
            // Sums the value field over the cell's underlying rows, reading each as a double.
            if (e.ColumnField == fieldValueType || e.RowField == fieldValueType)
            {
                var dataSource = e.CreateDrillDownDataSource();
                var data = from DevExpress.XtraPivotGrid.PivotDrillDownDataRow source in dataSource
                           select new { source, cat = source[fieldValueSubType].ToString() };
                e.CustomValue = data.Select(a => (double)a.source[this.fieldValue]).Sum();
            }
            else
            {
                e.CustomValue = e.SummaryValue.Summary ;
            }
        }

        private void pivotGridControl1_CustomFieldSort(object sender, PivotGridCustomFieldSortEventArgs e)
        {
            // A null on either side leaves Handled false, so the grid's default order applies.
            if (e.Value1 == null || e.Value2 == null)
                return;

            string fieldValue1 = e.Value1.ToString();
            string fieldValue2 = e.Value2.ToString();

            Dictionary<string, int> order = new Dictionary<string, int>();

            // The table is picked by the first value alone; when the second value is not in that
            // same table, the default order applies.
            if (_typesOrder.ContainsKey(fieldValue1))
            {
                order = _typesOrder;
            }
            else if (_subTypesOrder.ContainsKey(fieldValue1))
            {
                order = _subTypesOrder;
            }
            else
                return;

            if (!order.ContainsKey(fieldValue2))
                return;

            // For example, "Disposal" (3) against "Addition" (1) gives 1, so Disposal sorts after
            // Addition.
            if (order[fieldValue1] == order[fieldValue2])
            {
                e.Result = 0;
            }
            else if (order[fieldValue1] > order[fieldValue2])
            {
                e.Result = 1;
            }
            else
            {
                e.Result = -1;
            }

            e.Handled = true;
        }

    }
}

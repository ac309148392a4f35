using System;
using System.Windows.Forms;
using Cysalix.Controls.GridControlExport;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.Control;

namespace MyData.FleetAndPlantManagement.Reports.FleetActivityBasedCostingReport
{
    /// <summary>
    /// The activity based costing report of a financial year: each fleet unit beside the expenses
    /// the authority's ledger holds for it by cost code (FleetActivityBasedCostingReportPresenter's rows).
    /// </summary>
    public class FleetActivityBasedCostingReportForm : MyDataBaseForm
    {
        private readonly FleetActivityBasedCostingReportPresenter _presenter;
        private readonly SpinEdit financialYearSpinEdit;
        private readonly GridControl reportGridControl;
        private readonly GridView reportGridView;

        public FleetActivityBasedCostingReportForm(FleetActivityBasedCostingReportPresenter presenter, int financialYear)
        {
            _presenter = presenter;
            Text = "Fleet Activity Based Costing";
            Size = new System.Drawing.Size(900, 600);

            financialYearSpinEdit = new SpinEdit { EditValue = (decimal)financialYear, Name = "financialYearSpinEdit" };
            var loadButton = new SimpleButton { Text = "Load", Name = "loadButton" };
            loadButton.Click += (sender, e) => LoadReportData();
            var exportButton = new ExportToDropDownButton { Text = "Export To", Name = "exportToDropDownButton" };
            var closeButton = new SimpleButton { Text = "Close", Name = "closeButton" };
            closeButton.Click += (sender, e) => Close();
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.AddRange(new Control[] { new Label { Text = "Financial year", AutoSize = true }, financialYearSpinEdit, loadButton, exportButton, closeButton });

            reportGridView = new GridView { Name = "reportGridView" };
            reportGridControl = new GridControl { Dock = DockStyle.Fill, Name = "reportGridControl", MainView = reportGridView };
            reportGridView.OptionsBehavior.Editable = false;
            Controls.Add(reportGridControl);
            Controls.Add(top);

            FleetReportColumnHelper.LoadGridColumns(reportGridView, presenter.MetaData.DataMetadata, FleetRecordConstants.FLEET_COMMON_COLUMN_LIST, null);
            AddColumn("AccountId", "Cost Code");
            AddColumn("CostDescription", "Description");
            AddColumn("Expense", "Expense ($)");
            exportButton.ReportExportHeader = Text;
            exportButton.GridControl = reportGridControl;
            LoadReportData();
        }

        private void AddColumn(string fieldName, string caption)
        {
            var column = new GridColumn { FieldName = fieldName, Name = "col" + fieldName, Caption = caption };
            reportGridView.Columns.Add(column);
            column.Visible = true;
        }

        private void LoadReportData()
        {
            reportGridControl.DataSource = _presenter.GetReportData(new FinancialYearPresenter(Convert.ToInt32(financialYearSpinEdit.EditValue)));
        }
    }
}

/*
 * Opens with the given year in a spin editor, builds the grid's columns once in the constructor
 * and fills the grid from the presenter. Each LoadReportData call asks the presenter again for the
 * year then shown in the editor.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace MyData.FleetAndPlantManagement.Reports.FleetActivityBasedCostingReport
{
    /// <summary>
    /// The activity based costing report of a financial year: each fleet unit beside the expenses
    /// the authority's ledger holds for it by cost code (FleetActivityBasedCostingReportPresenter's rows).
    /// </summary>
    public class FleetActivityBasedCostingReportForm : FleetGridReportForm
    {
        private readonly FleetActivityBasedCostingReportPresenter _presenter;
        private readonly SpinEdit financialYearSpinEdit;

        public FleetActivityBasedCostingReportForm(FleetActivityBasedCostingReportPresenter presenter, int financialYear)
        {
            _presenter = presenter;
            financialYearSpinEdit = new SpinEdit { EditValue = (decimal)financialYear, Name = "financialYearSpinEdit" };
            LayOut("Fleet Activity Based Costing", new Label { Text = "Financial year", AutoSize = true }, financialYearSpinEdit);

            // The common fleet columns come first, from the presenter's category metadata, and the
            // three ledger columns are appended after them.
            FleetReportColumnHelper.LoadGridColumns(reportGridView, presenter.MetaData.DataMetadata, FleetRecordConstants.FLEET_COMMON_COLUMN_LIST, null);
            AddColumn("AccountId", "Cost Code");
            AddColumn("CostDescription", "Description");
            AddColumn("Expense", "Expense ($)");
            LoadReportData();
        }

        private void AddColumn(string fieldName, string caption)
        {
            // Names follow the pattern col plus the field name, for example colAccountId; the
            // column is made visible only after it joins the view.
            var column = new GridColumn { FieldName = fieldName, Name = "col" + fieldName, Caption = caption };
            reportGridView.Columns.Add(column);
            column.Visible = true;
        }

        protected override void LoadReportData()
        {
            // A new FinancialYearPresenter wraps the editor's value on each call, and the
            // presenter's result is bound as it is.
            reportGridControl.DataSource = _presenter.GetReportData(new FinancialYearPresenter(Convert.ToInt32(financialYearSpinEdit.EditValue)));
        }
    }
}

/*
 * Shows fleet expense and income rows in the designer-built pivot grid, which the constructor
 * binds to the given list, with buttons to export or close.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Control;

namespace MyData.FleetAndPlantManagement.Reports
{
    public partial class FleetExpensesAndIncomeReportSummaryForm : MyDataBaseForm
    {
        public FleetExpensesAndIncomeReportSummaryForm(List<FleetExpenseIncomeReportWrapper> dataSource)
        {
            InitializeComponent();

            Text = "Expense and Income Report Summary Form";
            // Turns back on the filter headers that the designer layout hides.
            pivotGridControl1.OptionsView.ShowFilterHeaders = true;
           
            pivotGridControl1.DataSource = dataSource;
            // Runs after binding so column widths fit the loaded values.
            pivotGridControl1.BestFit();

            exportToDropDownButton1.ReportExportHeader = "Expense and Income Summary Report";
            exportToDropDownButton1.PivotGridControl = pivotGridControl1;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

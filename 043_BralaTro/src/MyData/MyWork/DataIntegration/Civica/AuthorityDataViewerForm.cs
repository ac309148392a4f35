/*
 * Displays one of several finance report data sets in a grid. Each combo entry maps to a function
 * that takes a posting year and period and asks AuthorityIntegrationManager for a DataTable. The
 * manager instance is obtained once, from the shared directory path, when the form is created.
 * Retrieve runs the chosen entry with the spin edit values and shows either the row count or the
 * reason for an empty or failed read in the bottom label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Integration.Authority;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using MyData.MyWork.Controls;
using MyData.Util;

namespace MyData.MyWork.DataIntegration.Civica
{
    /// <summary>
    /// Shows the report data read from the finance system (the source set in the Report Data
    /// Source Configuration): choose a data set and its posting year (and period), then Retrieve.
    /// </summary>
    public class AuthorityDataViewerForm : XtraForm
    {
        private readonly AuthorityIntegrationManager _integrationManager = AuthorityIntegrationManager.GetInstance(MDUtilities.MDPSharedDirPath);
        /// <summary>
        /// Keyed by the names shown in the combo box. Every entry takes a year and a period, but
        /// the quarterly and yearly reports pass on only the year, so the period box has no effect
        /// for them.
        /// </summary>
        private readonly Dictionary<string, Func<short, short, DataTable>> _dataSets;
        private readonly ComboBoxEdit dataSetComboBoxEdit = new ComboBoxEdit { Name = "dataSetComboBoxEdit", Width = 260 };
        private readonly SpinEdit postingYearSpinEdit = new SpinEdit { Name = "postingYearSpinEdit", Width = 70 };
        private readonly SpinEdit postingPeriodSpinEdit = new SpinEdit { Name = "postingPeriodSpinEdit", Width = 50 };
        private readonly LabelControl messageLabelControl = new LabelControl { Name = "messageLabelControl", Dock = DockStyle.Bottom, AutoSize = false, Height = 20 };
        private readonly GridView dataGridView;

        public AuthorityDataViewerForm()
        {
            // Built in the constructor rather than at the declaration, because a field initializer
            // cannot refer to the instance field _integrationManager that the lambdas use.
            _dataSets = new Dictionary<string, Func<short, short, DataTable>>
            {
                { "Work Activity Account", (year, period) => _integrationManager.RetrieveWorkActitiyAccountData(year, period) },
                { "Work Activity Sub Account", (year, period) => _integrationManager.RetrieveWorkActivitySubAccountData(year, period) },
                { "Work Activity Sub Account (Quarterly)", (year, period) => _integrationManager.RetrieveWorkActivitySubAccountQuarterlyData(year) },
                { "Plant Expense and Income", (year, period) => _integrationManager.RetrievePlantExpenseAndIncomeReportDataTable(year) },
                { "Activity Based Costing", (year, period) => _integrationManager.RetrieveActivityBasedCostingDataTable(year) },
                { "Plant Hired Hours", (year, period) => _integrationManager.RetrievePlantHiredHourReportDataTable(year) },
            };
            Text = "Report Data Viewer";
            Size = new System.Drawing.Size(900, 560);
            StartPosition = FormStartPosition.CenterParent;
            dataGridView = ListGridHelper.AddGrid(this, "data", false, 0);
            Controls.Add(messageLabelControl);
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            top.Controls.AddRange(new Control[] { dataSetComboBoxEdit, new LabelControl { Text = "Posting year:" }, postingYearSpinEdit,
                new LabelControl { Text = "Period:" }, postingPeriodSpinEdit, ListGridHelper.Button("Retrieve", delegate { Retrieve(); }) });
            Controls.Add(top);
            ListGridHelper.AddButtons(this, ListGridHelper.Button("Close", delegate { Close(); }));
            dataSetComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            dataSetComboBoxEdit.Properties.Items.AddRange(_dataSets.Keys.Cast<object>().ToArray());
            // Selecting the first entry ensures Retrieve always finds a key in _dataSets. The year
            // then defaults to the current one and the period to 1.
            dataSetComboBoxEdit.SelectedIndex = 0;
            postingYearSpinEdit.EditValue = DateTime.Today.Year;
            postingPeriodSpinEdit.EditValue = 1;
        }

        private void Retrieve()
        {
            // The wait cursor is restored in finally, whether the read succeeds or throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                // Convert.ToInt16 throws for a spin value outside the range of short. That error,
                // like any error from the manager, is caught below and shown in the label.
                var table = _dataSets[(string)dataSetComboBoxEdit.SelectedItem](Convert.ToInt16(postingYearSpinEdit.EditValue), Convert.ToInt16(postingPeriodSpinEdit.EditValue));
                dataGridView.GridControl.DataSource = table;
                // A null table is reported as a source that is not configured or not applicable,
                // not as an error. An empty table shows '0 rows.'
                messageLabelControl.Text = table == null
                    ? "No data: the report data source is not configured, or this data set is not read from its kind of source."
                    : table.Rows.Count + " rows.";
            }
            catch (Exception ex)
            {
                // The grid is cleared so it does not keep showing the previous data set under an
                // error message.
                dataGridView.GridControl.DataSource = null;
                messageLabelControl.Text = "Retrieve Error: " + ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}

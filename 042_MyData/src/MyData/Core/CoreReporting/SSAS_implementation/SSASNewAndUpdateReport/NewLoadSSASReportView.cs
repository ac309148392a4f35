/*
 * Shows the saved reports of one presenter in a details list, sorted as the presenter returns
 * them. Each row keeps its IReport in the item's Tag. New, Open, double-click and Delete all hand
 * the selected report to the presenter. New and Delete then rebuild the list so it matches what
 * the presenter now returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.Services.SSASReporting.Interfaces;

namespace MyData.Core.CoreReporting.SSAS_implementation.SSASNewAndUpdateReport
{
    /// <summary>
    /// Lists the saved cube reports of a report type (description, statement date, when made) with
    /// New, Open and Delete.
    /// </summary>
    public class NewLoadSSASReportView : XtraForm
    {
        private readonly NewLoadSSASReportViewPresenter _presenter;
        /// <summary>
        /// A single full-row selection means at most one report is ever selected.
        /// </summary>
        private readonly ListView reportList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, Name = "reportList" };

        public NewLoadSSASReportView(NewLoadSSASReportViewPresenter presenter)
        {
            _presenter = presenter;
            Text = presenter.Title;
            Width = 640;
            Height = 420;
            reportList.Columns.Add("Description", 300);
            reportList.Columns.Add("Statement Date", 120);
            reportList.Columns.Add("Created", 160);
            // A double-click opens the same selected report that the Open button would.
            reportList.DoubleClick += (sender, e) => OpenSelected();

            var newButton = new SimpleButton { Text = "New...", Name = "newButton" };
            newButton.Click += (sender, e) =>
            {
                _presenter.NewReport(this);
                // Runs after the report dialog closes, because NewReport blocks on ShowDialog. A
                // report saved there then shows in the list.
                RefreshReports();
            };
            var openButton = new SimpleButton { Text = "Open", Name = "openButton" };
            openButton.Click += (sender, e) => OpenSelected();
            var deleteButton = new SimpleButton { Text = "Delete", Name = "deleteButton" };
            deleteButton.Click += (sender, e) =>
            {
                var report = SelectedReport;
                // Nothing happens without a selection. Otherwise the report is deleted only after
                // the user confirms with Yes.
                if (report != null && XtraMessageBox.Show(this, string.Format("Delete the report '{0}'?", report.Description), Text,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    _presenter.DeleteReport(report);
                    RefreshReports();
                }
            };
            var closeButton = new SimpleButton { Text = "Close", Name = "closeButton", DialogResult = DialogResult.Cancel };
            // Closes the form directly, which also covers the form being shown modelessly.
            closeButton.Click += (sender, e) => Close();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { closeButton, deleteButton, openButton, newButton });

            Controls.Add(reportList);
            Controls.Add(buttons);
            CancelButton = closeButton;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The list is filled after the base Load processing, each time the form loads.
            RefreshReports();
        }

        private IReport SelectedReport
        {
            // Uses the first selected item only. Its Tag holds the report that RefreshReports
            // stored there.
            get { return reportList.SelectedItems.Count == 0 ? null : (IReport)reportList.SelectedItems[0].Tag; }
        }

        private void OpenSelected()
        {
            var report = SelectedReport;
            if (report != null)
            {
                _presenter.LoadReport(report, this);
            }
        }

        private void RefreshReports()
        {
            reportList.Items.Clear();
            // Clearing first drops the current selection. Each row shows the description, the
            // statement date in short form and the timestamp in the current culture's default
            // format.
            reportList.Items.AddRange(_presenter.GetReports()
                .Select(report => new ListViewItem(new[] { report.Description, report.StatementDate.ToShortDateString(), report.Timestamp.ToString() }) { Tag = report })
                .ToArray());
        }
    }
}

/*
 * Shows incident rows loaded by the presenter in a read-only grid. It writes the rows left visible
 * by the grid's filter to an upload file on a background worker. Export reads the row count and
 * the filter string, unbinds the grid and hands the path and filter to the worker; the presenter
 * writes the file and reports progress through that worker. On completion the buttons come back,
 * the result is reported, the grid is reloaded and rebound, and ExportCompleted is raised. Closing
 * is refused while the worker is busy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.TreeView.Presenters;

namespace MyData.Components.Graffiti
{
    /// <summary>
    /// The Goodbye Graffiti incidents in a grid, filtered through the grid's filter editor, and the
    /// upload XML of the rows the filter shows. Export XML lists the outstanding incidents (no
    /// police reference yet); Advanced Search &amp; Reporting lists them all.
    /// </summary>
    public class GraffitiIncidentReportView : XtraForm
    {
        private readonly GraffitiIncidentReportPresenter presenter;
        private readonly bool allIncidents;
        private readonly BackgroundWorker exportWorker;

        private GridControl graffitiIncidentReportGridControl;
        private GridView graffitiIncidentReportGridView;
        private SimpleButton btnFilter;
        private SimpleButton btnExport;
        private SimpleButton btnClose;
        private LabelControl lblRecords;
        private ProgressBar progressBar;

        /// <param name="allIncidents">false: the outstanding incidents (Export XML); true: every incident (Advanced Search &amp; Reporting).</param>
        public GraffitiIncidentReportView(GraffitiIncidentReportPresenter presenter, bool allIncidents)
        {
            this.presenter = presenter;
            this.allIncidents = allIncidents;
            InitializeComponent();
            Text = allIncidents ? "Goodbye Graffiti - Advanced Search & Reporting" : "Goodbye Graffiti - Export XML";
            // Progress reporting must be on, because the presenter is given the worker and the
            // form shows its progress.
            exportWorker = new BackgroundWorker { WorkerReportsProgress = true };
            exportWorker.DoWork += (sender, e) =>
            {
                // The argument array is path then filter, as Export builds it.
                var args = (string[])e.Argument;
                presenter.TransformReportDataToXml(args[0], args[1], exportWorker);
                // The path becomes the result so the completion message can name the file.
                e.Result = args[0];
            };
            // Shows one more than reported, capped at the row count. With 50 rows, a report of 9
            // shows 10 and a report of 60 shows 50, which keeps Value inside the bar's range.
            exportWorker.ProgressChanged += (sender, e) => progressBar.Value = Math.Min(progressBar.Maximum, e.ProgressPercentage + 1);
            exportWorker.RunWorkerCompleted += exportCompleted;
            LoadIncidents();
        }

        /// <summary>Raised when an export has ended, written or not.</summary>
        public event EventHandler ExportCompleted;

        public GridView GridView
        {
            get { return graffitiIncidentReportGridView; }
        }

        public bool IsExporting
        {
            get { return exportWorker.IsBusy; }
        }

        /// <summary>(Re)loads the incidents from the database into the grid.</summary>
        public void LoadIncidents()
        {
            if (allIncidents)
            {
                // Passes an always-true condition, so no incident is left out.
                presenter.LoadGraffitiReportData("1 = 1");
            }
            else
            {
                presenter.LoadOutstandingGraffitiReportData();
            }
            // Rebinding here is what restores the grid after Export has set its data source to
            // null.
            graffitiIncidentReportGridControl.DataSource = presenter.ReportData;
            lblRecords.Text = string.Format("{0} record(s)", presenter.TotalRecords);
        }

        /// <summary>
        /// Writes the rows the grid's filter shows to the upload file in the background; the
        /// export date is stamped on them once the file is written.
        /// </summary>
        public void Export(string fileLocation)
        {
            // Also stops when records exist but the filter shows none, e.g. 20 records with a
            // filter matching 0 rows.
            if (presenter.TotalRecords == 0 || graffitiIncidentReportGridView.DataRowCount == 0)
            {
                XtraMessageBox.Show(this, "There is no record to export.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The filter and the row count are read before the grid is unbound below, since after
            // that the view has no rows.
            string filter = FilterHelper.ConvertColumnTypeToString(graffitiIncidentReportGridView.ActiveFilterString, graffitiIncidentReportGridView);
            progressBar.Maximum = graffitiIncidentReportGridView.DataRowCount;
            progressBar.Value = 0;
            progressBar.Visible = true;
            // Disabled while busy, so Export cannot start the worker a second time.
            btnExport.Enabled = btnFilter.Enabled = false;
            // the export stamps the rows' export date on the worker's thread: the grid lets go of them meanwhile
            graffitiIncidentReportGridControl.DataSource = null;
            exportWorker.RunWorkerAsync(new[] { fileLocation, filter });
        }

        private void exportCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBar.Visible = false;
            btnExport.Enabled = btnFilter.Enabled = true;
            // An exception from the worker arrives here. e.Result is read only when there is none,
            // since reading it after an error throws.
            if (e.Error != null)
            {
                log4net.LogManager.GetLogger(typeof(GraffitiService)).Error(e.Error);
                XtraMessageBox.Show(this, e.Error.Message, "Export XML Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                XtraMessageBox.Show(this, string.Format("The incidents have been exported to {0}.", e.Result), "Export XML", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Reloaded whether the export worked or not, because the grid was left without a data
            // source.
            LoadIncidents();
            if (ExportCompleted != null)
            {
                ExportCompleted(this, EventArgs.Empty);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            using (var saveDialog = new SaveFileDialog { Filter = "XML files (*.xml)|*.xml", DefaultExt = "xml", FileName = "GoodbyeGraffiti.xml" })
            {
                if (saveDialog.ShowDialog(this) == DialogResult.OK)
                {
                    Export(saveDialog.FileName);
                }
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // the upload file and the export dates are written together: wait for the export
            e.Cancel = exportWorker.IsBusy;
            base.OnFormClosing(e);
        }

        private void InitializeComponent()
        {
            graffitiIncidentReportGridControl = new GridControl();
            graffitiIncidentReportGridView = new GridView();
            btnFilter = new SimpleButton();
            btnExport = new SimpleButton();
            btnClose = new SimpleButton();
            lblRecords = new LabelControl();
            progressBar = new ProgressBar();
            var bottomPanel = new Panel { Dock = DockStyle.Bottom, Height = 40 };

            graffitiIncidentReportGridControl.Dock = DockStyle.Fill;
            graffitiIncidentReportGridControl.MainView = graffitiIncidentReportGridView;
            graffitiIncidentReportGridControl.Name = "graffitiIncidentReportGridControl";
            graffitiIncidentReportGridControl.ViewCollection.Add(graffitiIncidentReportGridView);
            graffitiIncidentReportGridView.GridControl = graffitiIncidentReportGridControl;
            graffitiIncidentReportGridView.Name = "graffitiIncidentReportGridView";
            graffitiIncidentReportGridView.OptionsBehavior.Editable = false;
            graffitiIncidentReportGridView.OptionsView.ColumnAutoWidth = false;

            lblRecords.Location = new Point(12, 14);
            lblRecords.Name = "lblRecords";
            progressBar.Location = new Point(140, 10);
            progressBar.Size = new Size(260, 20);
            progressBar.Visible = false;
            btnFilter.Location = new Point(430, 8);
            btnFilter.Size = new Size(100, 24);
            btnFilter.Name = "btnFilter";
            btnFilter.Text = "Filter...";
            btnFilter.Click += (sender, e) => graffitiIncidentReportGridView.ShowFilterEditor(null);
            btnExport.Location = new Point(540, 8);
            btnExport.Size = new Size(100, 24);
            btnExport.Name = "btnExport";
            btnExport.Text = "Export XML...";
            btnExport.Click += btnExport_Click;
            btnClose.Location = new Point(650, 8);
            btnClose.Size = new Size(100, 24);
            btnClose.Name = "btnClose";
            btnClose.Text = "Close";
            btnClose.DialogResult = DialogResult.Cancel;
            bottomPanel.Controls.AddRange(new System.Windows.Forms.Control[] { lblRecords, progressBar, btnFilter, btnExport, btnClose });

            Name = "GraffitiIncidentReportView";
            ClientSize = new Size(764, 480);
            StartPosition = FormStartPosition.CenterParent;
            CancelButton = btnClose;
            Controls.Add(graffitiIncidentReportGridControl);
            Controls.Add(bottomPanel);
        }
    }
}

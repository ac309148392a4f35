/*
 * Runs the presenter's refresh on a BackgroundWorker and serves as the IProgressView the presenter
 * reports to. The worker raises progress on the UI thread, where the bar and label change. While a
 * run is in progress the grid shows the presenter's empty view model. When the run ends, the grid
 * binds to the filled view model, or an error message appears and the empty one stays. Verify
 * stays disabled from start to completion, so only one run is active at a time.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace MyData.ServiceTool.VerifyPhoto
{
    /// <summary>
    /// The photo verifier: Verify compares the photos on record with the files of the shared
    /// directory's Photos folder (in the background, with its progress), and the grid lists each
    /// photo missing on one side.
    /// </summary>
    internal class VerifyPhotoView : MyData.Components.Control.MyDataBaseForm, IProgressView
    {
        private readonly IVerifyPhotoPresenter _presenter;
        /// <summary>
        /// ReportProgress throws InvalidOperationException unless WorkerReportsProgress is true.
        /// </summary>
        private readonly BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
        private readonly GridControl gridControlStatus = new GridControl();
        private readonly GridView gridView1 = new GridView();
        private readonly ProgressBarControl progressBar = new ProgressBarControl();
        private readonly LabelControl labelStatus = new LabelControl();
        private readonly SimpleButton buttonVerify = new SimpleButton { Text = "Verify", Width = 90 };

        public VerifyPhotoView(IVerifyPhotoPresenter presenter)
        {
            _presenter = presenter;
            Text = "Photo Verifier";
            ClientSize = new System.Drawing.Size(720, 480);

            gridControlStatus.Dock = DockStyle.Fill;
            gridControlStatus.MainView = gridView1;
            gridControlStatus.ViewCollection.Add(gridView1);
            gridView1.GridControl = gridControlStatus;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "AssetCategoryLabel", Caption = "Asset Category", Visible = true },
                new GridColumn { FieldName = "AssetID", Caption = "Asset ID", Visible = true },
                new GridColumn { FieldName = "FileName", Caption = "File", Visible = true },
                new GridColumn { FieldName = "Status", Caption = "Status", Visible = true }
            });
            // The grid shows the raw int unless this handler formats it, so only the Status column
            // is changed.
            gridView1.CustomColumnDisplayText += (sender, e) =>
            {
                if (e.Column.FieldName == "Status" && e.Value is int)
                {
                    e.DisplayText = string.Format(new PhotoStatusFormatter(), "{0}", (PhotoStatus)(int)e.Value);
                }
            };
            gridControlStatus.DataSource = presenter.EmptyViewModel.Status;

            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            progressBar.Width = 200;
            bottom.Controls.Add(buttonVerify);
            bottom.Controls.Add(progressBar);
            bottom.Controls.Add(labelStatus);
            buttonVerify.Click += (sender, e) => Verify();

            // DoWork runs on a thread-pool thread. The presenter reaches the form only through
            // ReportProgress, which the worker turns into ProgressChanged on the UI thread.
            worker.DoWork += (sender, e) => _presenter.RefreshViewModel(this);
            worker.ProgressChanged += (sender, e) =>
            {
                progressBar.Position = e.ProgressPercentage;
                // A state that is not a string becomes null, which clears the label.
                labelStatus.Text = e.UserState as string;
            };
            worker.RunWorkerCompleted += (sender, e) =>
            {
                buttonVerify.Enabled = true;
                // An exception thrown by the presenter during DoWork arrives here as e.Error, not
                // on the worker thread.
                if (e.Error != null)
                {
                    MessageBox.Show(this, e.Error.Message, "Error");
                    return;
                }
                gridControlStatus.DataSource = _presenter.ViewModel.Status;
            };

            Controls.Add(gridControlStatus);
            Controls.Add(bottom);
        }

        private void Verify()
        {
            // A second guard besides the disabled button: a run in progress is never restarted.
            if (worker.IsBusy) return;
            buttonVerify.Enabled = false;
            // Binding the empty model clears the previous results while the new run is in
            // progress.
            gridControlStatus.DataSource = _presenter.EmptyViewModel.Status;
            worker.RunWorkerAsync();
        }

        public void ReportProgress(int percentProgress)
        {
            worker.ReportProgress(percentProgress);
        }

        public void ReportProgress(int percentProgress, object userState)
        {
            worker.ReportProgress(percentProgress, userState);
        }
    }
}

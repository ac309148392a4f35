/*
 * Collects reconciled details rows for the chosen asset categories and exports them to an Excel
 * workbook. GenerateReport loads an AssetDisposalManager for the categories, then calls generator
 * i with category i so every row lands in one ReconciledDetailsDataSet. DisplayReport may first
 * show a missing-opening-balance warning; exportReport then asks for a file name and writes the
 * workbook on a BackgroundWorker. The UI thread sets _fileName, _parentForm and _isSuccessful
 * before the worker starts, the worker sets _isSuccessful, and the completion handler reads it to
 * decide whether to offer opening the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Cysalix.Controls.ProgressControl;
using Cysalix.Data.Database;
using Cysalix.Common.Util;
using Cysalix.ExcelToolkit;
using DevExpress.XtraEditors;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.OLD_Implementation.AFR.XtraReporting;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.ReportGeneratorDelegates;
using MyData.Core.XtraReporting;
using MyData.Data;

namespace MyData.Core.CoreReporting.OLD_Implementation.DetailsReport.Reporting
{

    public class ReconciledDetailsEngine : XtraReportEngineBase
    {
        private readonly List<ReconciledDetailsGenerationDelegate> _checkedReconciledReportGenerators;
        private readonly ReconciledDetailsDataSet _dataset;
        private readonly IReportFilter _reportFilter;
        private readonly IReportMetaData _reportMetaData;
        /// <summary>
        /// Read only by DisplayReport; when true, the user must confirm in the warning dialog
        /// before anything is exported.
        /// </summary>
        public bool MissingOpeningBalance;

        private readonly IDatabaseService _databaseService;
        private string _fileName;
        private Form _parentForm;
        /// <summary>
        /// Reset to false at the start of each export and set true only after the workbook is
        /// written without an exception.
        /// </summary>
        private bool _isSuccessful;

        /// <summary>
        /// assetCategories must hold at least as many entries as checkedAssetReportGenerators,
        /// because GenerateReport pairs them by index.
        /// </summary>
        public ReconciledDetailsEngine(List<IAssetCategoryMetadata> assetCategories, List<ReconciledDetailsGenerationDelegate> checkedAssetReportGenerators, 
            IReportMetaData reportMetaData, IReportFilter filter, 
            IDatabaseService databaseService)
        {
            AssetCategories = assetCategories;

            _reportFilter = filter;
            _checkedReconciledReportGenerators = checkedAssetReportGenerators;
            _dataset = new ReconciledDetailsDataSet();
            _databaseService = databaseService;
            _reportMetaData = reportMetaData;
        }

        protected List<IAssetCategoryMetadata> AssetCategories { get; set; }


        protected override XmlDocument GenerateReport()
        {
            var checkedReportCount = _checkedReconciledReportGenerators.Count;
            // Integer division: with 3 generators each step adds 33 and the bar ends at 99, not
            // 100. With no generators the division is skipped and nothing is generated.
            var progressBarUpdate = checkedReportCount > 0 ? 100 / checkedReportCount : 0;
            var progressCount = 0;

            // The manager is loaded with the identifiers of every category in the list before any
            // generator runs, and disposed when the loop ends; it is not passed to the generators.
            using (var manager = new AssetDisposalManager(_databaseService))
            {
                string[] categoryFACategories = AssetCategories.Select(a => a.Identifier).ToArray();
                manager.LoadData(categoryFACategories, null);

                for (var i = 0; i < checkedReportCount; i++)
                {
                    ReconciledDetailsGenerationDelegate reportGenerator = _checkedReconciledReportGenerators[i];
                    // Each generator writes into the same data set, using the shared filter and
                    // the metadata's statement date.
                    reportGenerator.Invoke(AssetCategories[i], _dataset, _reportFilter, _reportMetaData.ReportStatementDate);

                    progressCount += progressBarUpdate;
                    SetProgress(progressCount);
                }
            }

            // No XML is produced: the data set itself is what gets exported, and TransformReport
            // ignores its argument.
            return null;
        }

        protected override void TransformReport(XmlDocument xmlReport) { }

        protected override void DisplayReport(Form parentForm)
        {
            if (MissingOpeningBalance)
            {
                // The export runs only if the warning dialog closes with DialogResult.Yes; any
                // other result exports nothing. The using block disposes the dialog.
                using (Form dialog = new FinancialReconciliationWarningDialog(AssetCategories, _databaseService))
                {
                    dialog.ShowDialog(parentForm);

                    if (dialog.DialogResult == DialogResult.Yes)
                    {
                        exportReport(parentForm);
                    }

                    dialog.Close();
                }
            }
            else
            {
                exportReport(parentForm);
            }
        }

        private void exportReport(Form parentForm)
        {
            _isSuccessful = false;

            // If the user cancels, no file is written, no progress window opens and _isSuccessful
            // stays false.
            using (var dialog = new SaveFileDialog())
            {
                _parentForm = parentForm;
                dialog.Filter = "Excel Files|*.xls;*.xlsx";
                // The filter offers .xls and .xlsx; a name typed without an extension gets .xlsx.
                dialog.DefaultExt = "xlsx";

                DialogResult result = dialog.ShowDialog(parentForm);
                if (result == DialogResult.OK)
                {
                    // The name is stored before the dialog is disposed, because the worker reads
                    // it after this method has returned.
                    _fileName = dialog.FileName;

                    // The progress window opened here is closed only in the completion handler,
                    // which runs whether DoWork wrote the file or passed an exception to
                    // ProcessError.
                    UILoadProgressHelper.Show(this, "Exporting report data...");
                    var backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true };
                    backgroundWorker.DoWork += BackgroundWorker_DoWork;
                    backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
                    backgroundWorker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// BackgroundWorker raises this through the synchronization context of the thread that
        /// called RunWorkerAsync, which lets the open prompt show a message box.
        /// </summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            UILoadProgressHelper.Close(this);

            if (_isSuccessful)
            {
                OpenFile(_fileName);
            }
        }

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The subtitle timestamp is taken at export time, not generation time, and
                // formatted with the current culture.
                ExcelDataSetWriter.CreateWorkbook(_dataset, _fileName, _reportMetaData.ReportTitle, string.Format("Generated on: {0}", DateTime.Now.ToString()), true);

                _isSuccessful = true;
            }
            catch (Exception ex)
            {
                // On failure _isSuccessful stays false, so the completion handler only closes the
                // progress window and does not offer to open the file.
                ProcessError(_parentForm, ex);
            }
        }

        protected override void CleanupReport() { if (_dataset != null) { _dataset.Dispose(); } }

        /// <summary>
        /// Asks first, then starts the path with the Open verb so the shell launches the
        /// application registered for the extension. Any failure to start, such as no registered
        /// application, ends in the same error box.
        /// </summary>
        private static void OpenFile(string fileName)
        {
            if (XtraMessageBox.Show("Do you want to open this file?", "Export To...",
                 MessageBoxButtons.YesNo,
                 MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    var proc =
                        new Process
                        {
                            StartInfo = { FileName = fileName, Verb = "Open", WindowStyle = ProcessWindowStyle.Normal }
                        };

                    proc.Start();
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show("Cannot find an application on your system suitable for opening the file with exported data.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

    }
}

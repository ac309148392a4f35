/*
 * Gathers external valuation details rows for the selected asset categories and exports them as an
 * Excel workbook. GenerateReport loads an AssetDisposalManager with the category identifiers, then
 * calls generator i with category i, so every row goes into one ExternalValuationDetailsDataSet.
 * DisplayReport may first warn about missing opening balances, then ExportReport asks for a path
 * and writes the workbook on a BackgroundWorker. _fileName, _parentForm and _isSuccessful carry
 * state from the UI thread to the worker and back to the completion handler.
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

namespace MyData.Core.CoreReporting.ReportEngines
{
    public class ExternalValuationDetailsEngine : XtraReportEngineBase
    {
        
        private readonly List<ExternalValuationDetailsReportDelegate> _checkedReconciledReportGenerators;
        private readonly ExternalValuationDetailsDataSet _dataset;
        private readonly IReportFilter _reportFilter;
        private readonly IReportMetaData _reportMetaData;
        /// <summary>
        /// DisplayReport checks this; when true, nothing is exported unless the user answers Yes in
        /// the warning dialog.
        /// </summary>
        public bool MissingOpeningBalance;

        private readonly IDatabaseService _databaseService;
        private string _fileName;
        private Form _parentForm;
        /// <summary>
        /// Cleared at the start of every export; only a workbook write that throws nothing sets it,
        /// and only then is opening the file offered.
        /// </summary>
        private bool _isSuccessful;

        /// <summary>
        /// The generator list is paired with assetCategories by position, so assetCategories needs
        /// at least as many entries as checkedAssetReportGenerators.
        /// </summary>
        public ExternalValuationDetailsEngine(List<IAssetCategoryMetadata> assetCategories, List<ExternalValuationDetailsReportDelegate> checkedAssetReportGenerators, 
            IReportMetaData reportMetaData, IReportFilter filter, 
            IDatabaseService databaseService)
        {
            AssetCategories = assetCategories;

            _reportFilter = filter;
            _checkedReconciledReportGenerators = checkedAssetReportGenerators;
            _dataset = new ExternalValuationDetailsDataSet();
            _databaseService = databaseService;
            _reportMetaData = reportMetaData;
        }

        protected List<IAssetCategoryMetadata> AssetCategories { get; set; }

        protected override XmlDocument GenerateReport()
        {
            var checkedReportCount = _checkedReconciledReportGenerators.Count;
            // Integer division: with 3 generators each step adds 33 and progress ends at 99. With
            // an empty generator list the division is skipped and nothing is generated.
            var progressBarUpdate = checkedReportCount > 0 ? 100 / checkedReportCount : 0;
            var progressCount = 0;

            // The manager is loaded for every listed category before the generators run and
            // disposed after the loop; the generators do not receive it.
            using (var manager = new AssetDisposalManager(_databaseService))
            {
                string[] categoryFACategories = AssetCategories.Select(a => a.Identifier).ToArray();
                manager.LoadData(categoryFACategories, null);

                for (var i = 0; i < checkedReportCount; i++)
                {
                    ExternalValuationDetailsReportDelegate reportGenerator = _checkedReconciledReportGenerators[i];
                    // All generators share one data set and filter and get the statement date from
                    // the report metadata.
                    reportGenerator.Invoke(AssetCategories[i], _dataset, _reportFilter, _reportMetaData.ReportStatementDate);

                    progressCount += progressBarUpdate;
                    SetProgress(progressCount);
                }
            }

            // No XML is returned, so TransformReport has nothing to do; the export reads the data
            // set directly.
            return null;
        }

        protected override void TransformReport(XmlDocument xmlReport) { }

        protected override void DisplayReport(Form parentForm)
        {
            if (MissingOpeningBalance)
            {
                // Export continues only on DialogResult.Yes from the warning dialog; the dialog is
                // disposed when the using block ends.
                using (Form dialog = new FinancialReconciliationWarningDialog(AssetCategories, _databaseService))
                {
                    dialog.ShowDialog(parentForm);

                    if (dialog.DialogResult == DialogResult.Yes)
                    {
                        ExportReport(parentForm);
                    }

                    dialog.Close();
                }
            }
            else
            {
                ExportReport(parentForm);
            }
        }

        private void ExportReport(Form parentForm)
        {
            _isSuccessful = false;

            // Cancelling the save dialog ends the export with no file, no progress window and
            // _isSuccessful left false.
            using (var dialog = new SaveFileDialog())
            {
                _parentForm = parentForm;
                dialog.Filter = "Excel Files|*.xls;*.xlsx";
                // With only .xls and .xlsx offered, a file name entered without an extension is
                // given .xlsx.
                dialog.DefaultExt = "xlsx";

                DialogResult result = dialog.ShowDialog(parentForm);
                if (result == DialogResult.OK)
                {
                    // Kept in a field because the worker needs the path after this method returns
                    // and the dialog is disposed.
                    _fileName = dialog.FileName;

                    // Opened before the worker starts and closed only in RunWorkerCompleted, which
                    // runs after success or failure alike.
                    UILoadProgressHelper.Show(this, "Exporting report data...");
                    var backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true };
                    backgroundWorker.DoWork += BackgroundWorker_DoWork;
                    backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
                    backgroundWorker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Raised on the thread that started the worker when it has a synchronization context, so
        /// message boxes can be shown here.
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
                // DateTime.Now is formatted with the current culture when the workbook is written.
                ExcelDataSetWriter.CreateWorkbook(_dataset, _fileName, _reportMetaData.ReportTitle, string.Format("Generated on: {0}", DateTime.Now), true);
                _isSuccessful = true;
            }
            catch (Exception ex)
            {
                // The exception goes to ProcessError with the stored parent form, and
                // _isSuccessful stays false, so no open prompt follows.
                ProcessError(_parentForm, ex);
            }
        }

        protected override void CleanupReport() { if (_dataset != null) { _dataset.Dispose(); } }

        /// <summary>
        /// The Open verb lets the shell pick the application registered for the file's extension.
        /// Any exception while starting it shows one generic error message.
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

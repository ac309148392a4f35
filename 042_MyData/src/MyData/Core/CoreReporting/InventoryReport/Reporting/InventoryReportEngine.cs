/*
 * Turns the results of per-category inventory generator delegates into an Excel workbook saved
 * where the user chooses. GenerateReport runs each checked delegate against its matching asset
 * category, fills one shared InventoryReportDataSet and steps the progress bar; it produces no
 * XML, so the transform step does nothing. DisplayReport shows no preview: it asks for a save
 * path, writes the dataset on a BackgroundWorker, then closes the progress display and offers to
 * open the file. The file name, parent form and success flag are fields because the dialog code,
 * the worker thread and the completion handler all use them.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Cysalix.Controls.ProgressControl;
using Cysalix.ExcelToolkit;
using DevExpress.XtraEditors;
using MyData.Components.AssetImpair;
using MyData.Components.AssetImpair.DataModel;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssetDisposal;
using MyData.Components.AssociatedAssets;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Financials;
using MyData.Components.Reporting;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;
using MyData.Core.CoreReporting.ReportGeneratorDelegates;
using MyData.Core.XtraReporting;
using MyData.Resource;
using MyData.Resource.Properties;
using MyData.Components;
using System.Data.Common;

namespace MyData.Core.CoreReporting.InventoryReport.Reporting
{
    public class InventoryReportEngine : XtraReportEngineBase
    {
        #region Fields

        /// <summary>
        /// Delegates are matched to AssetCategories by index, so this list must be in the same
        /// order as the categories and must not be longer.
        /// </summary>
        private readonly List<InventoryReportGenerationDelegate> _checkedInventoryReportGenerators;
        /// <summary>
        /// Single dataset that every delegate writes into and the Excel writer reads from; the
        /// engine owns it and disposes it in CleanupReport.
        /// </summary>
        private readonly InventoryReportDataSet _dataset;
        private readonly IReportFilter _reportFilter;
        private readonly IReportMetaData _reportMetaData;
        private string _fileName;
        private Form _parentForm;
        /// <summary>
        /// Becomes true only after the workbook is written; the completion handler reads it to
        /// decide whether to offer to open the file.
        /// </summary>
        private bool _isSuccessful;

        #endregion Fields

        #region Constructors

        public InventoryReportEngine(
            List<IAssetCategoryMetadata> assetCategories,
            List<InventoryReportGenerationDelegate> checkedAssetReportGenerators,
            IReportMetaData reportMetaData,
            IReportFilter filter)
        {
            AssetCategories = assetCategories;
            _reportFilter = filter;
            _checkedInventoryReportGenerators = checkedAssetReportGenerators;
            _dataset = new InventoryReportDataSet();
            _reportMetaData = reportMetaData;
        }

        #endregion Constructors

        #region Properties

        protected List<IAssetCategoryMetadata> AssetCategories { get; set; }

        #endregion Properties

        #region Protected Methods

        protected override XmlDocument GenerateReport()
        {
            var maxProgressBar = _checkedInventoryReportGenerators.Count;
            // Integer step per generator: with 3 generators the step is 33, so progress reads 33,
            // 66 and 99 and does not land exactly on 100.
            int checkVal = 100 / maxProgressBar;
            int currentprogress = 0;

            for (var i = 0; i < maxProgressBar; i++)
            {
                var reportGenerationDelegate = _checkedInventoryReportGenerators[i];
                // Delegate i receives category i, the shared dataset and the filter; it returns
                // nothing, so whatever it produces must go into _dataset.
                reportGenerationDelegate(AssetCategories[i], _dataset, _reportFilter);
                currentprogress = currentprogress + checkVal;
                SetProgress(currentprogress);
            }

            // No XML is produced, because the data lives in _dataset and TransformReport ignores
            // its argument.
            return null;
        }

        /// <summary>
        /// Do nothing for this report type
        /// </summary>
        /// <param name="xmlReport">The XML report.</param>
        protected override void TransformReport(XmlDocument xmlReport)
        {
            //do nothing
        }

        protected override void DisplayReport(System.Windows.Forms.Form parentForm)
        {
            // Replaces the base class preview with an export, so this report is only ever
            // delivered as a file.
            ExportReport(parentForm);
        }

        #endregion Protected Methods

        #region Helper Methods
        private void ExportReport(System.Windows.Forms.Form parentForm)
        {
            // Reset first so that an earlier successful export cannot trigger the open prompt this
            // time; a cancelled dialog leaves it false and does nothing else.
            _isSuccessful = false;
            using (var fileDialog = new SaveFileDialog())
            {
                _parentForm = parentForm;
                fileDialog.Filter = "Excel Files|*.xls;*.xlsx";
                fileDialog.DefaultExt = "xlsx";
                var r = fileDialog.ShowDialog(parentForm);
                if (r == System.Windows.Forms.DialogResult.OK)
                {
                    // The path is copied out before the using block disposes the dialog, because
                    // the worker reads it after this method has returned.
                    _fileName = fileDialog.FileName;
                    UILoadProgressHelper.Show(this, "Exporting report data...");
                    BackgroundWorker bg = new BackgroundWorker { WorkerReportsProgress = true };
                    bg.DoWork += BackgroundWorker_DoWork;
                    bg.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
                    bg.RunWorkerAsync();
                }
            }
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closes the progress display whether or not the export worked; the open prompt
            // follows only on success.
            UILoadProgressHelper.Close(this);
            if (_isSuccessful) OpenFile(_fileName);
        }

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Writes the whole dataset to the chosen file under the report title, with a
                // "Generated on" line built from the current local time.
                ExcelDataSetWriter.CreateWorkbook(_dataset, _fileName,
                    "Asset Inventory Report",
                    string.Format("Generated on: {0}", DateTime.Now), true);
                _isSuccessful = true;
            }
            catch (Exception ex)
            {
                // Any failure goes to ProcessError and leaves _isSuccessful false, so no open
                // prompt appears.
                ProcessError(_parentForm, ex);
            }
        }

        protected override void CleanupReport()
        {
            if (_dataset != null) _dataset.Dispose();
        }

        private static void OpenFile(string fileName)
        {
            if (XtraMessageBox.Show(
                    "Do you want to open this file?", "Export To...",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.Yes)
            {
                try
                {
                    // Opening the file
                    var process = new Process
                    {
                        StartInfo =
                        {
                            FileName = fileName,
                            Verb = "Open",
                            WindowStyle = ProcessWindowStyle.Normal
                        }
                    };
                    // The Open verb hands the file to the program the system associates with its
                    // extension; if none can be started, the catch below shows an error instead of
                    // letting the exception escape.
                    process.Start();
                }
                catch (Exception)
                {
                    XtraMessageBox.Show(
                        "Cannot find an application on your " +
                        "system suitable for opening the file " +
                        "with exported data.", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion Helper Methods
    }
}

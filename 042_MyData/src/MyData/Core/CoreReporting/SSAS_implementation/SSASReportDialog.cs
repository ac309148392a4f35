/*
 * Report dialog that, when Generate is pressed, collects the checked asset categories and the
 * statement date. It then warns about categories that have no opening balance. After that it
 * builds an SSAS report on a BackgroundWorker: it creates one report, generates and uploads a
 * DataSet for each category, and processes the cube once. A marquee progress form shows the
 * worker's status strings. The completion handler, which runs on the UI thread, hands the report
 * to the initialiser or shows the innermost exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Controls.ProgressControl;
using log4net;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Services;
using MyData.Components.Services.SSASReporting.Interfaces;
using MyData.Components.ValuationPeriod;
using MyData.Components.Reporting;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Generators;
using MyData.Core.CoreReporting.OLD_Implementation.AFR.XtraReporting;
using MyData.Resource;

namespace MyData.Core.CoreReporting.SSAS_implementation
{
    public class SSASReportDialog : GenericReportDialog
    {
        /// <summary>
        /// The logger takes its name from ReportEngine, so its entries appear under that name and
        /// not under this dialog.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(ReportEngine));

        private readonly IReportingService reportingService;
        private readonly IReportGenerator reportGenerator;
        private readonly IReportInitialiser reportInitialiser;
        private IContainer components;

        /// <summary>
        /// Only the three SSAS services are checked for null here. The base receives null for two
        /// of its arguments.
        /// </summary>
        public SSASReportDialog(IGenericReportHandler handler, IEnumerable<IAssetCategoryMetadata> assetCategories,
            Cysalix.Data.Database.IDatabaseService databaseService,
            IMessageService messageService,
            IReportingService reportingService, IReportGenerator reportGenerator, IReportInitialiser reportInitialiser,
            IFinancialYearInformation financialYearInfo) : base(handler, assetCategories, null,
                databaseService, messageService, null, financialYearInfo)
        {
            if (reportingService == null)
            {
                throw new ArgumentNullException("reportingService");
            }

            if (reportGenerator == null)
            {
                throw new ArgumentNullException("reportGenerator");
            }

            if (reportInitialiser == null)
            {
                throw new ArgumentNullException("reportInitialiser");
            }

            this.reportingService = reportingService;
            this.reportGenerator = reportGenerator;
            this.reportInitialiser = reportInitialiser;
        }

        /// <summary>
        /// Same as the main constructor, but with no message service.
        /// </summary>
        public SSASReportDialog(IGenericReportHandler handler, IEnumerable<IAssetCategoryMetadata> assetCategories,
            Cysalix.Data.Database.IDatabaseService databaseService, IReportingService reportingService,
            IReportGenerator reportGenerator, IReportInitialiser reportInitialiser, IFinancialYearInformation financialYearInfo)
            : this(
                handler, assetCategories, databaseService, null, reportingService, reportGenerator,
                reportInitialiser, financialYearInfo)
        {
        }

        public override void ButtonGenerateClick(object sender, EventArgs e)
        {
            List<IAssetCategoryMetadata> assetCategories = new List<IAssetCategoryMetadata>();
            // Checked items whose Value is not an IAssetCategoryMetadata are dropped by OfType
            // rather than causing a cast failure.
            assetCategories
                .AddRange(checkedListBoxAsset.CheckedItems
                              .Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>()
                              .Select(checkedItem => checkedItem.Value)
                              .OfType<IAssetCategoryMetadata>());
            DateTime statementDate = GetStatementDate();

            List<IAssetCategoryMetadata> catsWithoutOpenBalance =
                    FinancialReportHelper.GetAssetCategoriesWithoutOpenBalance(assetCategories, _databaseService,
                                                                               _messageService, statementDate);
            // When any category lacks an opening balance, the report runs only if the user answers
            // Yes. Any other answer ends the click with nothing generated.
            if (catsWithoutOpenBalance != null && catsWithoutOpenBalance.Any())
            {
                using (Form confirmationDialog = new FinancialReconciliationWarningDialog(catsWithoutOpenBalance, this._databaseService))
                {
                    confirmationDialog.ShowDialog(this);
                    if (confirmationDialog.DialogResult == DialogResult.Yes)
                    {
                        confirmationDialog.Close();

                        ShowReport(assetCategories, statementDate);
                    }

                    confirmationDialog.Close();
                }
            }
            else
            {
                ShowReport(assetCategories, statementDate);
            }
        }

        /// <summary>
        /// Each run gets a new worker. The categories, the current reportFilter and the date are
        /// packed into BWArgs, so WorkerOnDoWork reads them from its argument and not from the
        /// form.
        /// </summary>
        private void ShowReport(List<IAssetCategoryMetadata> assetCategories, DateTime statementDate)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += WorkerOnDoWork;
            worker.RunWorkerCompleted += WorkerOnRunWorkerCompleted;
            worker.WorkerReportsProgress = true;
            worker.ProgressChanged += WorkerOnProgressChanged;

            worker.RunWorkerAsync(new BWArgs() { Categories = assetCategories, ReportFilter = reportFilter, StatementDate = statementDate });

            // The progress form opened here is closed first thing in WorkerOnRunWorkerCompleted,
            // whether the work succeeded or failed.
            MarqueeProgressHelper.ShowProgressForm(this, "Calculating report data...");
        }

        private void WorkerOnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Every ReportProgress call in WorkerOnDoWork passes a string with percent 0, so the
            // cast holds and only the status text changes.
            MarqueeProgressHelper.UpdateStatus(this, (string)e.UserState);
        }

        private void WorkerOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MarqueeProgressHelper.CloseProgressForm(this);

            // The dialog is hidden in both branches, but it is closed only after a successful
            // hand-off to the report initialiser.
            Hide();

            try
            {
                if (e.Error == null)
                {
                    IReport report = (IReport)e.Result;
                    reportInitialiser.NewReport(report, this);

                    Close();
                }
                else
                {
                    Exception ex = e.Error;
                    // If the error wraps other exceptions, the message box and the log show the
                    // innermost one.
                    while (ex.InnerException != null)
                    {
                        ex = ex.InnerException;
                    }

                    MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SSASReportDialog.logger.Error("Unhandled exception.", ex);
                }
            }
            finally
            {
                // DevX control viewer form seems to mess around with disabling this form so we'll force enabled here
                // Seems dirty, but what can you do...
                Win32API.EnableWindow(this.Handle, true);
            }
        }

        /// <summary>
        /// Runs on the worker thread. Any exception thrown here reaches the completion handler as
        /// e.Error, and e.Result is left unset.
        /// </summary>
        private void WorkerOnDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            BWArgs args = (BWArgs)e.Argument;

            // The report is created with the date part only, while each generator call below gets
            // the full statement date and time.
            IReport report = reportingService.CreateReport(reportGenerator.ReportType, args.StatementDate.Date);

            foreach (IAssetCategoryMetadata category in args.Categories)
            {
                worker.ReportProgress(0, String.Format("Generating report data for {0}...", category.UIMetadata.DisplayName));

                // Each DataSet is disposed right after its upload, so only one category's data is
                // held at a time.
                using (DataSet data = reportGenerator.GenerateReportData(category, args.ReportFilter, args.StatementDate))
                {
                    worker.ReportProgress(0, "Uploading report data...");
                    report.UploadData(data);
                }
            }

            worker.ReportProgress(0, "Processing the new data...");
            // The cube is processed once, after all the uploads. With no categories checked it
            // still runs, on an empty report.
            reportingService.SSASService.ProcessCube();

            e.Result = report;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
            Text = "SSASReportDialog";
        }

        /// <summary>
        /// RunWorkerAsync takes a single argument, so this class carries all three inputs to the
        /// worker together.
        /// </summary>
        class BWArgs
        {
            public List<IAssetCategoryMetadata> Categories { get; set; }
            public Core.CoreReporting.Data.IReportFilter ReportFilter { get; set; }
            public DateTime StatementDate { get; set; }
        }
    }
}

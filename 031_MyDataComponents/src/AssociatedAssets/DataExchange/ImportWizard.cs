using Cysalix.Data.Database;
using MyData.Util;
using MyData.Util.DataExchange;
using Cysalix.Controls.DataExchange.Wizards;
using Cysalix.Controls.DataExchange.Wizards.Pages;
using Cysalix.Controls.Wizard;
using System.ComponentModel;
using MyData.Components.Services;

namespace MyData.Components.AssociatedAssets.DataExchange
{
    /// <summary>
    /// Adds a preview page just before the final page, so the last page stays last.
    /// </summary>
    public class ImportWizard : Cysalix.Controls.DataExchange.Wizards.ImportWizard
    {
        private ImportStrategy ImportStrategy
        {
            get { return ((ImportStrategy)DataContext.TargetStrategy); }
        }

        public ImportWizard(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
            : base(GetStrategy(assetRegisterService, databaseService), new MDWizardOptions())
        {
            Title = "Bulk Associate Asset Records Wizard";
            wizardPages.Insert(wizardPages.Count - 1, new TargetDataContainerPreviewPagePresenter(this));
        }

        private static Cysalix.DataExchange.Core.IDataContainerExchangeStrategy GetStrategy(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            var associatedAssetsDataSet = new AssociatedAssetsDataSet(assetRegisterService, databaseService);
            var dataContainer = new DataContainer(associatedAssetsDataSet, databaseService);

            var resourceService = new XmlResourceService(MDUtilities.ApplicationDataPath);

            return new ImportStrategy(dataContainer, databaseService, resourceService);
        }

        /// <summary>
        /// The save is started after the base finish steps; StartProgress waits until the worker's
        /// completed handler has run.
        /// </summary>
        protected override void BeforeFinish()
        {
            base.BeforeFinish();
            SaveToDataStore();
        }

        /// <summary>
        /// Runs the save on a BackgroundWorker so the UI stays responsive. The progress display is
        /// closed only in the completed handler, which BackgroundWorker raises whether or not
        /// DoWork threw.
        /// </summary>
        private void SaveToDataStore()
        {
            var workerThread = new BackgroundWorker();
            workerThread.WorkerReportsProgress = true;
            workerThread.DoWork += workerThread_DoWork;
            workerThread.RunWorkerCompleted += workerThread_RunWorkerCompleted;
            workerThread.RunWorkerAsync();

            StartProgress("Saving to database...");
        }

        void workerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FinishProgress();
            // A failed save replaces the summary, so the last page does not report success.
            if (e.Error != null)
                completePage.Summary = string.Format("Import failed for the following reason:{0}{0}{1}", System.Environment.NewLine, e.Error.Message);
        }

        /// <summary>
        /// Runs on a worker thread. An exception here reaches RunWorkerCompleted through e.Error,
        /// and that handler writes it into the complete page's summary.
        /// </summary>
        void workerThread_DoWork(object sender, DoWorkEventArgs e)
        {
            ImportStrategy.SaveToDataStore();
        }
    }
}

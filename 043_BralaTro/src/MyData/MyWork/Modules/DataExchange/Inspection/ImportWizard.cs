/*
 * Adapts the library import wizard to inspection items. The target strategy is an
 * InspectionsAssetsStrategy, and a preview page is added. On finish, the save runs on a
 * BackgroundWorker and the completion page's summary is written from the shared exception field.
 */
using System;
using System.ComponentModel;
using Cysalix.Controls.DataExchange.Wizards;
using Cysalix.Controls.DataExchange.Wizards.Options;
using Cysalix.Controls.DataExchange.Wizards.Pages;
using Cysalix.DataExchange.Core;
using MyData.Components.Services;
using MyData.MyWork.Terminology;
using MyData.Util.DataExchange;
using Cysalix.Data.Database;

namespace MyData.MyWork.Modules.DataExchange.Inspection
{

    /// <summary>
    /// The import wizard is the whole import process, in this situation it's used to import 
    /// inspection items
    /// </summary>
    public class ImportWizard : Cysalix.Controls.DataExchange.Wizards.ImportWizard
    {

        /// <summary>
        /// The cast holds because the constructor hands an InspectionsAssetsStrategy to the base.
        /// Any other target strategy would throw InvalidCastException.
        /// </summary>
        private InspectionsAssetsStrategy ImportStrategy { get { return (InspectionsAssetsStrategy)DataContext.TargetStrategy; } }

        public ImportWizard(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
            : base(GetStrategy(assetRegisterService, databaseService), new MDWizardOptions())
        {
            Title = string.Format("Bulk import {0}",SMPTerminologyProvider.TerminologySource.InspectionItem);
            
            // Inserting at Count - 1 puts the preview just before the last page. With five pages
            // it goes in at index 4 and the last page moves to index 5.
            wizardPages.Insert(wizardPages.Count - 1, new TargetDataContainerPreviewPagePresenter(this));
        }

        #region SaveToDataStore


        protected override void BeforeFinish()
        {
            base.BeforeFinish();
            SaveToDataStore();


            // A null exception reports the strategy's update count. Otherwise the exception's
            // message is shown.
            if (exception == null)
            {
                completePage.Summary =
                    string.Format("Import was successful." + Environment.NewLine + "{0} record(s) has been updated.", ImportStrategy.UpdateRecordsCount);
            }
            else
            {
                string errorMessage =
                    string.Format(
                        "Import failed for the following reason:" + Environment.NewLine + Environment.NewLine + "{0}",
                        exception.Message);
                completePage.Summary = errorMessage;
            }
        }

        void workerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FinishProgress();
        }

        /// <summary>
        /// Exceptions are stored in the exception field rather than left to surface through
        /// RunWorkerCompletedEventArgs.Error. BeforeFinish reads that field.
        /// </summary>
        void workerThread_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ImportStrategy.DoObjectDataExchange();
            }
            catch (Exception ex)
            {
                exception = ex;
            }
        }

        private void SaveToDataStore()
        {
            var workerThread = new BackgroundWorker() { WorkerReportsProgress = true };
            workerThread.DoWork += workerThread_DoWork;
            workerThread.RunWorkerCompleted += workerThread_RunWorkerCompleted;

            workerThread.RunWorkerAsync();
            StartProgress("Saving to database...");
        }

        #endregion

        /// <summary>
        /// It is static because it runs in the base constructor call, before the instance can be
        /// used.
        /// </summary>
        private static IDataContainerExchangeStrategy GetStrategy(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            return new InspectionsAssetsStrategy(assetRegisterService, databaseService);
        }
    }
    
}

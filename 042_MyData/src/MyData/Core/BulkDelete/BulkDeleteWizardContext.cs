/*
 * Holds the state behind the bulk delete wizard pages and runs three slow steps on
 * BackgroundWorker threads behind a marquee progress window. Leaving the source page builds
 * TransformationDetails that export from the chosen Excel file and worksheet into a DataContainer
 * over a BulkDeleteDataSet, then maps the worksheet to the container's main table. Leaving the
 * mapping page transforms the data and hands the main table to the preview. Leaving the preview
 * page removes every listed asset in one transaction. The remembered path and worksheet decide
 * whether the first step rebuilds, and both properties raise their change events only on a
 * different value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.Text;
using Cysalix.Common.Util;
using Cysalix.Controls.DataExchange.Wizards.Options;
using Cysalix.Controls.ProgressControl;
using Cysalix.Data.Database;
using Cysalix.DataExchange.Core;
using MyData.Core.BulkDelete.DataExchange;
using DataContainer = MyData.Core.BulkDelete.DataExchange.DataContainer;
using ImportStrategy = MyData.Core.BulkDelete.DataExchange.ImportStrategy;
using MyData.Util;
using MyData.Util.DataExchange;
using Cysalix.ExcelToolkit.DataExchange;
using log4net;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Data;

namespace MyData.Core.BulkDelete
{
    public class BulkDeleteWizardContext
    {
        /// <summary>
        /// Carries the data set and the dispose flag together, because RunWorkerAsync accepts a
        /// single argument for the removal worker.
        /// </summary>
        class RemoveAssetPackage
        {
            readonly BulkDeleteDataSet data;
            readonly bool disposeAll;

            public RemoveAssetPackage(BulkDeleteDataSet data, bool disposeAll)
            {
                this.data = data;
                this.disposeAll = disposeAll;
            }

            public BulkDeleteDataSet Data
            {
                get { return this.data; }
            }

            public bool DisposeAll
            {
                get { return this.disposeAll; }
            }
        }
        #region logging
        static readonly ILog logger =
           LogManager.GetLogger(typeof(BulkDeleteWizardContext));
        #endregion

        readonly BulkDeleteWizardForm _view;
        readonly IAssetRegisterService _assetRegisterService;
        readonly IAssetDeleteValidationService _assetDeleteValidationService;

        /// <summary>
        /// Path and worksheet the current details were built from, which
        /// requireNewTransformationDetails compares against the view. The read's completion stores
        /// both after a successful read, and BeforeSelectSourcePage also sets the path.
        /// </summary>
        string _currFilePath;
        string _currWorksheet;
        /// <summary>
        /// Created in the constructor; supplies the profile folder and whether the UI may change
        /// that folder.
        /// </summary>
        readonly IProfileOptions _profileOptions;
        Profile _selectedProfile;
        TransformationDetails _transformationDetails;

        /// <summary>
        /// Setting the same instance again does nothing. Any other value, null included, raises
        /// TransformationDetailsChanged with the old and the new value.
        /// </summary>
        internal TransformationDetails TransformationDetails
        {
            get { return _transformationDetails; }
            set
            {
                if (value == _transformationDetails)
                    return;

                var old = _transformationDetails;
                _transformationDetails = value;
                this.onTransformationDetailsChanged(old);
            }
        }

        /// <summary>
        /// Null until a read has built TransformationDetails, so ResetProfile and the later pages,
        /// which reach MainTable or Data through it, depend on that read having run.
        /// </summary>
        DataContainer dataContainer
        {
            get
            {
                if (this.TransformationDetails == null)
                    return null;
                return (DataContainer)
                    this.TransformationDetails.TargetStrategy.DataContainer;
            }
        }

        IDatabaseService DatabaseService;

        public BulkDeleteWizardContext(BulkDeleteWizardForm view, IAssetRegisterService assetRegisterService,
            IDatabaseService IDatabaseService, IAssetDeleteValidationService assetDeleteValidationService)
        {
            this._assetDeleteValidationService = assetDeleteValidationService;
            this._view = view;
            this._assetRegisterService = assetRegisterService;
            this.DatabaseService = IDatabaseService;
            this._profileOptions = new MDProfileOptions();
        }

        #region Profile
        public Profile SelectedProfile
        {
            get { return _selectedProfile; }
            // Same rule as TransformationDetails: the same instance is ignored, and any other
            // value raises SelectedProfileChanged.
            set
            {
                if (value == _selectedProfile)
                    return;

                var old = _selectedProfile;
                _selectedProfile = value;
                this.onSelectedProfileChanged(old);
            }
        }

        void onSelectedProfileChanged(Profile old)
        {
            // With no subscribers, nothing is raised and no event args are built.
            if (this.SelectedProfileChanged == null)
                return;
            this.SelectedProfileChanged(this,
                new SimplePropertyChangedEventArgs<Profile>("SelectedProfile", old, this.SelectedProfile));

        }

        internal event EventHandler<SimplePropertyChangedEventArgs<Profile>> SelectedProfileChanged;

        void onTransformationDetailsChanged(TransformationDetails oldValue)
        {
            if (TransformationDetailsChanged == null)
                return;
            var e = new SimplePropertyChangedEventArgs<TransformationDetails>(
               "TransformationDetails",
               oldValue, TransformationDetails);
            TransformationDetailsChanged(this, e);
        }
        internal event EventHandler<SimplePropertyChangedEventArgs<TransformationDetails>>
            TransformationDetailsChanged;

        #endregion

        public string GetBulkDeleteProfilesPath()
        {
            // The path is requested with the current details, which are still null before the
            // first read.
            return _profileOptions.GetProfilePath(TransformationDetails);
        }

        public bool AllowUIChangeBulkDeleteProfilePath()
        {
            return _profileOptions.AllowUIChangeProfilePath;
        }

        public void ResetProfile()
        {
            // Drops every column mapping and maps the worksheet to the main table again, which is
            // the same starting mapping that updateTableMappings makes for a new source.
            TransformationDetails.MappingDetails.ClearMappings();
            TransformationDetails.MappingDetails.Map(
                _view.SelectSourceDataContext.Worksheet, dataContainer.MainTable.TableName);
        }

        public bool ValidateOptionsPage()
        {
            return true;
        }

        public bool ValidateSelectSourcePage()
        {
            return _view.SelectSourceDataContext.IsValid;
        }

        public bool ValidateColumnMappingPage()
        {
            return _view.DefineColumnMappingUserControl.IsValid;
        }

        public bool ValidatePreviewDataPage()
        {
            return _view.ViewDataDataContext.IsValid;
        }

        public void BeforeOptionsPage()
        { }

        public void BeforeSelectSourcePage()
        {
            // Records the path shown when the page opens. On Next, only another file or worksheet
            // picked on the page then counts as a change.
            _currFilePath = _view.SelectSourceDataContext.FilePath;
        }

        public void BeforeColumnMappingPage()
        { }

        public void BeforePreviewDataPage()
        { }

        public void BeforeFinish()
        { }

        public void OnOptionsPageNext()
        { }

        public void OnSelectSourcePageNext()
        {
            if (!ValidateSelectSourcePage())
                return;
            // Returns once the read has ended (its progress window is modal); the worker and its
            // completion compare against the previous path and worksheet to decide on a rebuild
            // and a remap, and the completion stores them only after a read that succeeded.
            createTransformationDetails_inBackgroundThread();

            // Runs after the read whether the read was skipped, succeeded or failed.
            _view.InitProfileControllers();
        }

        /// <summary>
        /// Counts calls to the profile page's Next. The first call loads the chosen profile without
        /// asking; later calls ask through the view first.
        /// </summary>
        int loadProfilePageHitCount = 0;
        public bool OnLoadProfileUserPageNext(Profile selectedProfile)
        {
            loadProfilePageHitCount++;
            // Choosing the profile that is already selected returns false and changes nothing, but
            // the count still goes up.
            if (SelectedProfile == selectedProfile)
                return false;
            // Example: on the second call with a different profile, true from
            // ProfileResetConfirmationDialog returns true and leaves SelectedProfile as it was;
            // false loads the profile and returns false.
            if (loadProfilePageHitCount != 1 && _view.ProfileResetConfirmationDialog())
                return true;
            // The view loads the profile before SelectedProfile is set, so SelectedProfileChanged
            // fires only after LoadProfile has returned.
            _view.LoadProfile(selectedProfile);
            this.SelectedProfile = selectedProfile;
            return false;
        }

        public void OnColumnMappingPageNext()
        {
            if (!this.ValidateColumnMappingPage())
                return;
            // Returns once the transform has filled the container's main table, which the preview
            // shows.
            transformData_inBackground();
            // The table is handed over even after a failed transform.
            _view.ViewDataDataContext.Table = this.dataContainer.MainTable;
        }

        public void OnPreviewDataPageNext()
        {
            if (!ValidatePreviewDataPage())
                return;
            removeAssets_inBackground();
        }

        #region Create TransformationDetails, slow operation
        BackgroundWorker _workerThread;

        void createTransformationDetails_inBackgroundThread()
        {
            // Same file path and worksheet as last time: the existing details and mappings are
            // kept and no worker starts.
            if (!requireNewTransformationDetails())
                return;
            // Cancellation is supported so that the completion handler can call CancelAsync on
            // error.
            _workerThread = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            _workerThread.DoWork += createTransformationDetailsBWorker_DoWork;
            _workerThread.RunWorkerCompleted += createTransformationDetailsBWorker_RunWorkerCompleted;
            _workerThread.RunWorkerAsync();
            // RunWorkerCompleted arrives through the UI thread's message loop, which the progress
            // window keeps running, so the completion handler can close the window.
            MarqueeProgressHelper.ShowProgressForm(_view, "Reading excel file...");
        }

        void createTransformationDetailsBWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // On a failed read, the progress window closes before the error box and no mappings
            // are set. The details the worker may already have assigned are kept.
            if (e.Error != null)
            {
                MarqueeProgressHelper.CloseProgressForm(_view);
                logger.Warn("Reading excel file failed!", e.Error);
                _workerThread.CancelAsync();
                System.Windows.Forms.MessageBox.Show(e.Error.Message, "Reading excel file failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            setMappingDetails(this.TransformationDetails.MappingDetails);
            // This must run before the path and worksheet are stored below, because it maps only
            // while they still differ from the view's values.
            updateTableMappings();
            // Stored only now, so a failed read is read again on Next with the same file and sheet.
            _currFilePath = _view.SelectSourceDataContext.FilePath;
            _currWorksheet = _view.SelectSourceDataContext.Worksheet;
            MarqueeProgressHelper.CloseProgressForm(_view);
        }

        void createTransformationDetailsBWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            createTransformationDetails();
        }


        void createTransformationDetails()
        {

            // Checked again on the worker; _currFilePath is assigned on the UI thread once it ends.
            if (!requireNewTransformationDetails())
                return;

            // Each rebuild creates a new data set and container. The export side reads the file
            // path and worksheet from the view at this point.
            DataContainer dataContainer =
                new DataContainer(new BulkDeleteDataSet(this._assetRegisterService, DatabaseService), DatabaseService, this._assetDeleteValidationService);

            IDataContainerExchangeStrategy importStrategy =
                new ImportStrategy(dataContainer);

            IDataContainerExchangeStrategy exportStrategy =
                new ExportStrategy(_view.SelectSourceDataContext.FilePath,
                    false, _view.SelectSourceDataContext.Worksheet);
            // Assigned on the worker thread, so TransformationDetailsChanged handlers run on that
            // thread.
            this.TransformationDetails =
                new TransformationDetails(exportStrategy, importStrategy);
        }

        bool requireNewTransformationDetails()
        {
            // Compared through StringHelper.IsEqual so a first run with a null path still counts
            // as a change; another worksheet of the same file is read anew too.
            return !StringHelper.IsEqual(_currFilePath, _view.SelectSourceDataContext.FilePath)
                || requireUpdateTableMapping();
        }

        void setMappingDetails(MappingDetails details)
        {
            _view.SetMappingDetails(details);
        }


        void updateTableMappings()
        {
            // New details (another file or worksheet) start with no mappings, so each is mapped;
            // the same file and worksheet keep any mappings the user or a profile has set.
            if (!requireNewTransformationDetails())
                return;
            TransformationDetails.MappingDetails.ClearMappings();
            TransformationDetails.MappingDetails.Map(
                _view.SelectSourceDataContext.Worksheet,
                dataContainer.MainTable.TableName);
        }

        bool requireUpdateTableMapping()
        {

            return !StringHelper.IsEqual(_currWorksheet, _view.SelectSourceDataContext.Worksheet);
        }

        #endregion

        #region Transform data

        void transformData_inBackground()
        {
            // No cancellation: the transform runs until it ends or fails.
            var backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true };

            backgroundWorker.DoWork += transformDataBWorker_DoWork;
            backgroundWorker.RunWorkerCompleted += transformDataBWorker_RunWorkerCompleted;
            backgroundWorker.RunWorkerAsync();
            MarqueeProgressHelper.ShowProgressForm(_view, "Processing file...");
        }

        void transformDataBWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // An exception thrown here reaches the completion handler as e.Error.
            TransformationDetails.Transform();
        }

        void transformDataBWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MarqueeProgressHelper.CloseProgressForm(_view);
            // A failed transform leaves the preview empty or partial, so it is told.
            if (e.Error != null)
            {
                logger.Warn("Processing file failed!", e.Error);
                System.Windows.Forms.MessageBox.Show(e.Error.Message, "Processing file failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion


        #region Remove Assets

        void removeAssets_inBackground()
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker()
            {
                WorkerReportsProgress = true
            };
            backgroundWorker.DoWork += removeAssetsBWorker_DoWork;
            backgroundWorker.RunWorkerCompleted += removeAssetsBWorker_RunWorkerCompleted;
            // The data set is read here on the UI thread and passed as the worker's argument; the
            // dispose flag is always true from this call.
            RemoveAssetPackage package =
                new RemoveAssetPackage(dataContainer.Data, true);
            backgroundWorker.RunWorkerAsync(package);
            MarqueeProgressHelper.ShowProgressForm(_view, "Disposing assets...");

        }

        void removeAssetsBWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            RemoveAssetPackage package =
                (RemoveAssetPackage)e.Argument;
            var assetManager = new AssetManager(DatabaseService);
            assetManager.LoadTable(null);
            // All rows are removed on one connection inside one transaction scope. The scope is
            // completed only when no exception was caught, so a failure on any row leaves the
            // scope uncommitted when it is disposed.
            using (var scope = DatabaseService.CreateTransactionScope())
            {
                using (var dbConnection = DatabaseService.CreateConnection())
                {
                    try
                    {
                        dbConnection.Open();
                        // Collects each distinct category metadata touched, compared by its own
                        // equality. Example: five rows spread over two categories give two
                        // UpdateTimestamp calls.
                        List<IAssetCategoryMetadata> processedAssetCatCollection = new List<IAssetCategoryMetadata>();
                        foreach (BulkDeleteDataSet.BulkDeleteAssetRow row in package.Data.BulkDeleteAsset.Rows)
                        {
                            // The first exception thrown here ends the loop; later rows are not
                            // attempted and no timestamps are updated.
                            row.RemoveAsset(package.DisposeAll, dbConnection);
                            if (!processedAssetCatCollection.Contains(row.AssetCategoryMetadata))
                            {
                                processedAssetCatCollection.Add(row.AssetCategoryMetadata);
                            }
                        }

                        // Timestamps are updated after all rows, on the same connection, once per
                        // category's data table.
                        foreach (var assetCategoryItem in processedAssetCatCollection)
                        {
                            assetManager.UpdateTimestamp(assetCategoryItem.DataMetadata.TableName, dbConnection);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Warn("Bulk delete failed!", ex);
                        // The exception is stored as the result rather than rethrown. The worker
                        // therefore ends normally, and the check below skips scope.Complete.
                        e.Result = ex;
                    }
                }
                if (e.Result == null)
                    scope.Complete();
            }
        }

        void removeAssetsBWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failure outside the worker's own catch (reading the tables' timestamps, the commit)
            // comes as its error, whose Result can not be read.
            Exception ex = e.Error ?? (Exception)e.Result;
            if (ex != null)
            {
                // Only a failure is reported here; a successful removal only closes the progress
                // window.
                _view.ReportBulkFailed(ex.Message);
            }
            MarqueeProgressHelper.CloseProgressForm(_view);
        }

        #endregion
    }
}

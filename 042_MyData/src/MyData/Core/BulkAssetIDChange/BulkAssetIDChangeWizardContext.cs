/*
 * Runs a bulk asset ID change wizard. It reads an Excel worksheet into a bulk-change data
 * container, lets the user map columns and preview rows, then changes each asset's ID. Each page's
 * Next handler validates through the view and starts a BackgroundWorker under a marquee progress
 * form. The completion handler closes that form. The path and worksheet of the last successful
 * read decide whether the container and mappings are rebuilt. The ID change first moves attachment
 * links, then updates, archives and timestamps each row in one transaction, and moves the links
 * back on failure.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Transactions;
using System.Windows.Forms;
using Cysalix.Common.Text;
using Cysalix.Common.Util;
using Cysalix.Controls.DataExchange.Wizards.Options;
using Cysalix.Controls.ProgressControl;
using Cysalix.DataExchange.Core;
using log4net;
using Cysalix.Data.Database;
using Cysalix.Data.Database.DataManager;
using Cysalix.ExcelToolkit.DataExchange;

namespace MyData.Core.BulkAssetIDChange
{
    #region Logic

    public class BulkAssetIdChangeWizardContext
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BulkAssetIdChangeWizardContext));

        private readonly BulkAssetIdChangeWizardForm _view;
        private readonly Components.Services.IAssetRegisterService _assetRegisterService;
        /// <summary>
        /// Path and worksheet of the last read, compared with the view's current selection to
        /// decide whether a new read is needed.
        /// </summary>
        private string _currFilePath;
        private string _currWorksheet;

        private readonly IProfileOptions _profileOptions;
        private Profile _selectedProfile;
        private TransformationDetails _transformationDetails;
        private readonly IDatabaseService _databaseService;

        /// <summary>
        /// Setting a value that is not == to the current one raises TransformationDetailsChanged
        /// with the old and new values; assigning the current value does nothing.
        /// </summary>
        internal TransformationDetails TransformationDetails
        {
            get { return _transformationDetails; }
            set
            {
                if (value == _transformationDetails)
                    return;
                var oldValue = _transformationDetails;
                _transformationDetails = value;
                OnTransformationDetailsChanged(oldValue);
            }
        }

        /// <summary>
        /// Null until a read has built TransformationDetails; otherwise the target strategy's
        /// container, cast to this module's DataContainer type.
        /// </summary>
        private MyData.Core.BulkAssetIDChange.DataExchange.DataContainer DataContainer
        {
            get
            {
                if (TransformationDetails == null)
                    return null;
                return (MyData.Core.BulkAssetIDChange.DataExchange.DataContainer)TransformationDetails.TargetStrategy.DataContainer;
            }
        }

        public BulkAssetIdChangeWizardContext(BulkAssetIdChangeWizardForm view, Components.Services.IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            _view = view;
            _assetRegisterService = assetRegisterService;
            _databaseService = databaseService;
            _profileOptions = new MyData.Util.DataExchange.MDProfileOptions();
        }

        /// <summary>
        /// Same pattern as TransformationDetails: only a changed value raises
        /// SelectedProfileChanged.
        /// </summary>
        public Profile SelectedProfile
        {
            get { return _selectedProfile; }
            set
            {
                if (value == _selectedProfile)
                    return;
                var oldValue = _selectedProfile;
                _selectedProfile = value;
                OnSelectedProfileChanged(oldValue);
            }
        }

        /// <summary>
        /// Raises the event only when a handler is attached.
        /// </summary>
        void OnSelectedProfileChanged(Profile old)
        {
            if (SelectedProfileChanged == null)
                return;
            SelectedProfileChanged(this, new SimplePropertyChangedEventArgs<Profile>("SelectedProfile", old, SelectedProfile));
        }

        internal event EventHandler<SimplePropertyChangedEventArgs<Profile>> SelectedProfileChanged;

        void OnTransformationDetailsChanged(TransformationDetails oldValue)
        {
            if (TransformationDetailsChanged == null)
                return;
            var args = new SimplePropertyChangedEventArgs<TransformationDetails>("TransformationDetails", oldValue, TransformationDetails);
            TransformationDetailsChanged(this, args);
        }

        internal event EventHandler<SimplePropertyChangedEventArgs<TransformationDetails>> TransformationDetailsChanged;

        /// <summary>
        /// The path comes from the profile options for the current transformation details.
        /// </summary>
        public string GetBulkDeleteProfilesPath()
        {
            return _profileOptions.GetProfilePath(TransformationDetails);
        }

        public bool AllowUiChangeProfilePath()
        {
            return _profileOptions.AllowUIChangeProfilePath;
        }

        /// <summary>
        /// Needs TransformationDetails from a completed read. It drops all mappings and maps only
        /// the selected worksheet to the main table, as a fresh read does.
        /// </summary>
        public void ResetProfile()
        {
            TransformationDetails.MappingDetails.ClearMappings();
            TransformationDetails.MappingDetails.Map(_view.SelectSourceDataContext.Worksheet, DataContainer.MainTable.TableName);
        }

        /// <summary>
        /// The options page has nothing to check.
        /// </summary>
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

        /// <summary>
        /// Counts calls to OnLoadProfileUserPageNext; only the first call skips the reset
        /// confirmation.
        /// </summary>
        int _loadProfilePageHitCount;

        public void BeforeOptionsPage()
        {
        }

        /// <summary>
        /// Records the view's file path as the page opens. With an unchanged path, only a worksheet
        /// change then makes Next read the file again.
        /// </summary>
        public void BeforeSelectSourcePage()
        {
            _currFilePath = _view.SelectSourceDataContext.FilePath;
        }

        public void BeforeColumnMappingPage()
        {
        }

        public void BeforePreviewDataPage()
        {
        }

        public void BeforeFinish()
        {
        }

        public void OnOptionsPageNext()
        {
        }

        public void OnSelectSourcePageNext()
        {
            if (ValidateSelectSourcePage() == false)
                return;

            // The rebuild check compares the old path and worksheet with the current ones; the
            // read's completion updates them only after a read that succeeded.
            createTransformationDetails_inBackgroundThread();

            // Runs even when no new read was needed.
            _view.InitProfileControllers();
        }

        /// <summary>
        /// Example: first call with profile A gives count 1, loads A and returns false. A second
        /// call with A returns false at once. A third call with B asks for confirmation.
        /// </summary>
        public bool OnLoadProfileUserPageNext(Profile selectedProfile)
        {
            ++_loadProfilePageHitCount;
            if (SelectedProfile == selectedProfile)
                return false;
            if (_loadProfilePageHitCount != 1)
            {
                // A true answer returns true before the profile is loaded or SelectedProfile
                // changes.
                if (_view.ProfileResetConfirmationDialog())
                    return true;
            }
            _view.LoadProfile(selectedProfile);
            SelectedProfile = selectedProfile;
            return false;
        }

        public void OnColumnMappingPageNext()
        {
            if (ValidateColumnMappingPage() == false)
                return;

            transformData_inBackground();
            // The transform has filled the table the preview binds to.
            _view.ViewDataDataContext.Table = DataContainer.MainTable;
        }

        /// <summary>
        /// Only a valid preview page starts the ID change.
        /// </summary>
        public void OnPreviewDataPageNext()
        {
            if (ValidatePreviewDataPage() == false)
                return;

            assetIdChange_inBackground();
        }

        #region ** create transformation details **

        /// <summary>
        /// Kept in a field so the completion handler can reach the read worker.
        /// </summary>
        BackgroundWorker _workerThread;

        void createTransformationDetails_inBackgroundThread()
        {
            // The same file and worksheet as last time keep their existing mappings and skip the
            // re-read.
            if (RequireNewTransformationDetails() == false)
                return;

            _workerThread = new BackgroundWorker() {WorkerReportsProgress = true, WorkerSupportsCancellation = true};
            _workerThread.DoWork += createTransformationDetailsBWorker_DoWork;
            _workerThread.RunWorkerCompleted += createTransformationDetailsBWorker_RunWorkerCompleted;
            _workerThread.RunWorkerAsync();

            // The progress form is shown after the worker starts and is closed by the completion
            // handler on both its paths.
            MarqueeProgressHelper.ShowProgressForm(_view, "Reading excel file...");
        }

        /// <summary>
        /// On success, UpdateTableMappings must run before the path and worksheet are stored. It
        /// compares against them and would return early afterwards.
        /// </summary>
        void createTransformationDetailsBWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            
            // A failed read closes progress, logs, shows the message and returns, leaving the
            // stored path and worksheet as they were.
            if (e.Error != null)
            {
                MarqueeProgressHelper.CloseProgressForm(_view);
                Logger.Warn("Reading excel file failed!", e.Error);
                _workerThread.CancelAsync();
                MessageBox.Show(e.Error.Message, "Reading excel file failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SetMappingDetails(TransformationDetails.MappingDetails);
            UpdateTableMappings();
            // Stored only now, so a failed read is read again on Next with the same file and sheet.
            _currFilePath = _view.SelectSourceDataContext.FilePath;
            _currWorksheet = _view.SelectSourceDataContext.Worksheet;

            MarqueeProgressHelper.CloseProgressForm(_view);
        }

        /// <summary>
        /// Runs on the worker thread, so TransformationDetailsChanged handlers are raised there
        /// when the details are replaced.
        /// </summary>
        void createTransformationDetailsBWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            CreateTransformationDetails();
        }

        /// <summary>
        /// Rechecks the need for a new read. If one is needed, it builds a new DataContainer over a
        /// new BulkAssetIdChangeDataSet with the module's ImportStrategy as target, and an
        /// ExportStrategy on the selected file and worksheet as source.
        /// </summary>
        void CreateTransformationDetails()
        {
            if (RequireNewTransformationDetails())
            {
                var dataContainer = new MyData.Core.BulkAssetIDChange.DataExchange.DataContainer(new MyData.Core.BulkAssetIDChange.DataExchange.BulkAssetIdChangeDataSet(_assetRegisterService, _databaseService), _databaseService);
                IDataContainerExchangeStrategy tgtStrategy = new MyData.Core.BulkAssetIDChange.DataExchange.ImportStrategy(dataContainer);
                IDataContainerExchangeStrategy srcStrategy = new ExportStrategy(_view.SelectSourceDataContext.FilePath, false, _view.SelectSourceDataContext.Worksheet);
                TransformationDetails = new TransformationDetails(srcStrategy, tgtStrategy);
            }
        }

        bool RequireNewTransformationDetails()
        {
            // Compared against the path and worksheet of the last read that succeeded; a changed file
            // or worksheet forces a new data container and strategies.
            return StringHelper.IsEqual(_currFilePath, _view.SelectSourceDataContext.FilePath) == false
                || RequireUpdateTableMapping();
        }

        /// <summary>
        /// Hands the mapping details to the view for the column mapping page.
        /// </summary>
        void SetMappingDetails(MappingDetails details)
        {
            _view.SetMappingDetails(details);
        }

        void UpdateTableMappings()
        {
            if (RequireNewTransformationDetails() == false)
                return;
            // Mappings are cleared and the sheet is remapped to the main table only when the file
            // or worksheet differs from the last one, whose new details start with no mappings.
            TransformationDetails.MappingDetails.ClearMappings();
            TransformationDetails.MappingDetails.Map(_view.SelectSourceDataContext.Worksheet, DataContainer.MainTable.TableName);
        }

        /// <summary>
        /// True when the selected worksheet differs from the last one read, so a sheet change alone
        /// forces a new read.
        /// </summary>
        bool RequireUpdateTableMapping()
        {
            return StringHelper.IsEqual(_currWorksheet, _view.SelectSourceDataContext.Worksheet) == false;
        }

        #endregion ** create transformation details **

        #region ** transform **

        /// <summary>
        /// Not kept in a field; its completion handler needs nothing from it.
        /// </summary>
        void transformData_inBackground()
        {
            var workerThread = new BackgroundWorker() {WorkerReportsProgress = true};
            workerThread.DoWork += transformDataBWorker_DoWork;
            workerThread.RunWorkerCompleted += transformDataBWorker_RunWorkerCompleted;
            workerThread.RunWorkerAsync();

            MarqueeProgressHelper.ShowProgressForm(_view, "Processing file...");
        }

        void transformDataBWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Needs TransformationDetails from a completed read.
            TransformationDetails.Transform();
        }

        void transformDataBWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MarqueeProgressHelper.CloseProgressForm(_view);
            // A failed transform leaves the preview empty or partial, so it is told.
            if (e.Error != null)
            {
                Logger.Warn("Processing file failed!", e.Error);
                MessageBox.Show(e.Error.Message, "Processing file failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion ** transform **

        #region ** asset id change **

        void assetIdChange_inBackground()
        {
            // Like the transform worker, a local with a completion handler that reads only the
            // event arguments.
            var workerThread = new BackgroundWorker() {WorkerReportsProgress = true};
            workerThread.DoWork += assetIdChangeWorker_DoWork;
            workerThread.RunWorkerCompleted += assetIdChangeWorker_RunWorkerCompleted;
            workerThread.RunWorkerAsync();

            MarqueeProgressHelper.ShowProgressForm(_view, "Changing asset ids...");
        }

        /// <summary>
        /// Loads the asset table, moves attachment links forward, then changes IDs in the database.
        /// Failures in the last two steps are stored in e.Result rather than thrown.
        /// </summary>
        void assetIdChangeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var dataManager = new MyData.Data.AssetManager(_databaseService);
            dataManager.LoadTable(null);

            // A failure here is logged and put in e.Result; the links moved so far are moved back
            // and the database is left unchanged.
            SharedDirectoryChange(e, false);
            if (e.Result != null)
            {
                // The revert pass walks every row, including any not moved before the failure. If
                // the revert also fails, its exception replaces e.Result.
                SharedDirectoryChange(e, true);
                return;
            }

            try
            {
                // One transaction scope and one connection hold every row's update, archive and
                // timestamp write. Leaving the scope without Complete rolls all of them back.
                using (var ts = _databaseService.CreateTransactionScope())
                {
                    using (DbConnection conn = _databaseService.CreateConnection())
                    {
                        conn.Open();

                        foreach (IRow dataRow in DataContainer.MainTable.Rows)
                        {
                            // Example: a row with category label "Pumps", old ID "P-1" and new ID
                            // "P-9" resolves "P-1" in that category's table to its unique id, and
                            // that asset's row gets assetID "P-9".
                            var categoryLabel = dataRow.GetValue<string>(dataRow.Owner[DataContainer.Data.BulkAssetIDChange.AssetCategoryLabelColumn.ColumnName]);
                            var oldAssetId = dataRow.GetValue<string>(dataRow.Owner[DataContainer.Data.BulkAssetIDChange.OldAssetIdColumn.ColumnName]);
                            var newAssetId = dataRow.GetValue<string>(dataRow.Owner[DataContainer.Data.BulkAssetIDChange.NewAssetIdColumn.ColumnName]);
                            var category = DataContainer.Data.GetCategory(categoryLabel);

                            // write new asset id
                            var repository = new Components.AssetRegister.AssetDatabaseRepository(category, _databaseService);
                            var uniqueId = (int)
                                           DataContainer.Data.IdStore.GetUniqueId(category.DataMetadata.TableName,
                                                                                  oldAssetId);
                            var row = GetCurrentAssetRow(uniqueId, repository, conn);
                            if (row != null)
                            {
                                row["assetID"] = newAssetId;

                                var rows = new System.Collections.Generic.List<DataRow>() {row};
                                repository.Save(rows.ToArray(), true, conn);
                            }
                            else
                            {
                                // A missing asset ends the loop; the catch reverts links and the
                                // transaction is never completed.
                                throw new Exception("Asset not found.");
                            }

                            // Archive Asset
                            var archiveHelper = new Components.AssetRegister.Archive.ArchiveHelper(category, _databaseService);
                            var archiveList = new System.Collections.Generic.List<int>() {uniqueId};
                            // The asset is archived with the current local time, and its archive
                            // preview is created and committed on the same connection.
                            archiveHelper.Archive(archiveList, DateTime.Now, true, conn).CreatePreview(null, conn).Commit(conn);

                            // system data table update
                            dataManager.UpdateTimestamp(category.DataMetadata.TableName, conn);
                        }
                    }
                    // Reached only after every row succeeded.
                    ts.Complete();
                }
            }
            catch (Exception ex)
            {
                // Links are moved back before the failure is logged and stored.
                SharedDirectoryChange(e, true);
                Logger.Warn("Bulk asset id change failed!", ex);
                e.Result = ex;                
            }
        }

        /// <summary>
        /// Moves photo and document links for each row from the old ID to the new one, or back when
        /// revert is true, by swapping the two ID arguments. A failure stops the loop, is logged
        /// and is stored in e.Result; rows already handled stay as they are here.
        /// </summary>
        void SharedDirectoryChange(DoWorkEventArgs e, bool revert = false)
        {
            // rename parent of photos location directory
            try
            {
                // set local variable to update shared directory
                var photoController = CreatePhotoController();
                // Both controllers are pointed at MDPSharedDirPath before any row is handled.
                photoController.Initialise(photoController.Parent, MyData.Util.MDUtilities.MDPSharedDirPath);
                var docController = CreateDocumentController();
                docController.Initialise(docController.Parent, MyData.Util.MDUtilities.MDPSharedDirPath);

                foreach (IRow dataRow in DataContainer.MainTable.Rows)
                {
                    var categoryLabel = dataRow.GetValue<string>(dataRow.Owner[DataContainer.Data.BulkAssetIDChange.AssetCategoryLabelColumn.ColumnName]);
                    var oldAssetId = dataRow.GetValue<string>(dataRow.Owner[DataContainer.Data.BulkAssetIDChange.OldAssetIdColumn.ColumnName]);
                    var newAssetId = dataRow.GetValue<string>(dataRow.Owner[DataContainer.Data.BulkAssetIDChange.NewAssetIdColumn.ColumnName]);
                    var category = DataContainer.Data.GetCategory(categoryLabel);
                    // Resolved from the old ID in both passes, so the revert pass still finds the
                    // asset.
                    var uniqueId = (int) DataContainer.Data.IdStore.GetUniqueId(category.DataMetadata.TableName, oldAssetId);

                    if (revert)
                    {
                        photoController.SetAssetRecordIDs(category.Identifier, uniqueId, oldAssetId, newAssetId);
                        docController.SetAssetRecordIDs(category.Identifier, uniqueId, oldAssetId, newAssetId);
                    }
                    else
                    {
                        photoController.SetAssetRecordIDs(category.Identifier, uniqueId, newAssetId, oldAssetId);
                        docController.SetAssetRecordIDs(category.Identifier, uniqueId, newAssetId, oldAssetId);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Warn("Bulk asset id attachment directory change failed!", ex);
                e.Result = ex; 
            }
        }

        DataRow GetCurrentAssetRow(int uniqueId, MyData.Components.AssetRegister.AssetDatabaseRepository repository, DbConnection connection)
        {
            var parameters = new System.Collections.Generic.Dictionary<string, object>()
                                 {
                                     {"@assetUniqueID", uniqueId}
                                 };
            var whereClause = string.Format("{0} = @assetUniqueID", "uniqueID");

            var existingRows = repository.GetRows(new WherePackage(whereClause, parameters), connection);

            return (existingRows.Rows.Count > 0 ? existingRows.Rows[0] : null);
        }

        /// <summary>
        /// Builds a fresh photo controller over a new photos table, managed with the default
        /// creator and the database service.
        /// </summary>
        Components.Attachments.PhotoController CreatePhotoController()
        {
            MyData.Components.Attachments.IAttachmentControlAction controlAction = new MyData.Components.Attachments.PhotoControlAction();
            var photosDataTable = new MyData.Components.Attachments.Data.AttachmentsDataSet.PhotosDataTable();
            var dataManager = new DataTableManager(photosDataTable, MyData.Data.MDDataTableHelper.DefaultCreator.Instance, _databaseService);
            var controller = new MyData.Components.Attachments.PhotoController(controlAction, dataManager);

            return controller;
        }

        /// <summary>
        /// Same as CreatePhotoController, for documents.
        /// </summary>
        Components.Attachments.AttachmentController CreateDocumentController()
        {
            MyData.Components.Attachments.IAttachmentControlAction controlAction = new MyData.Components.Attachments.DocumentControlAction();
            var documentsDataTable = new MyData.Components.Attachments.Data.AttachmentsDataSet.DocumentsDataTable();
            var dataManager = new DataTableManager(documentsDataTable, MyData.Data.MDDataTableHelper.DefaultCreator.Instance, _databaseService);
            var controller = new MyData.Components.Attachments.AttachmentController(controlAction, dataManager);

            return controller;
        }

        void assetIdChangeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result holds an exception only when a step failed; a successful run leaves it null. A
            // failure before its catch (reading the tables' timestamps) comes as the worker's error,
            // whose Result can not be read.
            var error = e.Error ?? (Exception) e.Result;
            if (error != null)
            {
                _view.ReportBulkFailed(error.Message);
            }

            // The progress form closes after any failure has been reported.
            MarqueeProgressHelper.CloseProgressForm(_view);
        }

        #endregion ** asset id change **
    }

    #endregion Logic
}

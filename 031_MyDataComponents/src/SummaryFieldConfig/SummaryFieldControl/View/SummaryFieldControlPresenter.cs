/*
 * Shows computed values for a category's summary fields against the asset record currently
 * selected in the navigation form. The constructor subscribes to the form's record-changed event,
 * loads the category's configurations and wraps each one in a SummaryFieldModel. When the record
 * changes, the asset's unique ID and archive timestamp are reread, and RefreshAll runs every field
 * function on a BackgroundWorker. Completion then writes each result back into its model.
 * IsModelInRefreshingState is set to false when a refresh starts and to true when a worker
 * completes. Dispose removes the event subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister;
using MyData.Components.Component;
using MyData.Components.Services;
using MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.Manager;
using MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.View;
using MyData.Components.SummaryFieldConfig.SummaryFieldControl.Model;

namespace MyData.Components.SummaryFieldConfig.SummaryFieldControl.View
{
    public class SummaryFieldControlPresenter:ISummaryFieldControlPresenter, INotifyPropertyChanged, IDisposable
	{
        #region Private Fields

        private readonly BindingList<SummaryFieldModel> _bindingListModel;
        private readonly ISummaryFieldConfigManager _manager;
        private readonly IMetadata _categoryMetadata;
        /// <summary>
        /// Starts as the metadata's Identifier and is replaced by the navigation service's
        /// CurrentAssetCategoryName on each record change. _categoryMetadata is never replaced, so
        /// the table name parameter always comes from the constructor's metadata.
        /// </summary>
        private string _assetCategoryIdentifier;
        private readonly IAssetNavigationService _navigationService;
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;

        /// <summary>
        /// Replaced on each handled record change; Dispose unsubscribes from the DataManager of
        /// whichever presenter is held here at that time.
        /// </summary>
        private AssetRecordViewPresenter _currentFormPresenter;
        /// <summary>
        /// Starts with IsValid false, UniqueID 0 and no timestamp, so a refresh before any record
        /// change sends 0 as the unique ID.
        /// </summary>
        private readonly AssetInfo assetInfo;

        /// <summary>
        /// False while a refresh is running and true once a worker completes, which is the reverse
        /// of what the name suggests.
        /// </summary>
        private bool _isModelRefreshing;
        /// <summary>
        /// The most recently started worker; the completion handler compares against it to ignore
        /// results from older workers.
        /// </summary>
        private System.ComponentModel.BackgroundWorker currentWorker;
        #endregion

        #region Constructors

        public SummaryFieldControlPresenter(IMetadata categoryMetadata,
                                               IAssetNavigationService navigationService,
                                               IDatabaseService databaseService,
                                               IMessageService messageService)
        {
            _categoryMetadata = categoryMetadata;
            _assetCategoryIdentifier = categoryMetadata.Identifier;
            _navigationService = navigationService;
            _databaseService = databaseService;
            _messageService = messageService;
            _currentFormPresenter = _navigationService.CurrentFormPresenter;
            // The handler is attached only when both the presenter and its DataManager exist;
            // otherwise record changes never trigger a refresh.
            if (_currentFormPresenter != null && _currentFormPresenter.DataManager != null) _currentFormPresenter.DataManager.CurrentRecordChanged +=DataManager_CurrentRecordChanged;
            assetInfo = new AssetInfo();
            _manager = new SummaryFieldConfigManager(databaseService, _assetCategoryIdentifier);

            _manager.LoadSummaryFieldConfigurations(_assetCategoryIdentifier);
            _bindingListModel = new BindingList<SummaryFieldModel>
                              (
                                  CreateSummaryFieldConfigValidationModel(_manager.GetSummaryFieldConfiguration())
                              );
        }

        /// <summary>
        /// Acts only while the navigation service still has a form presenter with a DataManager,
        /// and refreshes only when a record is actually current.
        /// </summary>
        private void DataManager_CurrentRecordChanged(object sender, SimplePropertyChangedEventArgs<DataRowView> e)
        {
            if (_navigationService.CurrentFormPresenter != null && _navigationService.CurrentFormPresenter.DataManager != null)
            {
                _currentFormPresenter = _navigationService.CurrentFormPresenter;
                _assetCategoryIdentifier = _navigationService.CurrentAssetCategoryName;

                updateAssetInfo();

                if (assetInfo.IsValid)
                {
                    this.RefreshAll();
                }
            }
        }

        /// <summary>
        /// A null current record marks the info invalid and leaves the previous ID and timestamp in
        /// place.
        /// </summary>
        private void updateAssetInfo()
        {
            var current = _navigationService.CurrentFormPresenter.DataManager.CurrentRecord;
            if (current == null)
            {
                assetInfo.IsValid = false;
                return;
            }

            assetInfo.IsValid = true;
            assetInfo.AssetID = current.Row.GetAssetID();
            assetInfo.UniqueID = current.Row.GetUniqueID();
            // Only archive rows carry a timestamp; live rows send null as @ArchiveTimestamp.
            assetInfo.Timestamp = current.Row.IsArchive()
                                      ? current.Row.GetPropertyValue<DateTime>("_TimeStamp")
                                      : (DateTime?) null;

            // DateTime.MinValue is treated as having no timestamp and is stored as null.
            if (assetInfo.Timestamp == DateTime.MinValue)
            {
                assetInfo.Timestamp = null;
            }
        }

        private IList<SummaryFieldModel> CreateSummaryFieldConfigValidationModel(IEnumerable<MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.Model.ISummaryFieldConfiguration> summaryFieldConfigurations)
        {
            return summaryFieldConfigurations.Select(summaryFieldConfiguration => new SummaryFieldModel(summaryFieldConfiguration)).ToList();
        }        

        #endregion

        #region ModelPresenter Implementations

        #region Properties

        public BindingList<SummaryFieldModel> Model
        {
            get { return _bindingListModel; }
        }

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value does not
        /// change.
        /// </summary>
        public bool IsModelInRefreshingState
        {
            get { return _isModelRefreshing; }
            set
            {
                _isModelRefreshing = value;
                FirePropertyChanged("IsModelInRefreshingState");
            }
        }
        #endregion

        #region Public Methods
        public void EditSummaryFieldConfig(IWin32Window parentForm)
        {
            // Without a category identifier the dialog is not opened at all.
            if (string.IsNullOrEmpty(_assetCategoryIdentifier))
                return;

            var pre = new SummaryFieldConfigViewPresenter(_databaseService, _messageService, _assetCategoryIdentifier);
            pre.LoadUIDialog(parentForm);

            // The dialog is modal, so reloading here picks up whatever it saved. Clearing and
            // refilling the same BindingList keeps bound views attached, and RefreshAll then
            // computes values for the new models.
            _manager.LoadSummaryFieldConfigurations(_assetCategoryIdentifier);
            _bindingListModel.Clear();
            var summaryFieldConfigValidationModel = CreateSummaryFieldConfigValidationModel(_manager.GetSummaryFieldConfiguration());
            foreach (var summaryFieldModel in summaryFieldConfigValidationModel)
            {
                _bindingListModel.Add(summaryFieldModel);
            }
            this.RefreshAll();
        }

        /// <summary>
        /// Cancels any running worker and starts a new one. Because WorkerOnDoWork never checks
        /// CancellationPending, the old worker still runs to the end, but its result is dropped as
        /// it is no longer the current worker.
        /// </summary>
        public void RefreshAll()
        {
            var paramValues = new Dictionary<string, object>();
            paramValues.Add("@CategoryIdentifier", _assetCategoryIdentifier);
            paramValues.Add("@CurrentTableName", _categoryMetadata.DataMetadata.TableName);
            // The key built here is "@uniqueID".
            paramValues.Add(string.Format("@{0}", "uniqueID"), assetInfo.UniqueID);
            paramValues.Add("@ArchiveTimestamp", assetInfo.Timestamp);

            if (currentWorker != null)
            {
                currentWorker.CancelAsync();
            }

            var worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += WorkerOnDoWork;
            worker.RunWorkerCompleted += WorkerOnRunWorkerCompleted;
            worker.WorkerSupportsCancellation = true;

            currentWorker = worker;

            // The flag is set before the worker starts, so bound views see the refresh begin.
            IsModelInRefreshingState = false; 
            // Passes the live BindingList, which the worker enumerates on its background thread.
            var args = new WorkerArgs {ParamValues = paramValues, Models = Model };
            currentWorker.RunWorkerAsync(args);
        }

        private void WorkerOnRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Errors are shown only for the current worker, and results are applied only when the
            // current worker finished without error; output from an older worker is dropped.
            if (e.Error != null && sender == currentWorker)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (!e.Cancelled && e.Error == null && sender == currentWorker)
            {
                var results = e.Result as IDictionary<SummaryFieldModel, string>;
                if (results == null)
                {
                    // A missing or wrongly typed result throws here, inside the completion handler
                    // on the calling thread.
                    throw new ArgumentException("No results returned. Check WorkerOnDoWork.");
                }

                foreach (var result in results)
                {
                    result.Key.UpateFieldValue(result.Value);
                }
            }
            
            // This runs for every worker, stale ones included, so an older worker finishing can
            // set the flag to true while a newer one is still running. Each worker is unhooked and
            // disposed here.
            IsModelInRefreshingState = true; 
            var worker = (System.ComponentModel.BackgroundWorker)sender;
            worker.DoWork -= WorkerOnDoWork;
            worker.RunWorkerCompleted -= WorkerOnRunWorkerCompleted; 
            worker.Dispose();
        }

        
        
        private void WorkerOnDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var args = e.Argument as WorkerArgs;
            if (args == null)
            {
                throw new ArgumentNullException("e", "Missing required arguments");
            }
                      
            // Every model runs its function with the same parameter set. Models are keyed by
            // instance, since SummaryFieldModel does not override Equals. If any function throws,
            // the whole batch fails and the exception arrives as e.Error.
            var results = args.Models.ToDictionary(model => model, model => model.CurrentFieldConfiguration.ExecuteFieldFunction(args.ParamValues));

            e.Result = results;
        }

        /// <summary>
        /// Carries the parameters and models from RefreshAll to the background thread as one
        /// argument.
        /// </summary>
        private class WorkerArgs
        {
            public Dictionary<string, object> ParamValues { get; set; }
            public IEnumerable<SummaryFieldModel> Models { get; set; }
        }

        /// <summary>
        /// Disposes of evnet handler registration
        /// </summary>
        public void Dispose()
        {
            if (_currentFormPresenter != null && _currentFormPresenter.DataManager != null)
            {
                _currentFormPresenter.DataManager.CurrentRecordChanged -=DataManager_CurrentRecordChanged;
            }
        }

        #region Model Presenter Impementation
        public event PropertyChangedEventHandler PropertyChanged;
        protected void FirePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// Holds the current record's identity used to build query parameters; IsValid decides
        /// whether a record change triggers a refresh.
        /// </summary>
        private class AssetInfo 
        {
            internal bool IsValid { get; set; }
            internal string AssetID { get; set; }                        
            internal int UniqueID { get; set; }
            internal DateTime? Timestamp { get; set; }            
        }
        #endregion

        #endregion       
        }
}

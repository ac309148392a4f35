/*
 * Runs a list of action items one after another on a BackgroundWorker and mirrors their progress
 * into a bindable model. While an action runs, its domain model's change events become small
 * change-state records sent through ReportProgress. The ProgressChanged handler applies them to
 * Model: status and message go to the item matched by name, while style and positions go to the
 * model itself. The run stops at the first action that returns false or throws, and the outcome is
 * recorded in ProgressItemResult. Execute sets IsBusy and starts the worker. On completion,
 * Completed is set, which raises ProgressCompleted, and IsBusy is cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using Cysalix.Controls.ProgressControl.Multiple.Models;

namespace Cysalix.Controls.ProgressControl.Multiple
{
    using System.Diagnostics.CodeAnalysis;

    public class MultipleProgressBarPresenter : IMultipleProgressBarPresenter, INotifyPropertyChanged
    {
        /// <summary>
        /// The same array is used to build Model, so Model.Items follows the order in which actions
        /// run.
        /// </summary>
        private readonly IProgressActionItem[] _progressActionItems;
        private readonly BackgroundWorker _backgroundWorker;
        /// <summary>
        /// Written on the worker thread in DoWork and read through ProgressItemResult, so it holds
        /// the finished outcome once Completed is raised.
        /// </summary>
        private readonly MultipleProgressResult _progressItemResult;
        /// <summary>
        /// Set only by Execute and cleared in RunWorkerCompleted, since IsBusy has no setter.
        /// </summary>
        private bool _isBusy;

        public MultipleProgressResult ProgressItemResult
        {
            get { return _progressItemResult; }
        }

        public MultipleProgressModel Model
        {
            get;
            set;
        }

        public bool IsBusy
        {
            get { return _isBusy; }
        }

        public MultipleProgressBarPresenter(IProgressActionItem[] progressActionItems)
        {
            // Rejecting a null or empty array guarantees that every run has at least one action.
            if (progressActionItems == null || progressActionItems.Count() == 0) throw  new Exception("Invalid action items or action items are empty");
            _progressItemResult = new MultipleProgressResult();
            // Starts true so the result reads as success before any run; DoWork resets it again at
            // each start.
            _progressItemResult.Result = true;
            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.ProgressChanged +=_backgroundWorker_ProgressChanged;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
            Model = ConverToModel(progressActionItems);
            _progressActionItems = progressActionItems;

            // assign userState createor
            assignUserStateCreator();
        }

        /// <summary>
        /// Maps each domain-model property to a factory that snapshots that property's current
        /// value together with the item's name. UpdateWorker uses it to build the ReportProgress
        /// userState, so the ProgressChanged handler works only from the snapshot, never from the
        /// domain model.
        /// </summary>
        private readonly Dictionary<MultipleProgressDomainModelProperties, Func<MultipleProgressDomainModel, MultipleProgressDomainModelChangedState>> userStateCreator = 
            new Dictionary<MultipleProgressDomainModelProperties, Func<MultipleProgressDomainModel, MultipleProgressDomainModelChangedState>>();

        /// <summary>
        /// Registers one factory per property. It must run only once, because Dictionary.Add throws
        /// on a duplicate key.
        /// </summary>
        private void assignUserStateCreator()
        {

            userStateCreator.Add(MultipleProgressDomainModelProperties.Status,
                domainModel =>
                  new MultipleProgressDomainModelChangedState(MultipleProgressDomainModelProperties.Status, domainModel.Name, domainModel.Status));

            userStateCreator.Add(MultipleProgressDomainModelProperties.Message,
                domainModel =>
                  new MultipleProgressDomainModelChangedState(MultipleProgressDomainModelProperties.Message, domainModel.Name, domainModel.Message));

            userStateCreator.Add(MultipleProgressDomainModelProperties.Style,
                domainModel =>
                  new MultipleProgressDomainModelChangedState(MultipleProgressDomainModelProperties.Style, domainModel.Name, domainModel.Style));

            userStateCreator.Add(MultipleProgressDomainModelProperties.CurrentPosition,
                domainModel =>
                  new MultipleProgressDomainModelChangedState(MultipleProgressDomainModelProperties.CurrentPosition, domainModel.Name, domainModel.CurrentPosition));

            userStateCreator.Add(MultipleProgressDomainModelProperties.TotalPositions,
                domainModel =>
                  new MultipleProgressDomainModelChangedState(MultipleProgressDomainModelProperties.TotalPositions, domainModel.Name, domainModel.TotalPositions));

        }

        /// <summary>
        /// Copies each domain model's name, message and status into a ProgressItemModel. Style and
        /// positions start at None and 0 because they are shared across items and are filled in
        /// later by progress reports.
        /// </summary>
        private MultipleProgressModel ConverToModel(IProgressActionItem[] progressActionItems)
        {
            var model = new MultipleProgressModel();
            var items = new List<ProgressItemModel>();
            ProgressItemModel itemModel;
            foreach (var item in progressActionItems)
            {
                itemModel = new ProgressItemModel();
                itemModel.Name = item.DomainModel.Name;
                itemModel.Message = item.DomainModel.Message;
                itemModel.Status = item.DomainModel.Status;
                items.Add(itemModel);
            }
            // A BindingList lets bound list controls see changes raised by the
            // INotifyPropertyChanged items inside it.
            model.Items = new BindingList<ProgressItemModel>(items);
            model.Style = ProgressStyle.None;
            model.CurrentPosition = 0;
            model.TotalPositions = 0;
            return model;
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            bool processResult;
            // Resetting here keeps an earlier failure from carrying into a new run.
            _progressItemResult.Result = true;
            _progressItemResult.Message = null;

            foreach (var actionItem in _progressActionItems)
            {
                try
                {
                    // Handlers are attached only for the item currently running and detached after
                    // its Action returns, so reports come from one action at a time.
                    actionItem.DomainModel.StatusChanged += DomainModel_StatusChanged;
                    actionItem.DomainModel.MessageChanged += DomainModel_MessageChanged;
                    actionItem.DomainModel.StyleChanged += DomainModel_StyleChanged;
                    actionItem.DomainModel.TotalPositionsChanged += DomainModel_TotalPositionsChanged;
                    actionItem.DomainModel.CurrentPositionChanged += DomainModel_CurrentPositionChanged;
                    // Action runs synchronously on the worker thread, and any change events it
                    // raises call UpdateWorker on that same thread.
                    processResult = actionItem.Action();
                    actionItem.DomainModel.StatusChanged -= DomainModel_StatusChanged;
                    actionItem.DomainModel.MessageChanged -= DomainModel_MessageChanged;
                    actionItem.DomainModel.StyleChanged -= DomainModel_StyleChanged;
                    actionItem.DomainModel.TotalPositionsChanged -= DomainModel_TotalPositionsChanged;
                    actionItem.DomainModel.CurrentPositionChanged -= DomainModel_CurrentPositionChanged;
                    // A false result records the item's name (for example "Failed to process Copy"
                    // for an item named Copy) and skips all remaining items.
                    if (processResult == false)
                    {
                        _progressItemResult.Message = "Failed to process " + actionItem.DomainModel.Name;
                        _progressItemResult.Result = false;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from an action are caught here, so their text ends up in the
                    // result rather than in e.Error of RunWorkerCompleted.
                    _progressItemResult.Result = false;
                    _progressItemResult.Message = ex.Message;
                    break;
                }
            }
        }

        /// <summary>
        /// Packs a snapshot built by the factory for column into the userState. The percentage
        /// argument is always 0 because the real positions travel inside the snapshot.
        /// </summary>
        private void UpdateWorker(MultipleProgressDomainModelProperties column,object sender)
        {
            var model = sender as MultipleProgressDomainModel;
            _backgroundWorker.ReportProgress(0, userStateCreator[column](model));
        }

        void DomainModel_CurrentPositionChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateWorker(MultipleProgressDomainModelProperties.CurrentPosition, sender);
        }

        void DomainModel_TotalPositionsChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateWorker(MultipleProgressDomainModelProperties.TotalPositions, sender);
        }

        void DomainModel_StyleChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateWorker(MultipleProgressDomainModelProperties.Style, sender);
        }

        void DomainModel_MessageChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateWorker(MultipleProgressDomainModelProperties.Message, sender);
        }

        void DomainModel_StatusChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateWorker(MultipleProgressDomainModelProperties.Status, sender);
        }

        private void _backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The Value stored here was boxed by the matching factory, so each case below casts it
            // back to the type of that property.
            var changedState = e.UserState as MultipleProgressDomainModelChangedState;
            var itemName = changedState.Name;

            // Style and the two positions update shared fields on Model. Message and Status update
            // the first item whose Name matches, so an item with a duplicate name receives the
            // changes meant for any item sharing that name.
            switch (changedState.Property)
            {
                case MultipleProgressDomainModelProperties.Style:
                    Model.Style = (ProgressStyle)changedState.Value;
                    break;
                case MultipleProgressDomainModelProperties.Message:
                    var itemMessage = Model.Items.FirstOrDefault(i => i.Name == itemName);
                    itemMessage.Message = (string) changedState.Value;
                    break;
                case MultipleProgressDomainModelProperties.Status:
                    var itemModel = Model.Items.FirstOrDefault(i => i.Name == itemName);
                    itemModel.Status = (ItemStatus)changedState.Value;
                    break;
                case MultipleProgressDomainModelProperties.TotalPositions:
                    Model.TotalPositions = (int)changedState.Value;
                    break;
                case MultipleProgressDomainModelProperties.CurrentPosition:
                    Model.CurrentPosition = (int)changedState.Value;
                    break;
            }
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Completed is set before IsBusy is cleared, so ProgressCompleted subscribers still
            // see IsBusy as true.
            Completed = true;
            _isBusy = false;
            FirePropertyChanged("IsBusy");
            // Only exceptions escaping DoWork arrive here; exceptions thrown by actions were
            // already caught and stored in ProgressItemResult.
            if (e.Error != null)
                MessageBox.Show(e.Error.Message, "Error occured", MessageBoxButtons.OK,MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Raised on every set of Completed, whatever the value, and with true as the sender.
        /// </summary>
        public event PropertyChangedEventHandler ProgressCompleted;

        private bool _completed;
        public bool Completed
        {
          get {return _completed;}
          set
          {
              _completed = value;
              if (ProgressCompleted != null)
                  ProgressCompleted(true,new PropertyChangedEventArgs("Completed"));
          }
        }
        
        /// <summary>
        /// ProgressItemResult is reset when each run starts on the worker. RunWorkerAsync throws if
        /// the worker is still running.
        /// </summary>
        public void Execute()
        {
            // IsBusy is announced before the worker starts, so bound UI can react before any
            // progress arrives.
            _isBusy = true;
            FirePropertyChanged("IsBusy");
            _backgroundWorker.RunWorkerAsync();            
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected internal void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Carried as the ReportProgress userState: which property changed, the name of the item it
    /// belongs to, and the boxed value.
    /// </summary>
    internal class MultipleProgressDomainModelChangedState
    {
        public MultipleProgressDomainModelProperties Property;
        public string Name;
        public object Value;

        public MultipleProgressDomainModelChangedState(MultipleProgressDomainModelProperties property, string name, object value)
        {
            Property = property;
            Name = name;
            Value = value;
        }
    }

    /// <summary>
    /// After a failed run, Result is false and Message holds either "Failed to process" plus the
    /// item's name, or the exception text.
    /// </summary>
    public class MultipleProgressResult
    {
        public bool Result { get; set; }
        public string Message { get; set; }
    }
}

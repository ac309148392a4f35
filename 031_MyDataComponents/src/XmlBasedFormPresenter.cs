/*
 * Drives one metadata-described record form. It owns a DataManager built by the given factory and
 * a BindingService over it. It also keeps one ListViewPresenter per child list metadata, each
 * wrapping its own nested presenter. The DataManager's events are hooked in the constructor and
 * relayed as this presenter's RecordAdded, RecordSaved and RecordDeleted events, and a
 * current-record change re-points every child list at the new parent row and reruns validations.
 * Each Setup edit action, like each child list action, first passes through ConfirmSaveChanges,
 * which proceeds only when it returns false. Dispose unhooks the events and then disposes
 * everything registered with the disposal helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common;
using Cysalix.Common.ApplicationCustomization;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.ApplicationCustomization;
using MyData.Components.Component;
using MyData.Components.Combinations;
using MyData.Components.MDList;
using MyData.Components.Scaling.Data;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Components.ValuationPatterns;
using MyData.Components.Weighting;
using MyData.Metadata;

namespace MyData.Components
{
	public class XmlBasedFormPresenter : IAccessControllable, IDisposable, IPresenter, INotifyPropertyChanged
	{

		#region Logger
		/// <summary>
		/// Shared by every instance and used only to trace Dispose.
		/// </summary>
		private static readonly ILog Logger = LogManager.GetLogger(typeof(XmlBasedFormPresenter));
		#endregion

		#region Services

		private readonly IMetadata _metadata;
		protected readonly IMyDataPackageDescriptor MyDataPackageDescriptor;

		private readonly BindingService _bindingService;
		private readonly DataManager _dataManager;
		private readonly IControlBuilderService _builderService;

		protected readonly IAccessControlManager _accessControlManager;
		protected readonly IMessageService _messageService;
		protected readonly IDatabaseService DatabaseService;

		IAccessControlManager IAccessControllable.Manager
		{
			get { return _accessControlManager; }
		}
		public IMessageService MessageService { get { return _messageService; } }

	    string IAccessControllable.AccessType
	    {
            get { return _metadata.Identifier; }
	    }
		#endregion

	    /// <summary>
	    /// Unlike the other Setup methods, the form is refreshed after editing combinations
	    /// whatever the editor returns.
	    /// </summary>
	    public void SetupCombinations()
	    {
	        try {
	            if (!ConfirmSaveChanges())
	            {
	                MDCombinationManager.Manager.EditCombinations(this._metadata.DataMetadata, this.XmlBasedForm);
	                this.RefreshCurrent();
	            }
	        }
            catch (Exception ex)
            {
                throw;
            }
	    }

	    /// <summary>
	    /// The form is reloaded only when the scaling editor reports true; a declined save prompt
	    /// skips the editor entirely.
	    /// </summary>
	    public void SetupScalings()
	    {
	        try {
	            if (!ConfirmSaveChanges())
	            {
	                var result = ScalingRulesManager.Manager.EditScalings(this._metadata.DataMetadata, this.XmlBasedForm);
	                if (result)
	                {
	                    this.RefreshCurrent();
	                }
	            }
	        }
            catch (Exception ex)
            {
                throw;
            }
	    }

        /// <summary>
        /// Same gate as the other Setup methods: a Cancel at the save prompt makes
        /// ConfirmSaveChanges return true, so the editor never opens.
        /// </summary>
        public void SetupValuationPatterns()
        {
            try {
                if (!ConfirmSaveChanges())
                {
                    var result = ValuationPatternManager.Manager.EditValuationPatterns(this.XmlBasedForm);
                    if (result)
                    {
                        this.RefreshCurrent();
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

	    /// <summary>
	    /// Reloads the current record only when the weighting editor returns true, so the form
	    /// shows what the editor left in storage.
	    /// </summary>
	    public void SetupWeightings()
        {
            try {
                if (!ConfirmSaveChanges())
                {
                    var result = WeightingManager.Instance.EditWeightings(this._metadata.DataMetadata, this.XmlBasedForm);
                    if (result)
                    {
                        this.RefreshCurrent();
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

		#region Private Fields

		private readonly DisposalHelper _disposalHelper = new DisposalHelper();
		/// <summary>
		/// Keyed by each child list metadata Identifier; filled once in the constructor and emptied
		/// in Dispose.
		/// </summary>
		protected readonly Dictionary<string, ListViewPresenter> ListViewPresenters = new Dictionary<string, ListViewPresenter>();

		#endregion

		#region Constructor
		
		public XmlBasedFormPresenter(IDataManagerFactory dataManagerFactory, IMetadata metadata, IMyDataPackageDescriptor applicationDescriptor, IApplicationResourceDescriptor applicationResourceDescriptor, IControlBuilderService builderService, IAccessControlManager accessControlManager, IMessageService messageService, IDatabaseService databaseService)
        {
            if (dataManagerFactory == null)
                throw new ArgumentException("Data manager factory can not be null.", "dataManagerFactory");

            if (metadata == null)
                throw new ArgumentException("Metadata can not be null.", "metadata");

            if (applicationDescriptor == null)
                throw new ArgumentException("Application Descriptor can not be null.", "applicationDescriptor");

			// These fields must be assigned before the child-list loop below, because
			// createRecordViewPresenter reads them to build each nested presenter.
			_accessControlManager = accessControlManager;
            _messageService = messageService;
	        DatabaseService = databaseService;
            
	        MyDataPackageDescriptor = applicationDescriptor;
	        ApplicationResourceDescriptor = applicationResourceDescriptor;
	        _metadata = metadata;
	        _builderService = builderService;

            #region Setup the LIstViewPresenter to the presenter

            // A duplicate child Identifier makes Dictionary.Add throw, aborting construction. Each
            // child's BeforePerformAction runs this presenter's ConfirmSaveChanges first.
            foreach (var mdListMetadata in metadata.GetAllMDListMetaData())
            {
                var lvp = createRecordViewPresenter(mdListMetadata);

                lvp.BeforePerformAction += ConfirmSaveChanges;
                ListViewPresenters.Add(mdListMetadata.Identifier, lvp);
            }

            #endregion

            // Handlers are attached before the BindingService exists, so any record event the
            // binding raises already reaches this presenter.
            _dataManager = dataManagerFactory.CreateManager();
            hookEventDataManager();
            _bindingService = new BindingService(_dataManager);

            // The helper owns these objects; Dispose releases them through it rather than one by
            // one.
            _disposalHelper.AddDisposalItems(_dataManager, _bindingService);

            #region Add the LIstViewPresenter to the disposal helper

            foreach(var listViewPresenter in ListViewPresenters.Values)
            {
                _disposalHelper.AddDisposalItems(listViewPresenter);
            }
            #endregion
        }

        /// <summary>
        /// Builds a separate DataManagerFactory for the child metadata and a nested presenter
        /// sharing this presenter's services. That presenter's constructor repeats the process for
        /// its own child lists, so nesting follows the metadata depth.
        /// </summary>
        private ListViewPresenter createRecordViewPresenter(IMetadata mdListMetadata)
        {
            var factory = new DataManagerFactory(mdListMetadata.DataMetadata, _messageService, DatabaseService);

            var recordPresenter = new XmlBasedFormPresenter(factory, mdListMetadata,
                                                        MyDataPackageDescriptor, ApplicationResourceDescriptor, _builderService, _accessControlManager, _messageService, DatabaseService);
            var recordViewPresenter = new ListViewPresenter(factory, recordPresenter);

            return recordViewPresenter;
        }

		#endregion
		
		#region Services

		internal IControlBuilderService ControlBuilderService { get { return _builderService; } }

		public DataManager DataManager
		{
			get { return _dataManager; }
		}

		internal BindingService BindingService
		{
			get { return _bindingService; }
		}
		#endregion

		#region Properties
		public IMetadata Metadata
		{
			get { return _metadata; }
		}

		public IMyDataPackageDescriptor ApplicationDescriptor
		{
			get { return MyDataPackageDescriptor; }
		}

		public IApplicationResourceDescriptor ApplicationResourceDescriptor { get; private set; }

		/// <summary>
		/// Null when no form is attached; throws InvalidCastException if the attached form is not
		/// an XmlBasedForm.
		/// </summary>
		private XmlBasedForm XmlBasedForm
		{
			get { return (XmlBasedForm)((IPresenter)this).Form; }
		}
		#endregion

		#region IPresenter Implementation

		Form IPresenter.Form { get; set; }

		public virtual void Dispose()
		{
			var hashCode = GetHashCode();
			Logger.DebugFormat("Disposing presenter with hashcode {0}", hashCode);

			unhookEventDataManager();

			// Clearing the dictionary does not stop disposal: the helper still holds the child
			// presenters added in the constructor.
			ListViewPresenters.Clear();

			
			_disposalHelper.Dispose();

			Logger.DebugFormat("Disposed presenter with hashcode {0}", hashCode);
		}

		public virtual void ShowRecord(int uniqueId)
		{
			// Skips SetCurrentTo when the id is already current; RefreshCurrent relies on calling
			// SetCurrentTo directly to force a reload.
			if (_dataManager.CurrentRecordUniqueId == uniqueId) return;

			_dataManager.SetCurrentTo(uniqueId);
		}

		/// <summary>
		/// Virtual so a subclass can add work when the current record changes; the base only
		/// refreshes child lists.
		/// </summary>
		protected virtual void updateRelationships()
		{
		    updateMDList();
		}

	    private void updateMDList()
	    {
	        foreach (var lvp in ListViewPresenters.Values)
	        {
                // Passes this table name and the current id so each child list can relate its rows
                // to the new parent.
                lvp.UpdateRelationship(Metadata.DataMetadata.TableName, DataManager.CurrentRecordUniqueId);
	        }
	    }

	    private void dataManager_CurrentRecordChanged(object sender, SimplePropertyChangedEventArgs<DataRowView> e)
		{
            // Child lists are updated even when the current record is null; validations run only
            // when a row exists.
            updateRelationships();
			if (_dataManager.CurrentRecord != null)
			{
				_metadata.DataMetadata.ApplyAllValidations(_dataManager.CurrentRecord.Row);
			}
		}


		private void hookEventDataManager()
		{
			_dataManager.RecordAdded += dataManager_RecordAdded;
			_dataManager.RecordSaved += dataManager_RecordSaved;
			_dataManager.RecordDeleted += dataManager_RecordDeleted;
			_dataManager.CurrentRecordChanged += dataManager_CurrentRecordChanged;
		}

		private void unhookEventDataManager()
		{
			_dataManager.RecordAdded -= dataManager_RecordAdded;
			_dataManager.RecordSaved -= dataManager_RecordSaved;
			_dataManager.RecordDeleted -= dataManager_RecordDeleted;
			_dataManager.CurrentRecordChanged -= dataManager_CurrentRecordChanged;
		}

		#region RecordSaved event
		public delegate void RecordSavedEventHandler(IDictionary<string, DataSetHelper.Diff> diffs);
		public event RecordSavedEventHandler RecordSaved;

		/// <summary>
		/// Raises RecordSaved directly, so an override of fireRecordSaved is not called for saves
		/// reported by the DataManager.
		/// </summary>
		private void dataManager_RecordSaved(IDictionary<string, DataSetHelper.Diff> diffs)
		{
			if (RecordSaved != null)
			{
				RecordSaved(diffs);
			}
		}

		protected virtual void fireRecordSaved(IDictionary<string, DataSetHelper.Diff> diffs)
		{
			if (RecordSaved != null)
			{
				RecordSaved(diffs);
			}
		}
		#endregion

		#region RecordAdded event
		public delegate void RecordEventHandler(int uniqueId);
		public event RecordEventHandler RecordAdded;
		private void dataManager_RecordAdded(int uniqueId)
		{
			fireRecordAdded(uniqueId);
		}
		protected virtual void fireRecordAdded(int uniqueId)
		{
			if (RecordAdded != null)
				RecordAdded(uniqueId);
		}
		#endregion

		#region RecordDeleted event
		public event RecordEventHandler RecordDeleted;
		private void dataManager_RecordDeleted(int uniqueId)
		{
			fireRecordDeleted(uniqueId);
		}
		protected virtual void fireRecordDeleted(int uniqueId)
		{
			if (RecordDeleted != null)
				RecordDeleted(uniqueId);
		}
		#endregion
		#endregion

		/// <summary>
		/// EndEdit pushes pending control edits into the row before saving. The method always
		/// returns true, so the Yes branch of ConfirmSaveChanges lets the caller proceed.
		/// </summary>
		internal virtual bool SaveChanges()
		{
			BindingService.BindingSource.EndEdit();
			DataManager.SaveCurrent(true);
			return true;
		}

		internal virtual void AddNew(DataRow sourceRow = null)
		{
			DataManager.AddNewAndSetToCurrent(sourceRow);
		}

		internal virtual void Delete()
		{
			DataManager.DeleteCurrent();
		}

		/// <summary>
		/// Returns null for an unknown identity instead of throwing.
		/// </summary>
		internal ListViewPresenter GetListViewPresenter(string presenterIdentity)
		{
		    if (ListViewPresenters.ContainsKey(presenterIdentity))
		        return ListViewPresenters[presenterIdentity];
		    return null;
		}

		/// <summary>
		/// Requires a current record, since CurrentRecord.Row is dereferenced. The result is true
		/// exactly when the row has no errors after ApplyAllValidations; the error window opens
		/// only when showErrorForm is set.
		/// </summary>
		internal bool Validate(bool showErrorForm)
		{
			BindingService.BindingSource.EndEdit();

			_metadata.DataMetadata.ApplyAllValidations(this.DataManager.CurrentRecord.Row);

			var result = !DataManager.CurrentRecord.Row.HasErrors;
			if (!result&&showErrorForm) {
				XmlBasedForm.UpdateErrors();
				XmlBasedForm.ShowErrorWindow();
			}
			return result;
		}

		/// <summary>
		/// Counts only modified columns that map to a persistent field item. Example: if only a
		/// column with no field item or a non-persistent field changed, the query is empty and the
		/// result is false, so no prompt appears.
		/// </summary>
		public bool HasPersistentFieldChanges()
		{
			if (DataManager.CurrentRecord == null) return false;

			BindingService.BindingSource.EndEdit();

			var modifications = DataSetHelper.GetModifications(DataManager.CurrentRecord.Row);
			var modifiedPersistenceFields =
				from d in modifications select new { d, field = Metadata.DataMetadata.GetFieldItem(d.Key.ColumnName) }
				into a where a.field != null && a.field.IsPersistent select a.d;

			return modifiedPersistenceFields.Any();
		}

		/// <summary>
		/// Returns true when the caller should abort (Cancel or any other non-Yes, non-No answer)
		/// and false when it may continue: nothing to save, saved, or changes discarded.
		/// </summary>
		public bool ConfirmSaveChanges()
		{
			if (!HasPersistentFieldChanges())
				return false;

			var answer = MessageService.ShowMessage("Do you want to save the changes you made to current record?",
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

			switch (answer)
			{
				case DialogResult.Yes:
					{
						if (!SaveChanges())
							return true;

						return false;
					}
				case DialogResult.No:
					{
						//reject the changes we've made, so that we don't show confirmation box when the user move to the next record.
						DataManager.CurrentRecord.Row.RejectChanges();
					    return false;
					}
				default:
					{
						return true;
					}
			}
		}

		/// <summary>
		/// Reselects the same id to reload the record, which also raises the current-record path
		/// through SetCurrentTo.
		/// </summary>
		public virtual void RefreshCurrent()
		{
			if (DataManager.CurrentRecord == null)
				return;
			DataManager.SetCurrentTo(DataManager.CurrentRecordUniqueId);
		}

		/// <summary>
		/// Does nothing without a current record; otherwise changes the value through the
		/// repository and reloads the current record so the form reflects it.
		/// </summary>
		internal void ChangeFieldValue<T>(string fieldName, T oldValue, T newValue)
		{
			if (DataManager.CurrentRecord == null)
				return;
			DataManager.Repository.ChangeFieldValue(fieldName, oldValue, newValue);
			DataManager.SetCurrentTo(DataManager.CurrentRecordUniqueId);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void FirePropertyChanged(string propertyName)
		{
			// The handler is copied first so an unsubscribe between the null check and the call
			// cannot leave a null delegate.
			var handler = PropertyChanged;
			if(handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        /// <summary>
        /// Empty in this class; a subclass supplies the behaviour.
        /// </summary>
        public virtual void UpdateGlobalComboBoxValue(string collectionName, string oldValue, string newValue)
        {

        }
	}
}

/*
 * Runs the record form for one asset category. It edits, saves, archives, deletes, disposes,
 * revives, splits, merges, impairs and treats the current asset held by an AssetDataManager, and
 * keeps the category list, attachments, associations, contacts, injection controls and GIS view in
 * step with it. The data manager's CurrentRecordChanged and RecordSaved events feed back into this
 * presenter to recompute read-only state, archive timestamps and automatic archives, and to notify
 * plugins. Most user actions call ConfirmSaveChanges first and stop when it returns true, then
 * open a dialog, often an audit popup, before changing data. Category configuration flags gate
 * update, delete/dispose and data exchange.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;
using Cysalix.Common.ApplicationCustomization;
using Cysalix.Common.Util;
using Cysalix.Controls.AuditControl;
using Cysalix.Controls.ProgressControl;
using Cysalix.Controls.Utilities;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using Cysalix.Data.Database.DataManager;
using log4net;
using MyData.Components.ApplicationCustomization;
using MyData.Components.AssetAdd;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetDisposal.View;
using MyData.Components.AssetImpair.View;
using MyData.Components.AssetMerge;
using MyData.Components.AssetMerge.DataContext;
using MyData.Components.AssetMerge.Wizard;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssetRegister.DataExchange.Wizard;
using MyData.Components.AssetSplit;
using MyData.Components.AssetSplit.Interface;
using MyData.Components.AssetSplit.Presenters;
using MyData.Components.AuditControl;
using MyData.Components.CapitalWork;
using MyData.Components.CategoryConfig;
using MyData.Components.ComboBox;
using MyData.Components.MDComboBoxNS.Data;
using MyData.Components.MDList;
using MyData.Components.Reporting;
using MyData.Components.ReviveAsset;
using MyData.Components.Search;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Components.Template;
using MyData.Components.Treatment;
using MyData.Components.TreatmentBulkProcess;
using MyData.Components.TreatmentList;
using MyData.Components.GIS;
using MyData.Components.AssociatedAssets;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Contact;
using MyData.Components.ValuationPath;
using MyData.Controls.InjectionControls;
using MyData.Data;
using MyData.GIS;
using MyData.Metadata;
using MyData.Resource;
using MyData.SupportedPlugin;
using MyData.Util;
using DataRow = System.Data.DataRow;
using MyData.Components.AssetImpair.Service;
using Cysalix.Controls;
using MyData.Components.ValuationPatterns.Data.Age;
using ComboBox = System.Windows.Forms.ComboBox;
using System.Data.Common;
using MyData.Components.ValuationPeriod;
using Diff = Cysalix.Common.Util.DataSetHelper.Diff;
using ValidationResults = Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults;

namespace MyData.Components.AssetRegister
{
    public class AssetRecordViewPresenter : XmlBasedFormPresenter, IHeaderViewPresenter, IArchiveControlPresenter, MyData.Controls.INavigationTab
    {
        /// <summary>
        /// View set through the explicit IHeaderViewPresenter.View property; this class only stores
        /// and returns it.
        /// </summary>
        private IHeaderView _view;

        /// <summary>
        /// Immutable payload handed to a BackgroundWorker by runCRUDInBackground, so the CRUD
        /// plugin handlers read the category identifier and unique id from the worker argument
        /// rather than from the data manager, whose current record may have moved on by the time
        /// the worker runs.
        /// </summary>
        private abstract class CRUDArgsBase
        {
            private readonly string categoryName;
            private readonly int internalId;

            protected CRUDArgsBase(string categoryName, int internalId)
            {
                this.categoryName = categoryName;
                this.internalId = internalId;
            }

            public string CategoryName
            {
                get { return categoryName; }
            }

            public int InternalId
            {
                get { return internalId; }
            }
        }

        /// <summary>
        /// Carries only the base fields; crudAdd casts the worker argument back to this type.
        /// </summary>
        private class CRUDAddArgs : CRUDArgsBase
        {
            public CRUDAddArgs(string categoryName, int internalId)
                : base(categoryName, internalId)
            {
            }
        }

        /// <summary>
        /// Holds the already filtered, lazily evaluated diff sequence built in invokeCRUDUpdate; it
        /// is only enumerated when crudUpdate runs on the worker thread.
        /// </summary>
        private class CRUDUpdateArgs : CRUDArgsBase
        {
            private readonly IEnumerable<KeyValuePair<string, Diff>> diffs;

            public CRUDUpdateArgs(string categoryName, int internalId, IEnumerable<KeyValuePair<string, Diff>> diffs)
                : base(categoryName, internalId)
            {
                this.diffs = diffs;
            }

            public IEnumerable<KeyValuePair<string, Diff>> Diffs
            {
                get { return diffs; }
            }
        }

        /// <summary>
        /// Snapshot of the disposal details taken from the DisposedAsset after a successful
        /// dispose, passed unchanged to every plugin's Dispose call.
        /// </summary>
        private class CRUDDisposeArgs : CRUDArgsBase
        {
            private readonly string buyer;
            private readonly string comments;
            private readonly DateTime disposalDate;
            private readonly double sellValue;
            private readonly string username;

            public string AssetId { get; set; }

            public CRUDDisposeArgs(string categoryName, int internalId, string assetId, string username, DateTime disposalDate, string comments, string buyer, double sellValue)
                : base(categoryName, internalId)
            {
                this.username = username;
                this.disposalDate = disposalDate;
                this.comments = comments;
                this.buyer = buyer;
                this.sellValue = sellValue;
                AssetId = assetId;
            }

            public string Username
            {
                get { return username; }
            }

            public DateTime DisposalDate
            {
                get { return disposalDate; }
            }

            public string Comments
            {
                get { return comments; }
            }

            public string Buyer
            {
                get { return buyer; }
            }

            public double SellValue
            {
                get { return sellValue; }
            }
        }

        /// <summary>
        /// The asset id is captured before deletion because the deleted record is no longer current
        /// when the plugins run.
        /// </summary>
        private class CRUDDeleteArgs : CRUDArgsBase
        {
            public CRUDDeleteArgs(string categoryName, int internalId, string assetId)
                : base(categoryName, internalId)
            {
                AssetId = assetId;
            }

            public string AssetId { get; set; }
        }

        /// <summary>
        /// Values read from AssetDeleteConfirmDialog.result in ConfirmDelete; Cancel matches
        /// neither branch there, so nothing happens.
        /// </summary>
        public enum DeleteDialogResult
        {
            Delete,
            Dispose,
            Cancel
        }

        /// <summary>
        /// Signature of ImportCompleted, raised with no arguments after the import wizard closes.
        /// </summary>
        public delegate void ImportCompletedHandler();

        /// <summary>
        /// Menu visibility follows the category configuration flag, re-read on every get;
        /// RefreshUISettings raises change notifications for these three properties.
        /// </summary>
        public bool ShowImportMenuItem
        {
            get { return CanPluginsAllowDataExchangeImport(); }
        }

        public bool ShowExportMenuItem
        {
            get { return CanPluginsAllowDataExchangeExport(); }
        }

        /// <summary>
        /// The separator is shown when at least one of the import or export items is shown, so it
        /// never stands alone with both hidden.
        /// </summary>
        public bool ShowDataExchangeSplitterMenuItem
        {
            get { return ShowImportMenuItem || ShowExportMenuItem; }
        }

        /// <summary>
        /// AllowNew, AllowEdit and AllowDelete all return true, so this is always true.
        /// </summary>
        public bool AllowEditComboBoxCollections
        {
            get { return AllowNew || AllowDelete || AllowEdit; }
        }

        public bool AllowNew
        {
            get { return true; }
        }

        public bool AllowEdit
        {
            get { return true; }
        }

        public bool AllowDelete
        {
            get { return true; }
        }

        /// <summary>
        /// Revives a disposed asset after a split/merge check, a Yes/No confirmation and an audit
        /// dialog; returns true only when ReviveAssetService reports success.
        /// </summary>
        public bool ReviveAsset()
        {
            var result = false;
            // Unique id and asset id are read from the current row before any dialog, so the same
            // record can be reselected by unique id after revival.
            var assetUniqueID = DataSetHelper.GetPropertyValue<int>(dataManager.CurrentRecord.Row, "uniqueID");
            var assetID = DataSetHelper.GetPropertyValue<string>(dataManager.CurrentRecord.Row, "assetID");

            // Assets disposed through split or merge are refused outright; this property queries
            // the association data each time it is read.
            if (IsRecordDisposedDueToSplitMerge)
            {
                MyData.Components.Services.AmbientContexts.MessageService.ShowMessage(AssetRecordView,
                                    string.Format("Revive Asset:[{0}]", assetID),
                                    string.Format("This Asset cannot be revived because it is disposed due to Split or Merge."),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            // The format has one argument used ({0} is the newline); assetID is passed but not
            // referenced by the message text.
            DialogResult result1 = MyData.Components.Services.AmbientContexts.MessageService.ShowMessage(AssetRecordView,
                                                    string.Format("Revive Asset:[{0}]", assetID),
                                                    string.Format("This Asset is Disposed.{0}{0}" +
                                                                    "Are you sure you want to revive selected Asset's Life cycle.{0}{0}" +
                                                                    "Click [YES] to confirm or [NO] otherwise",Environment.NewLine, assetID),
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result1 == DialogResult.Yes)
            {
                ICysalixAuditPopupViewPresenter auditPopupViewPresenter =
                    new CysalixAuditPopupViewPresenter(_metadata, dataManager.CurrentRecord.Row, _accessControlManager);
                // The audit view model filled in by the user is handed to ReviveAssetService
                // below, so revival only proceeds when the audit dialog returns OK.
                DialogResult auditDialogResult = auditPopupViewPresenter.LoadAuditDialog(AssetRecordView, OperationType.ReviveAsset);
                if (auditDialogResult == DialogResult.OK)
                {
                    IReviveAssetService reviveAssetService = new ReviveAssetService(_metadata,
                                                                                    auditPopupViewPresenter.
                                                                                        ControlPresenter.AuditViewModel,
                                                                                    DatabaseService);
                    result = reviveAssetService.ReviveAsset();
                    // On success the record is reloaded by its captured unique id so the form
                    // shows the revived state, and the category list is refreshed to match.
                    if (result)
                    {
                        DataManager.SetCurrentTo(assetUniqueID);
                        _listPresenter.Refresh();
                    }
                }
            }
            return result;
        }

        #region IHeaderViewPresenter

        /// <summary>
        /// Explicit interface members map the header view's needs onto the public members of this
        /// presenter.
        /// </summary>
        IHeaderView IHeaderViewPresenter.View
        {
            get { return _view; }
            set { _view = value; }
        }

        /// <summary>
        /// Routes through the public ReadOnly property, so setting it from the header also
        /// reapplies tab permissions and raises ReadOnlyChanged.
        /// </summary>
        bool IHeaderViewPresenter.ReadOnly
        {
            get { return ReadOnly; }
            set { ReadOnly = value; }
        }

        bool IHeaderViewPresenter.CanEdit
        {
            get { return CanEdit; }
        }

        Bitmap IHeaderViewPresenter.GetLogo()
        {
            return ApplicationResourceDescriptor.ApplicationLogo;
        }

        BindingSource IHeaderViewPresenter.BindingSource
        {
            get { return BindingService.BindingSource; }
        }

        #endregion

        #region IArchiveControlPresenter

        bool IArchiveControlPresenter.ReadOnlyArchive
        {
            get { return ReadOnlyArchive; }
            set { ReadOnlyArchive = value; }
        }

        bool IArchiveControlPresenter.IsViewingArchive
        {
            get { return dataManager.IsCurrentRecordAnArchive; }
        }

        BindingList<DateTime> IArchiveControlPresenter.ArchiveTimestamps
        {
            get { return archiveTimestamps; }
        }

        /// <summary>
        /// Maps the current record to an entry of ArchiveTimestamps: an archived record yields its
        /// own _Timestamp column, a disposed live record yields the Disposed sentinel, any other
        /// yields the Current sentinel.
        /// </summary>
        DateTime IArchiveControlPresenter.CurrentArchiveTimestamp
        {
            get
            {
                if (((IArchiveControlPresenter)this).IsViewingArchive)
                {
                    return (DateTime)dataManager.CurrentRecord["_Timestamp"];
                }
                if (IsRecordDisposed)
                {
                    return ArchiveControlViewModel.Disposed;
                }
                return ArchiveControlViewModel.Current;
            }
            set
            {
                // Picking either sentinel entry (Current or Disposed) reloads the live record
                // rather than an archive.
                if (value == ArchiveControlViewModel.Current || value == ArchiveControlViewModel.Disposed)
                {
                    ((IArchiveControlPresenter)this).LoadCurrent();
                    return;
                }
                // A timestamp equal to the one already shown is ignored, so re-selecting the same
                // archive does not reload it or prompt to save.
                if (((IArchiveControlPresenter)this).CurrentArchiveTimestamp != value)
                {
                    ((IArchiveControlPresenter)this).LoadArchive(value);
                }
            }
        }

        /// <summary>
        /// Rebuilds the archive selector list: the Current or Disposed sentinel first, then a
        /// Separator, then every archive timestamp of the current record; with no current record
        /// the list stays empty.
        /// </summary>
        void IArchiveControlPresenter.RefreshTimestamps(bool isAssetDisposed)
        {
            // Change events are suspended during the rebuild so bound controls see one reset
            // instead of one notification per item.
            archiveTimestamps.RaiseListChangedEvents = false;
            archiveTimestamps.Clear();
            if (dataManager.CurrentRecord != null)
            {
                archiveTimestamps.Add(isAssetDisposed ? ArchiveControlViewModel.Disposed : ArchiveControlViewModel.Current);
                archiveTimestamps.Add(ArchiveControlViewModel.Separator);
                var retrieveTimestamp = dataManager.GetCurrentArchives();
                foreach (var timestamp in retrieveTimestamp)
                {
                    archiveTimestamps.Add(timestamp);
                }
            }
            archiveTimestamps.RaiseListChangedEvents = true;
            // ResetBindings sends the single list-reset notification once events are re-enabled.
            archiveTimestamps.ResetBindings();
        }

        /// <summary>
        /// Shows the success message only when ConfirmSaveBeforeArchive actually archived.
        /// </summary>
        void IArchiveControlPresenter.CreateArchive()
        {
            if (ConfirmSaveBeforeArchive())
            {
                MessageService.ShowMessage("Archive successfully created.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// A true result from ConfirmSaveChanges stops the load, leaving the current record shown.
        /// </summary>
        void IArchiveControlPresenter.LoadArchive(DateTime timestamp)
        {
            if (ConfirmSaveChanges()) 
                return;
            dataManager.SetCurrentToArchive(dataManager.CurrentRecordUniqueId, timestamp);
        }

        /// <summary>
        /// Reloads the live row by unique id without first asking about unsaved changes.
        /// </summary>
        void IArchiveControlPresenter.LoadCurrent()
        {
            dataManager.SetCurrentTo(dataManager.CurrentRecordUniqueId);
        }

        /// <summary>
        /// The event is forwarded straight to the data manager, so subscribers are attached to the
        /// data manager itself.
        /// </summary>
        event EventHandler<SimplePropertyChangedEventArgs<DataRowView>> IArchiveControlPresenter.CurrentRecordChanged
        {
            add { dataManager.CurrentRecordChanged += value; }
            remove { dataManager.CurrentRecordChanged -= value; }
        }

        #endregion

        /// <summary>
        /// Backing list for the archive selector; filled only by RefreshTimestamps.
        /// </summary>
        private readonly BindingList<DateTime> archiveTimestamps = new BindingList<DateTime>();
        /// <summary>
        /// Injection presenters keyed by ParentContainerIdentifier, filled once in the constructor;
        /// GetPrivateInjectionControlPresenter looks them up by that key.
        /// </summary>
        private readonly Dictionary<string, IPrivateInjectionControlPresenter> _privateInjectionControlPresenters = new Dictionary<string, IPrivateInjectionControlPresenter>();

        /// <summary>
        /// The form is created elsewhere and reached through IPresenter.Form; the cast fails if
        /// that form is not an AssetRecordView.
        /// </summary>
        private AssetRecordView AssetRecordView
        {
            get { return (AssetRecordView)((IPresenter)this).Form; }
        }

        private readonly AssetCategoryListPresenter _listPresenter;
        /// <summary>
        /// One static logger shared by all instances, used for GIS, opening balance, split, merge
        /// and plugin messages.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof (AssetRecordViewPresenter));
        private readonly IAssetCategoryMetadata _metadata;
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly PluginManager _pluginManager;

        private readonly ICreateNewPluginManager _createNewPluginManager;
        private readonly ICategoryConfigurationManager _categoryConfigurationManager;
        private readonly AssociatedAssetsControlPresenter _associatedAssetsPresenter;
        private readonly AssetContactsPresenter _assetContactsPresenter;
        
        private readonly IAssetSearchService _assetSearchService;
        private readonly IImpairmentService _impairmentService;
        private readonly IValuationPathService _valuationPathService;
        private readonly Attachments.PhotoController _photoController;
        private readonly Attachments.AttachmentController _documentController;
        /// <summary>
        /// Built in the constructor from the application descriptor and the create-new plugin
        /// manager; SupportSplit and SupportMerge ask it per category identifier.
        /// </summary>
        private SplitMergeSupportHelper _splitMergeSupportHelper;

        public IAssetCategoryMetadata CategoryMetadata
        {
            get { return _metadata; }
        }

        /// <summary>
        /// The base presenter receives an AssetDataManagerFactory, so DataManager is an
        /// AssetDataManager and the private dataManager cast below holds. Optional collaborators
        /// are created only when their package feature is on and stay null otherwise, which is why
        /// their later uses are null-checked.
        /// </summary>
        public AssetRecordViewPresenter(AssetCategoryListPresenter listPresenter, IGisProductLocator productLocator,
            IAssetRegisterGisFacade assetRegisterGisFacade,
            IAssetCategoryMetadata metadata, IAssetRegisterService assetRegisterService, IAssetNavigationService assetNavigationService,
            IControlBuilderService builderService, IMyDataPackageDescriptor myDataPackageDescriptor,
            IApplicationResourceDescriptor applicationResourceDescriptor, IAssetSearchService assetSearchService,
            IAccessControlManager accessControlManager, IMessageService messageService, PluginManager pluginManager,
            IDatabaseService databaseService, ICreateNewPluginManager createNewPluginManager, ICategoryConfigurationManager categoryConfigurationManager,
            IXmlResourceService xmlResourceService, IAssetDeleteValidationService assetDeleteValidationService,
            IImpairmentService impairmentService, IValuationPathService valuationPathService)
            : base(new AssetDataManagerFactory(metadata, messageService, databaseService, assetDeleteValidationService),
                   metadata, myDataPackageDescriptor, applicationResourceDescriptor, 
                   builderService, accessControlManager, messageService, databaseService)
        {
            _listPresenter = listPresenter;
            _metadata = metadata;
            _assetRegisterService = assetRegisterService;
            _pluginManager = pluginManager;
            _createNewPluginManager = createNewPluginManager;
            _categoryConfigurationManager = categoryConfigurationManager;
            _assetSearchService = assetSearchService;
            _impairmentService = impairmentService;
            _valuationPathService = valuationPathService;
            _assetRegisterGisFacade = assetRegisterGisFacade;
            // The presenter subscribes to the GIS locator's integration event here and
            // unsubscribes in Dispose.
            productLocator.IntegrationFiredEvent += productLocator_IntegrationFiredEvent;
            _gisProductLocator = productLocator;
            // Dictionary.Add throws if two injection presenters share a ParentContainerIdentifier.
            foreach (var presenter in metadata.GetPrivateInjectionControlPresenter())
            {
                _privateInjectionControlPresenters.Add(presenter.ParentContainerIdentifier, presenter);
            }

            if (myDataPackageDescriptor.IsAssociatedAssetOn)
            {
                _associatedAssetsPresenter =
                    new AssociatedAssetsControlPresenter(assetRegisterService, assetNavigationService, messageService, DatabaseService);
            }

            if (myDataPackageDescriptor.IsAssetContactOn)
            {
                _assetContactsPresenter =
                    new AssetContactsPresenter(databaseService, xmlResourceService);
            }

            if (myDataPackageDescriptor.IsDocumentsOn)
            {
                _documentController = CreateDocumentController();
                // A save from the document or photo control goes through ConfirmSaveChanges, so
                // pending asset edits are offered for saving first.
                _documentController.Saved += ConfirmSaveChanges;
            }

            if (myDataPackageDescriptor.IsPhotosOn)
            {
                _photoController = CreatePhotoController();
                _photoController.Saved += ConfirmSaveChanges;
                _photoController.SaveKeyPhoto += SaveKeyPhoto;
            }
            // The GIS controller is created unconditionally, unlike the other optional presenters.
            _gisPresenterModel = new GisController(productLocator, assetRegisterGisFacade, assetRegisterService, assetNavigationService, assetSearchService);
            // These two subscriptions drive read-only state, archive timestamps, opening-balance
            // checks, auto-archiving and CRUD update notifications.
            dataManager.CurrentRecordChanged += dataManager_CurrentRecordChanged;
            dataManager.RecordSaved += dataManager_RecordSaved;
            // Static locator: each new presenter overwrites it, so it holds the metadata of the
            // most recently constructed presenter.
            MyDataAssetCategoryMetadataLocator.Instance = metadata;

            _splitMergeSupportHelper = new SplitMergeSupportHelper(ApplicationDescriptor, _createNewPluginManager);
        }

        #region Disposal
        /// <summary>
        /// Detaches every handler the constructor attached, so the data manager, attachment
        /// controllers and GIS locator stop calling into this presenter, then clears the GIS
        /// references before the base class cleans up.
        /// </summary>
        public override void Dispose()
        {
            dataManager.CurrentRecordChanged -= dataManager_CurrentRecordChanged;
            dataManager.RecordSaved -= dataManager_RecordSaved;

            if (_photoController != null)
            {
                _photoController.Saved -= ConfirmSaveChanges;
                _photoController.SaveKeyPhoto -= SaveKeyPhoto;
            }
            if (_documentController != null)
            {
                _documentController.Saved -= ConfirmSaveChanges;
            }

            if (_gisProductLocator != null)
            {
                _gisProductLocator.IntegrationFiredEvent -= productLocator_IntegrationFiredEvent;
            }

            _gisProductLocator = null;
            _gisPresenterModel = null;

            base.Dispose();
        }
        #endregion

        public AssociatedAssetsControlPresenter AssociatedAssetsPresenter
        {
            get { return _associatedAssetsPresenter; }
        }

        public AssetContactsPresenter AssetContactsPresenter
        {
            get { return _assetContactsPresenter;}
        }

        public GisController GisController
        {
            get { return _gisPresenterModel; }
        }

        /// <summary>
        /// Each controller gets its own DataTableManager over a fresh typed table.
        /// </summary>
        private Attachments.PhotoController CreatePhotoController()
        {
            var control = new Attachments.PhotoControlAction();
            var photoDataTable = new Attachments.Data.AttachmentsDataSet.PhotosDataTable();
            var dataManagerPhoto = new DataTableManager(photoDataTable, MDDataTableHelper.DefaultCreator.Instance, DatabaseService);
            return new Attachments.PhotoController(control, dataManagerPhoto);
        }

        /// <summary>
        /// Same construction as the photo controller but over the documents table.
        /// </summary>
        private Attachments.AttachmentController CreateDocumentController()
        {
            var control = new Attachments.DocumentControlAction();
            var photoDataTable = new Attachments.Data.AttachmentsDataSet.DocumentsDataTable();
            var dataManager = new DataTableManager(photoDataTable, MDDataTableHelper.DefaultCreator.Instance, DatabaseService);
            return new Attachments.AttachmentController(control, dataManager);
        }

        public Attachments.PhotoController PhotoController
        {
            get { return _photoController; }
        }

        public Attachments.AttachmentController DocumentController
        {
            get { return _documentController; }
        }

        /// <summary>
        /// True when the metadata supplied at least one private injection presenter.
        /// </summary>
        public bool ContainsInjectionControl
        {
            get { return _privateInjectionControlPresenters.Count > 0; }
        }

        private bool _readOnly;

        /// <summary>
        /// Setting ReadOnly reapplies add/edit/delete permissions on every list view tab and pushes
        /// the value to the attachment controllers, then raises ReadOnlyChanged with the old and
        /// new values.
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                // Skips work only when the value is unchanged and no real record is loaded (unique
                // id zero or below). With a loaded record the permissions are reapplied even if
                // the value did not change. Example: _readOnly true, value true, unique id 0
                // returns here; the same values with unique id 42 go on and raise
                // ReadOnlyChanged(true, true).
                if (_readOnly == value && dataManager.CurrentRecordUniqueId <= 0)
                {
                    return;
                }

                foreach (var listViewPresenter in ListViewPresenters)
                {
                    // The Assessments tab takes the maintenance permission set and every other tab
                    // takes the management set; both sets return false for disposed or archived
                    // records.
                    if (listViewPresenter.Key == "Assessments")
                    {
                        listViewPresenter.Value.CanAdd = CanAddMaintanceTab;
                        listViewPresenter.Value.CanEdit = CanEditMaintanceTab;
                        listViewPresenter.Value.CanDelete = CanDeleteMaintanceTab;
                        continue;
                    }

                    listViewPresenter.Value.CanAdd = CanAddManagementTab;
                    listViewPresenter.Value.CanEdit = CanEditManagementTab;
                    listViewPresenter.Value.CanDelete = CanDeleteManagementTab;
                }

                if (_documentController != null)
                    _documentController.ReadOnly = value;
                if (_photoController != null)
                    _photoController.ReadOnly = value;

                // The field is assigned only after the tabs and controllers are updated, so
                // handlers of ReadOnlyChanged see the new value in ReadOnly.
                var oldValue = _readOnly;
                _readOnly = value;
                OnReadOnlyChanged(oldValue);
            }
        }

        public event EventHandler<SimplePropertyChangedEventArgs<bool>> ReadOnlyChanged;

        protected void OnReadOnlyChanged(bool oldValue)
        {
            if (ReadOnlyChanged != null)
            {
                ReadOnlyChanged(this, new SimplePropertyChangedEventArgs<bool>("ReadOnly", oldValue, ReadOnly));
            }
        }

        private bool _readOnlyArchive;

        /// <summary>
        /// Unlike ReadOnly, this setter raises ReadOnlyArchiveChanged on every assignment, even
        /// when the value is unchanged.
        /// </summary>
        public bool ReadOnlyArchive
        {
            get { return _readOnlyArchive; }
            set
            {
                var oldValue = _readOnlyArchive;
                _readOnlyArchive = value;
                OnReadOnlyArchiveChanged(oldValue);
            }
        }

        public event EventHandler<SimplePropertyChangedEventArgs<bool>> ReadOnlyArchiveChanged;

        protected void OnReadOnlyArchiveChanged(bool oldValue)
        {
            if (ReadOnlyArchiveChanged != null)
            {
                ReadOnlyArchiveChanged(this, new SimplePropertyChangedEventArgs<bool>("ReadOnlyArchive", oldValue, ReadOnlyArchive));
            }
        }

        /// <summary>
        /// Read-only by nature of the data, independent of the ReadOnly flag: disposed or archived
        /// rows.
        /// </summary>
        public bool IsRecordReadOnly
        {
            get { return dataManager.IsCurrentRecordDisposed || dataManager.IsCurrentRecordAnArchive; }
        }

        public bool IsRecordDisposed
        {
            get { return dataManager.IsCurrentRecordDisposed; }
        } 

        /// <summary>
        /// Builds a new association manager and reloads associations from the database on every
        /// read, so repeated reads cost a query each.
        /// </summary>
        public bool IsRecordDisposedDueToSplitMerge
        {
            get
            {
                SplitMergeAssociationManager split = new SplitMergeAssociationManager(DatabaseService);
                split.LoadAndRefreshAssetAssociationsForAsset(_metadata.Identifier, this.dataManager.CurrentRecordUniqueId);
                return split.IsDisposedDueToSplitMerge(_metadata.Identifier, this.dataManager.CurrentRecordUniqueId);
            }
        }

        /// <summary>
        /// Asks the create-new plugin manager for this category identifier; the value is not
        /// cached.
        /// </summary>
        protected internal bool IsAssetIDReadonly
        {
            get { return _createNewPluginManager.IsAssetIDReadonly(_metadata.Identifier); }
        }

        /// <summary>
        /// Each CanPluginsAllow method fetches the category configuration afresh and returns one of
        /// its flags.
        /// </summary>
        public bool CanPluginsAllowAddNew()
        {
            return _categoryConfigurationManager.GetCategoryConfiguration(_metadata.Identifier).AllowCreate;
        }

        public bool CanPluginsAllowDataExchangeExport()
        {
            return _categoryConfigurationManager.GetCategoryConfiguration(_metadata.Identifier).AllowDataExchangeExport;
        }
        public bool CanPluginsAllowDataExchangeImport()
        {
            return _categoryConfigurationManager.GetCategoryConfiguration(_metadata.Identifier).AllowDataExchangeImport;
        }

        /// <summary>
        /// Both data exchange operation flags are constant true; visibility is governed by
        /// ShowImportMenuItem and ShowExportMenuItem instead.
        /// </summary>
        public bool CanDoDataExchangeImportOperation
        {
            get { return true; }
        }
        public bool CanDoDataExchangeExportOperation
        {
            get { return true; }
        }

        public bool CanPluginsAllowUpdate()
        {
            return _categoryConfigurationManager.GetCategoryConfiguration(_metadata.Identifier).AllowUpdate;
        }

        public bool CanPluginsAllowDelete()
        {
            return _categoryConfigurationManager.GetCategoryConfiguration(_metadata.Identifier).AllowDeleteOrDispose;
        }

        public bool CanPrint
        {
            get { return true; }
        }

        public bool CanAdd
        {
            get { return true; }
        }


        public bool CanEdit
        {
            get { return true; }
        }


        public bool CanDelete
        {
            get { return true; }
        }

        /// <summary>
        /// Support is decided per category identifier by SplitMergeSupportHelper.
        /// </summary>
        public bool SupportSplit
        {
            get
            {
                return _splitMergeSupportHelper.SupportSplit(_metadata.Identifier);
            }
        }

        public bool SupportMerge
        {
            get { return _splitMergeSupportHelper.SupportMerge(_metadata.Identifier); }
        }

        /// <summary>
        /// Impairment is blocked during the revaluation adjustment phase and when the category
        /// disallows updates.
        /// </summary>
        public bool CanImpair
        {
            get
            {
                if (FinancialYearHelper.Instance.IsInRevaluationAdjustmentPhase)
                    return false;

                if (!this.CanPluginsAllowUpdate())
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Same two gates as CanImpair.
        /// </summary>
        public bool CanRevertTreatment
        {
            get
            {
                if (FinancialYearHelper.Instance.IsInRevaluationAdjustmentPhase)
                    return false;

                if (!this.CanPluginsAllowUpdate())
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Raised by the photo controller's SaveKeyPhoto event and passed to the data manager.
        /// </summary>
        public void SaveKeyPhoto(Image keyPhoto)
        {
            this.dataManager.SaveKeyPhoto(keyPhoto);
        }

        #region GIS
        /// <summary>
        /// GIS state: the facade is given to integration providers, the locator is nulled in
        /// Dispose, and the controller backs the GisController property.
        /// </summary>
        private IAssetRegisterGisFacade _assetRegisterGisFacade;
        private IGisProductLocator _gisProductLocator;
        private GisController _gisPresenterModel;

        /// <summary>
        /// Handles an integration button from the GIS locator: finds providers whose DisplayName
        /// equals e.InstanceName and are integration providers, initialises their map and
        /// highlights the current asset.
        /// </summary>
        public void productLocator_IntegrationFiredEvent(object sender, IntegrationFiredEventHandlerArgs e)
        {
            if (_gisProductLocator != null)
            {
                // One GIS unit of work spans all plugins and providers and is disposed when the
                // loop ends.
                using (var gisUOW = GisUnitOfWorkHelper.GetGisUnitOfWork())
                {
                    List<IGisPlugin> gisPlugins = _gisProductLocator.GetPlugins();
                    foreach (IGisPlugin gisPlugin in gisPlugins)
                    {
                        List<IGISProvider> gisProviders = gisPlugin.GetGISProviders(gisUOW);
                        foreach (IGISProvider gisProvider in gisProviders)
                        {
                            if (gisProvider.DisplayName.Equals(e.InstanceName) && gisProvider.IsIntegration)
                            {
                                // A provider whose map fails to initialise is logged as a warning
                                // and skipped; continue moves to the next provider without
                                // highlighting.
                                try
                                {
                                    gisProvider.AssetRegisterGisFacade = _assetRegisterGisFacade;
                                    gisProvider.InitialiseMap();
                                }
                                catch (Exception ex)
                                {
                                    Log.Warn(string.Format("Exception occurred when attempting to initialize {0} for integration button", gisProvider.DisplayName), ex);
                                    continue;
                                }
                                // Highlights by category identifier and the current asset id, read
                                // at the time the event fires.
                                gisProvider.HighlightSelectedAssetIntegration(_metadata.Identifier,
                                    dataManager.CurrentRecordAssetId);
                            }
                            // Providers that reach this line are disposed whether or not they
                            // matched; each plugin's provider list is then cleared.
                            gisProvider.Dispose();
                        }
                        gisProviders.Clear();
                    }
                }
            }
            
        }
        #endregion

        #region Archiving

        /// <summary>
        /// Goes through LoadArchive, so unsaved changes are offered for saving first.
        /// </summary>
        public void ShowArchivedDate(DateTime archivedDate)
        {
            ((IArchiveControlPresenter) this).LoadArchive(archivedDate);
        }

        /// <summary>
        /// Returns true to indicate that an archive was successfully created. The archive may not be created for a number of reasons including
        /// the user cancelling the save operation and current record not having an asset ID.
        /// </summary>
        public bool ConfirmSaveBeforeArchive()
        {
            // A true result from ConfirmSaveChanges stops here and no archive is made.
            if (ConfirmSaveChanges())
            {
                return false;
            }
            ArchiveCurrent();
            return true;
        }

        /// <summary>
        /// After archiving, the timestamp list is rebuilt so the new archive appears in the
        /// selector.
        /// </summary>
        public void ArchiveCurrent()
        {
            dataManager.ArchiveCurrent();
            var isAssetDisposed = dataManager.IsCurrentRecordDisposed;
            ((IArchiveControlPresenter)this).RefreshTimestamps(isAssetDisposed);
        }
        #endregion

        /// <summary>
        /// Builds one entry per tab tag holding that tab's non-internal fields and opens the detail
        /// report for the current row.
        /// </summary>
        public void FileItemPrint()
        {
            var dataFields = new Dictionary<string, IEnumerable<IFieldItem>>();
            foreach (var tabTags in _metadata.DataMetadata.GetAllTabTags())
            {
                List<IFieldItem> fieldItemsWithData = _metadata.DataMetadata.GetTabFieldItem(tabTags).Where(fieldItem => !fieldItem.IsInternal).ToList();
                dataFields.Add(tabTags, fieldItemsWithData);
            }

            var reportDialog = new AssetDetailReportDialog(dataFields, dataManager.CurrentRecord.Row);
            reportDialog.ShowDialog(AssetRecordView);
        }

        void MyData.Controls.INavigationTab.ShowStaticTab(string tabIdentity)
        {
            AssetRecordView.ShowStaticTab(tabIdentity);
        }

        /// <summary>
        /// Raises change notifications so the data exchange menu items re-read the configuration
        /// flags.
        /// </summary>
        public void RefreshUISettings()
        {
            FirePropertyChanged("ShowImportMenuItem");
            FirePropertyChanged("ShowExportMenuItem");
            FirePropertyChanged("ShowDataExchangeSplitterMenuItem");
        }

        /// <summary>
        /// Typed view of DataManager; valid because the constructor gave the base an
        /// AssetDataManagerFactory.
        /// </summary>
        private AssetDataManager dataManager
        {
            get { return (AssetDataManager)DataManager; }
        }

        /// <summary>
        /// Runs whenever the current record changes: refreshes archive timestamps, recomputes
        /// ReadOnly, then checks opening balances.
        /// </summary>
        void dataManager_CurrentRecordChanged(object sender, SimplePropertyChangedEventArgs<DataRowView> e)
        {
            var isAssetDisposed = dataManager.IsCurrentRecordDisposed;
            ((IArchiveControlPresenter)this).RefreshTimestamps(isAssetDisposed);
            // No record, a disposed record or an archive makes the form read-only; CanEdit is
            // constant true, so its term never decides the outcome.
            if (dataManager.CurrentRecord == null || isAssetDisposed || dataManager.IsCurrentRecordAnArchive || !CanEdit)
            {
                ReadOnly = true;
            }
            else
            {
                if (CanPluginsAllowUpdate())
                {
                    ReadOnly = false;
                }
                else
                {
                    // When the category disallows updates, ReadOnlyArchive is also set; this
                    // handler does not clear it again.
                    ReadOnly = true;
                    ReadOnlyArchive = true;
                }
            }
            VerifyComponents();
        }

        /// <summary>
        /// Opening-balance checks need a current row, so they are skipped when there is none.
        /// </summary>
        private void VerifyComponents()
        {
            if (dataManager.CurrentRecord == null)
                return;

            VerifyComponentOpeningBalance();
        }

        /// <summary>
        /// Finds valuation components that need an opening balance for the relevant financial year
        /// but have none, then warns in the view and logs one line per component.
        /// </summary>
        private void VerifyComponentOpeningBalance()
        {
            // Archived rows are historical snapshots, so they are not checked.
            if (dataManager.IsCurrentRecordAnArchive)
                return;

            // The check date is the current financial year's end, or the disposal date for a
            // disposed asset, so a disposed asset is checked against the year it left the
            // register.
            DateTime endDate = FinancialYearHelper.Instance.CurrentEndDate;
            if (dataManager.IsCurrentRecordDisposed)
            {
                endDate = AssetDisposalManager.GetDisposedAsset(_metadata.Identifier, this.DataManager.CurrentRecordUniqueId).DisposalDate;
            }

            // Two filters: the component must require an opening balance at endDate, and
            // GetOpeningBalance must return null for it.
            var result = _metadata.ValuationOutputs.Where(componentDescriptor => AssetDataRowHelper.RequireOpeningBalance(dataManager.CurrentRecord.Row, _metadata, componentDescriptor, endDate))
                                                                                                        .Where(componentDescriptor => AssetDataRowHelper.GetOpeningBalance(this.dataManager.CurrentRecord.Row, _metadata, componentDescriptor, endDate) == null)
                                                                                                        .ToArray();

            if (result.Length > 0)
            {
                var fYear = FinancialYearHelper.Instance.GetFinancialYear(endDate);
                this.AssetRecordView.ShowMissingOBWarning(fYear, result);

                // Local function used by Select below to build each log line from the component
                // description and the financial year.
                string message(ValuationComponentDescriptor componentDescription)
                {
                    return $"{this._metadata.Identifier} record with uniqueID {this.dataManager.CurrentRecordUniqueId} and assetID {this.dataManager.CurrentRecordAssetId} is missing opening balance for {componentDescription.Description} in {fYear} financial year";
                }

                foreach (var item in result.Select(message))
                {
                    Log.Info(item);
                }
            }
        }

        /// <summary>
        /// Only refreshes the association tab when the associated assets feature is on.
        /// </summary>
        public void RefreshSummaryTabAssociations()
        {
            if (_associatedAssetsPresenter != null)
            {
                _associatedAssetsPresenter.UpdateRelationship(_metadata.Identifier, this.DataManager.CurrentRecordUniqueId);
            }
        }

        /// <summary>
        /// Confirms pending changes, reloads the record with a progress indicator, and detects a
        /// record removed by someone else.
        /// </summary>
        public override void RefreshCurrent()
        {
            if (ConfirmSaveChanges()) return;
            if (this.DataManager.CurrentRecord == null) return;
            UILoadProgressHelper.Show(this, "Refreshing current record...");
            base.RefreshCurrent();
            UILoadProgressHelper.Close(this);
            // If the reload leaves no current record, another user deleted or disposed it; the
            // list is refreshed so it no longer shows the row.
            if (this.DataManager.CurrentRecord == null)
            {
                MessageService.ShowMessage("Another user has deleted/disposed the current record.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                _listPresenter.Refresh();
                return;
            }
        }

        /// <summary>
        /// Reloads each injection control for the current category and unique id.
        /// </summary>
        public void RefreshAssociationGridData()
        {
            if (_privateInjectionControlPresenters.Count > 0)
            {
                foreach (KeyValuePair<string, IPrivateInjectionControlPresenter> injectionControlPresenter in _privateInjectionControlPresenters)
                {
                    injectionControlPresenter.Value.RefreshData(this.Metadata.Identifier, this.DataManager.CurrentRecordUniqueId);
                }
            }
        }

        /// <summary>
        /// The plugins are notified only after the base adds the row, so CurrentRecordUniqueId in
        /// invokeCRUDAdd refers to the new record.
        /// </summary>
        internal override void AddNew(DataRow dataRow)
        {
            if (ConfirmSaveChanges()) return;

            base.AddNew(dataRow);
            invokeCRUDAdd();
        }

        /// <summary>
        /// Opens the add-new options dialog; it does not open when the options presenter reports
        /// CanAdd false.
        /// </summary>
        internal void AddNew()
        {
            if (ConfirmSaveChanges()) return;

            AddNewOptionViewPresenter addNewOptionViewPresenter = new AddNewOptionViewPresenter(_assetRegisterService, this, DatabaseService, MessageService, _createNewPluginManager, _categoryConfigurationManager, _gisProductLocator, _assetSearchService);
            if (!addNewOptionViewPresenter.CanAdd)
                return;

            using (AddNewOptionView view = new AddNewOptionView(addNewOptionViewPresenter))
            {
                view.ShowDialog();
            }
        }

        /// <summary>
        /// Same flow as AddNew, with the template passed to the dialog to prefill the new record.
        /// </summary>
        internal void AddNewFromTemplate(Template.Template template)
        {
            if (ConfirmSaveChanges()) return;

            AddNewOptionViewPresenter addNewOptionViewPresenter = new AddNewOptionViewPresenter(_assetRegisterService, this, DatabaseService, MessageService, _createNewPluginManager, _categoryConfigurationManager, _gisProductLocator,  _assetSearchService);
            if (!addNewOptionViewPresenter.CanAdd)
                return;

            using (AddNewOptionView view = new AddNewOptionView(addNewOptionViewPresenter, template))
            {
                view.ShowDialog();
            }
        }

        /// <summary>
        /// The category list is refreshed before the base raises its record-added notification.
        /// </summary>
        protected override void fireRecordAdded(int uniqueId)
        {
            _listPresenter.Refresh();
            base.fireRecordAdded(uniqueId);
        }

        /// <summary>
        /// Saves the current record after read-only, validation, configuration and optional audit
        /// checks; returns false on any refusal, cancellation or error.
        /// </summary>
        internal override bool SaveChanges()
        {
            // Early returns before the try block skip the finally, so row errors are only cleared
            // once the save itself is attempted.
            if (ReadOnly)
            {
                return false;
            }

            //the binding must End Edit , otherwise the changes cannot be attached.
            this.BindingService.BindingSource.EndEdit();
            
            // Only collect values if they are valid.
            if (!Validate(true))
            {
                return false;
            }
            
            // A missing configuration does not block the save; only a configuration with
            // AllowUpdate false does.
            var config = _categoryConfigurationManager.GetCategoryConfiguration(this._metadata.Identifier);
            if (config != null)
            {
                if (!config.AllowUpdate)
                {
                    var massage = string.Format("The Update functionality in {0} is disabled",
                                                _metadata.UIMetadata.DisplayName);
                    MessageService.ShowMessage(massage, MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            try
            {
                // Reset before saving; dataManager_RecordSaved sets it to true if the RecordSaved
                // event runs during base.SaveChanges.
                _recordSaved = false;

                bool success;
                // Null diffs ask the data manager whether this save needs an audit trail at all;
                // if so, the audit popup must return OK before the values are stamped on the row
                // and saved.
                if (dataManager.RequireAuditTrail(null))
                {
                    ICysalixAuditPopupViewPresenter auditPopupViewPresenter = new CysalixAuditPopupViewPresenter(_metadata, dataManager.CurrentRecord.Row, _accessControlManager);
                
                    DialogResult dialogResult = auditPopupViewPresenter.LoadAuditDialog(AssetRecordView, OperationType.ValuationComponent);
                    if (dialogResult == DialogResult.OK)
                    {
                        AuditHelper.UpdateAuditValues(dataManager.CurrentRecord.Row, auditPopupViewPresenter.ControlPresenter.AuditViewModel);
                        success = base.SaveChanges();
                    }
                    else
                    {
                        // Cancelling the audit discards every pending edit on the row, not only
                        // the audited ones.
                        dataManager.CurrentRecord.Row.RejectChanges();
                        MessageService.DisplayStatusMessage(string.Format("Operation cancelled. Asset ID ({0}) record not modified.", dataManager.CurrentRecordAssetId));

                        return false;
                    }
                }
                else
                {
                    // Update the underlying DataTable.
                    success = base.SaveChanges();
                }

                // When RecordSaved did not run, the list is refreshed unconditionally; when it
                // did, that handler refreshes the list only if a list column changed.
                if (!_recordSaved)
                {
                    _listPresenter.Refresh();
                }
                updateRelationships();

                // Set the status message
                MessageService.DisplayStatusMessage(string.Format("Asset ID ({0}) Saved.", dataManager.CurrentRecordAssetId));

                return success;
            }
            catch (SqlException ex)
            {
                // SQL Server error number 2627 is turned into a duplicate Asset ID message; every
                // other SqlException shows its own text.
                var exceptionMessage = ex.Number == 2627 ? string.Format("Cannot create a new record with duplicate Asset ID ({0}).", dataManager.CurrentRecordAssetId) : ex.Message;
                MessageService.ShowMessage(exceptionMessage, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            catch (Exception ex)
            {
                MessageService.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            finally
            {
                // Clears row errors on success, failure and exceptions alike, as long as a current
                // record remains.
                if (DataManager.CurrentRecord != null)
                {
                    DataManager.CurrentRecord.Row.ClearErrors();
                }
            }
        }

        /// <summary>
        /// After the base updates its relationships, every dependent panel is pointed at the
        /// current record: injection controls, associations, contacts, attachments and GIS.
        /// </summary>
        protected override void updateRelationships()
        {
            base.updateRelationships();
            if (_privateInjectionControlPresenters.Count > 0)
            {
                foreach (var injectionControlPresenter in _privateInjectionControlPresenters)
                {
                    injectionControlPresenter.Value.RefreshData(_metadata.Identifier,
                        this.DataManager.CurrentRecordUniqueId);
                }
            }
            if (_associatedAssetsPresenter != null)
                _associatedAssetsPresenter.UpdateRelationship(_metadata.Identifier,
                    this.DataManager.CurrentRecordUniqueId);

            if (_assetContactsPresenter != null)
                _assetContactsPresenter.UpdateRelationship(_metadata.Identifier,
                    this.DataManager.CurrentRecordUniqueId);


            // Attachments receive both the current asset id and _oldAssetId, the asset id from
            // before an assetID change captured in dataManager_RecordSaved.
            if (PhotoController != null)
                PhotoController.SetAssetRecordIDs(_metadata.Identifier, this.DataManager.CurrentRecordUniqueId, dataManager.CurrentRecordAssetId, _oldAssetId);

            if (DocumentController != null)
                DocumentController.SetAssetRecordIDs(_metadata.Identifier, this.DataManager.CurrentRecordUniqueId, dataManager.CurrentRecordAssetId, _oldAssetId);

            // Moves the GIS view to the saved asset by category identifier and asset id.
            if(GisController != null)
                GisController.GotoAsset(_metadata.Identifier, dataManager.CurrentRecordAssetId);
        }

        /// <summary>
        /// Set by dataManager_RecordSaved and read by SaveChanges to decide whether to refresh the
        /// list itself.
        /// </summary>
        private bool _recordSaved;
        /// <summary>
        /// Holds the previous value of assetID from the last save that changed it; not reset by
        /// later saves.
        /// </summary>
        private string _oldAssetId;
        /// <summary>
        /// Runs after the data manager saves a record: records the old asset id, archives when
        /// needed, flags the save, notifies CRUD plugins and refreshes the list if a displayed
        /// column changed.
        /// </summary>
        void dataManager_RecordSaved(IDictionary<string, Diff> diffs)
        {
            if (dataManager.CurrentRecord == null)
                return;

            if (diffs != null)
            {
                if (diffs.ContainsKey("assetID"))
                {
                    _oldAssetId = diffs["assetID"].Old.ToString();
                }
            }

            // An archive is made when the diffs need an audit trail or the asset id changed.
            if (ShouldAutoCreateArchive(diffs))
            {
                ArchiveCurrent();
            }
            _recordSaved = true;
            invokeCRUDUpdate(diffs);
            // Refreshes the list only when a changed field is one of the list's data columns;
            // other edits leave the list as it is.
            bool searchPanelColumnsChanged = _listPresenter.ColumnsWithData.Any(diffs.ContainsKey);
            if (searchPanelColumnsChanged)
            {
                // Refresh the list of assets to reflect the changes to the current asset.
                _listPresenter.Refresh();
            }
        }

        /// <summary>
        /// Example: diffs holding only assetID return true through the second test even when no
        /// audit trail is required.
        /// </summary>
        internal bool ShouldAutoCreateArchive(IDictionary<string, Diff> diffs)
        {
            return dataManager.RequireAuditTrail(diffs) || (diffs != null && diffs.ContainsKey("assetID"));
        }

        /// <summary>
        /// Looks up the row stored with invisible = true for the current unique id and returns its
        /// _Timestamp; DateTime.MinValue when no such row exists.
        /// </summary>
        public DateTime GetDisposedAssetTimeStamp()
        {
            var timeStamp = DateTime.MinValue;
            var whereParams = new Dictionary<string, object>
            {
                { "@isDisposed", true },
                { "@assetUniqueID", dataManager.CurrentRecordUniqueId }
            };

            // Values go through named parameters; only the column names are formatted into the
            // WHERE text.
            var disposedRow =
                dataManager.AssetDatabaseRepository.GetRows(
                    new WherePackage(
                        string.Format("{0} = @isDisposed and {1} = @assetUniqueID", "invisible",
                                      "uniqueID"), whereParams), disposedColumnChooser);
            if (disposedRow != null && disposedRow.Rows.Count > 0)
            {
                timeStamp = DataSetHelper.GetPropertyValue<DateTime>(disposedRow.Rows[0], "_Timestamp");
            }
            return timeStamp;
        }

        /// <summary>
        /// Limits the query to the four columns the timestamp lookup needs.
        /// </summary>
        private bool disposedColumnChooser(DataColumn column)
        {
            return column.ColumnName == "uniqueID" || column.ColumnName == "invisible" || column.ColumnName == "assetID" || column.ColumnName == "_Timestamp";
        }

        /// <summary>
        /// Delegates to AssetDisposalManager for this category, for any unique id, not only the
        /// current record.
        /// </summary>
        public DisposedAsset GetDisposedAsset(int assetUniqueId)
        {
            return AssetDisposalManager.GetDisposedAsset(_metadata.Identifier, assetUniqueId);
        }

        /// <summary>
        /// Deletes an asset that has no archives and disposes one that has, after configuration,
        /// read-only and unsaved-change checks; the list is refreshed afterwards.
        /// </summary>
        public void DeleteOrDispose()
        {
            // The choice rests only on whether archives exist: no archives means delete, any
            // archive means dispose.
            var isDelete = ShouldDeleteCurrent();
            var config = _categoryConfigurationManager.GetCategoryConfiguration(_metadata.Identifier);
            if (config != null)
            {
                if (!config.AllowDeleteOrDispose)
                {
                    if (isDelete)
                    {
                        var msg = string.Format("The Delete functionality in {0} is disabled.",
                        _metadata.UIMetadata.DisplayName);
                        MessageService.ShowMessage(msg, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }

                // Together with the block above, a configuration with AllowDeleteOrDispose false
                // stops both paths, each with its own message.
                if (!config.AllowDeleteOrDispose && !isDelete)
                {
                    var mesage = string.Format("The Dispose functionality in {0} is disabled.", _metadata.UIMetadata.DisplayName);
                    MessageService.ShowMessage(mesage, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;    
                }
            }

            // The configuration checks come first, so a disabled category shows its message even
            // when the form is read-only.
            if (ReadOnly) return;
            if (ConfirmSaveChanges()) return;

            if (isDelete)
            {
                ConfirmDelete();
            }
            else
            {
                DisposeCurrent();
            }
            // Refreshed even when the user cancelled in a dialog or validation stopped the action.
            _listPresenter.Refresh();
        }

        /// <summary>
        /// An asset with no archive history is eligible for deletion.
        /// </summary>
        private bool ShouldDeleteCurrent()
        {
            return !dataManager.CurrentHasArchives();
        }

        /// <summary>
        /// The confirmation dialog lets the user delete, dispose instead, or cancel.
        /// </summary>
        private void ConfirmDelete()
        {
            var confirmationForm = new AssetDeleteConfirmDialog();
            confirmationForm.ShowDialog();
            if (confirmationForm.result == DeleteDialogResult.Delete)
            {
                // The unique id and asset id are captured before Delete, because the current record changes once
                // it is removed. The plugins still need the id of the deleted asset.
                var assetUniqueId = dataManager.CurrentRecordUniqueId;
                var assetId = dataManager.CurrentRecordAssetId;
                // A failing delete validation shows its reasons and stops before Delete, so
                // plugins are not notified.
                var validationResult = dataManager.ValidateDelete();
                if (validationResult != null && !validationResult.IsValid)
                {
                    ShowDisposeDeleteValidationDialog(validationResult, false);
                    return;
                }
                Delete();
                invokeCRUDDelete(assetUniqueId, assetId);
            }
            // The user may choose disposal from the delete dialog; DisposeCurrent then runs its
            // own checks and dialog.
            if (confirmationForm.result == DeleteDialogResult.Dispose)
            {
                DisposeCurrent();
            }
        }

        /// <summary>
        /// Raised with the unique id of the asset after a successful disposal.
        /// </summary>
        public event RecordEventHandler RecordDisposed;

        /// <summary>
        /// Disposes the current asset: it needs a non-blank asset id, a current record, an enabled
        /// configuration and disposal data from the dialog; it then validates through the data
        /// manager, notifies plugins and raises RecordDisposed.
        /// </summary>
        public void DisposeCurrent()
        {
            // Trim(' ') removes spaces only, so an id of three spaces is refused while an id
            // holding only a tab passes this check.
            if (string.IsNullOrEmpty(dataManager.CurrentRecordAssetId) || string.IsNullOrEmpty(dataManager.CurrentRecordAssetId.Trim(' ')))
            {
                MessageService.ShowMessage("Cannot dispose asset without ID", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            if (this.DataManager.CurrentRecord == null)
            {
                return;
            }
            var config = _categoryConfigurationManager.GetCategoryConfiguration(_metadata.Identifier);
            if (config != null)
            {
                if (!config.AllowDeleteOrDispose)
                {
                    var msg = string.Format("The Dispose functionality in {0} is disabled.",
                                            _metadata.UIMetadata.DisplayName);
                    MessageService.ShowMessage(msg, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;        
                }    
            }
            // A null result means the dialog returned No, or gave no DisposedAsset, and nothing is
            // disposed.
            var disposalData = this.GetDisposalData();
            if (disposalData == null) return;

            // Ids are captured before disposal so the plugins and RecordDisposed receive the
            // disposed asset's ids.
            var assetUniqueId = this.DataManager.CurrentRecordUniqueId;
            var assetId = dataManager.CurrentRecordAssetId;
            // Disposal and its validation happen in one call; an invalid result lists the reasons
            // and skips the notifications.
            var validationResult = dataManager.DisposeCurrent(disposalData, null);
            if (!validationResult.IsValid)
            {
                ShowDisposeDeleteValidationDialog(validationResult, true);
                return;
            }
            invokeCRUDDispose(assetUniqueId, assetId, disposalData.Username, disposalData.DisposalDate, disposalData.Comments, disposalData.Buyer, disposalData.SellValue);

            if (RecordDisposed != null)
            {
                RecordDisposed(assetUniqueId);
            }
        }

        /// <summary>
        /// Turns validation messages into reasons that each navigate to a tab: MaintenancePlanning
        /// and Taxataion keys open those tabs, every other key calls ShowStaticTab with an empty
        /// string. The reasons are listed in that order.
        /// </summary>
        private void ShowDisposeDeleteValidationDialog(ValidationResults validationResult, bool isDispose)
        {
            if (validationResult == null || validationResult.IsValid)
                return;

            List<CanNotDeleteReason> reasons = new List<CanNotDeleteReason>();

            // Keys are compared against these exact strings, spelled as they stand.
            var result = validationResult.Where(v => v.Key == "MaintenancePlanning")
                .Select(v => v.Message);
            result.ToList().ForEach(a =>
            {
                reasons.Add(new CanNotDeleteReason(a,
                    () => AssetRecordView.ShowStaticTab("MaintenancePlanning")));
            });

            var result1 = validationResult.Where(v => v.Key == "Taxataion")
               .Select(v => v.Message);
            result1.ToList().ForEach(a =>
            {
                reasons.Add(new CanNotDeleteReason(a,
                    () => AssetRecordView.ShowStaticTab("Taxataion")));
            });

            var result2 = validationResult.Where(v => v.Key != "MaintenancePlanning" && v.Key != "Taxataion")
                                          .Select(v => v.Message);
            result2.ToList().ForEach(a =>
                {
                    reasons.Add(new CanNotDeleteReason(a,
                        () => AssetRecordView.ShowStaticTab(string.Empty)));
                });

            // Nothing is shown when no reason was collected.
            if (reasons.Any())
                AssetRecordView.ShowCanNotDelete(isDispose, reasons);
        }

        /// <summary>
        /// Show the DisposeAssetForm to collect disposal data from the user.
        /// Returns null if the dialog result is No, otherwise the user-specified data wrapped in a DisposedAsset instance.
        /// </summary>
        private DisposedAsset GetDisposalData()
        {
            using (var dialog = new DisposeAssetForm(_metadata, DataManager.CurrentRecordUniqueId, dataManager.AssetDatabaseRepository))
            {
                // Only DialogResult.No returns null; any other result returns the data context's
                // DisposedAsset.
                var dialogResult = dialog.ShowDialog();
                if (dialogResult == DialogResult.No)
                {
                    return null;
                }
                var result = dialog.Presenter.DataContext.DisposedAsset;
                if (result != null)
                {
                    // The time part is dropped with Date before ToEndOfDay997Milliseconds is
                    // applied, so the stored time does not depend on the time entered.
                    result.DisposalDate = result.DisposalDate.Date.ToEndOfDay997Milliseconds();
                }
                return result;
            }
        }

        #region Template
        /// <summary>
        /// Copies every non-internal field with a reference name into a new template, named after
        /// assetName. Parent associations are included only when the associations presenter
        /// exists.
        /// </summary>
        internal void SaveCurrentRecordAsTemplate()
        {
            if (DataManager.CurrentRecord == null) return;
            Template.Template template = new Template.Template();
            template.Name = DataManager.CurrentRecord["assetName"].ToString();
            foreach (IFieldItem item in DataManager.Repository.Metadata.Fields)
            {
              
                if (!item.IsInternal && !string.IsNullOrEmpty(item.RefName))
                    template.ReferenceValueTable.Add(item.RefName, DataManager.CurrentRecord[item.RefName].ToString());
            }

            {
                // Only ParentChild associations from the parent list become ImmediateParents; with
                // no associations presenter or an empty list the template has no parents.
                if (_associatedAssetsPresenter != null && _associatedAssetsPresenter.ParentAssetsBindingSource.List.Count > 0)
                {
                    // The binding source list is cast to an array, which requires the presenter to
                    // have bound an AssociatedAsset array.
                    AssociatedAsset[] associatedAssets = (AssociatedAsset[])_associatedAssetsPresenter.ParentAssetsBindingSource.List;
                    List<ImmediateParent> list = new List<ImmediateParent>();
                    foreach (AssociatedAsset item in associatedAssets)
                    {
                        if (item.Type == AssociationType.ParentChild)
                        {
                            ImmediateParent parent = new ImmediateParent();
                            parent.CategoryIdentifier = item.TableName;
                            parent.UniqueID = item.UniqueID;
                            list.Add(parent);
                        }
                    }
                    template.ImmediateParents = list.ToArray();
                }

                // The template manager is fetched from the application toolkit by component name;
                // AddTemplate returning false is treated as a duplicate name.
                TemplateManager templateManager = (TemplateManager)AppToolKit.GetInstance().GetComponent("MyData.Component.Template.TemplateManager");
                if (templateManager.AddTemplate(DataManager.Repository.Metadata.TableName, template))
                {
                    AssetRecordView.AddTemplatestoToolStrip(new Template.Template[] { template });
                    MessageService.ShowMessage("Template", string.Format("Template saved: {0}", template.Name), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageService.ShowMessage("Template", string.Format("Duplicated template: {0}. Please remove or rename it first.",
                        template.Name), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Opens the template management dialog; when it reports a change the toolbar templates are
        /// rebuilt from the stored list for this table.
        /// </summary>
        internal void ManageTemplate()
        {
            TemplateManager templateManager = (TemplateManager)AppToolKit.GetInstance().GetComponent("MyData.Component.Template.TemplateManager");
            if (templateManager.ShowManageDialog(this.AssetRecordView, this.DataManager.Repository.Metadata.TableName))
            {
                AssetRecordView.ClearTemplatesToolStrip();
                AssetRecordView.AddTemplatestoToolStrip(templateManager.RetrieveTemplate(DataManager.Repository.Metadata.TableName).ToArray());
            }
        }
        #endregion

        /// <summary>
        /// Splits the current asset through the split dialog, an audit dialog and SplitHelper, then
        /// clears the current record and refreshes the list. Every cancel, invalid or failing path
        /// returns before the reset.
        /// </summary>
        public void Split()
        {
            if (ConfirmSaveChanges()) return;

            string username = GetCurrentUser();
            var assetUniqueID = this.DataManager.CurrentRecordUniqueId;
            var assetID = dataManager.CurrentRecordAssetId;
            // Loads every asset id of the category table and passes them to the split presenter.
            IEnumerable<string> assetIdsInDB = GetAssetIdsInDb();

            IAssetSplitMainPresenter splitPresenter = new AssetSplitMainPresenter(
                assetID, 
                assetIdsInDB, 
                _metadata, 
                _createNewPluginManager,
                dataManager.CurrentRecord.Row,
                dataManager.AssetDatabaseRepository);
            
            // CanSplit false means no valuation component with a valid unit, as the message says.
            if (!splitPresenter.CanSplit)
            {
                MessageService.ShowMessage("Should have at least one valid valuation component with valid unit", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            using (var assetSplitMainView = new AssetSplitMainView(splitPresenter))
            {
                var dialogResult = assetSplitMainView.ShowForm(AssetRecordView, true, FormStartPosition.CenterParent);
                if (dialogResult == DialogResult.Cancel) return;
                // Errors are checked after the dialog closes, and only the first error is shown.
                if (!splitPresenter.IsValid)
                {
                    string errorMessage = splitPresenter.Errors.FirstOrDefault();
                    MessageService.ShowMessage(errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

                try
                {
                    ICysalixAuditPopupViewPresenter auditPopupViewPresenter = new CysalixAuditPopupViewPresenter(_metadata, this.DataManager.CurrentRecord.Row, _accessControlManager);
                    DialogResult auditDialogResult = auditPopupViewPresenter.LoadAuditDialog(this.AssetRecordView, OperationType.Split);
                    if (auditDialogResult == DialogResult.OK)
                    {
                        // The split uses its own archive helper and valuation period cache handler
                        // for this category and database.
                        ArchiveHelperFactory archiveHelperFactory = new ArchiveHelperFactory();
                        IArchiveHelper archiveHelper = archiveHelperFactory.Create(_metadata, DatabaseService);
                        var valuationPeriodCacheHandler = new ValuationPeriodCacheHandler(_assetRegisterService, DatabaseService);

                        ISplitHelper helper = new SplitHelper(_metadata, DatabaseService, archiveHelper, valuationPeriodCacheHandler);
                        // The last two flags come from the create-new plugin manager for this
                        // category.
                        helper.Split(username, assetUniqueID, splitPresenter.MainViewDataContext.EffectiveDate, splitPresenter.GetAssetSplitInfos(), auditPopupViewPresenter.ControlPresenter.AuditViewModel,
                                    false, _createNewPluginManager.IsMyDataAssetIDMaster(_metadata.Identifier), _createNewPluginManager.IsUserDefinedMasterPlugin(_metadata.Identifier));

                        MessageService.ShowMessage("Asset Split Successful", string.Format("Split of Asset: [{0}] is Successful.", assetID), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        MessageService.ShowMessage("Operation Aborted", string.Format("Split operation of Asset: [{0}] is not successful.", assetID), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                catch (Exception exp)
                {
                    var errorMessage = string.Format("Splitting '{0}' failed because:{2}{1}", assetID, exp.Message, Environment.NewLine);
                    Log.Warn(errorMessage);
                    MessageService.ShowMessage(errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            //Resetting the data manager to invalid record so that the result will show as empty record.
            dataManager.SetCurrentTo(-1);
            _listPresenter.Refresh();
        }

        /// <summary>
        /// Reads the assetID column of every row in the category table on a dedicated connection.
        /// </summary>
        private IEnumerable<string> GetAssetIdsInDb()
        {
            using (var connection = DatabaseService.CreateConnection())
            {
                using (var command = connection.CreateCommand())
                {
                    connection.Open();

                    // The table name comes from metadata and is formatted into the SQL text; no
                    // user input enters this statement.
                    command.CommandText = string.Format("SELECT {0} FROM {1}", "assetID", _metadata.DataMetadata.TableName);

                    var assetIds = new List<string>();
                    using (var r = command.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            // ToString turns a database null into an empty string, so rows without
                            // an asset id add an empty entry.
                            var assetId = r["assetID"].ToString();
                            assetIds.Add(assetId);
                        }
                    }
                    // The list is filled completely before the connection and command are
                    // disposed.
                    return assetIds;
                }
            }
        }

        /// <summary>
        /// Runs the merge wizard over all rows of the category table; if it succeeds and the audit
        /// dialog returns OK, MergeHelper merges the chosen assets into the current one.
        /// </summary>
        public void Merge()
        {
            if (ConfirmSaveChanges()) return;

            string username = GetCurrentUser();
            var assetUniqueID = this.DataManager.CurrentRecordUniqueId;
            var assetID = dataManager.CurrentRecordAssetId;
            var assetRow = dataManager.CurrentRecord.Row;

            // Both the full asset table and the wizard context are disposed once the merge attempt
            // ends.
            using (var assetTable = dataManager.AssetDatabaseRepository.GetAll())
            using (var dataContext = new AssetMergeWizardDataContext(assetRow, _metadata, assetTable, dataManager.AssetDatabaseRepository))
            {
                dataContext.Run(AssetRecordView);

                try
                {
                    // When the wizard does not succeed, the audit step is skipped and only the
                    // record is reloaded.
                    if (dataContext.Success)
                    {
                        ICysalixAuditPopupViewPresenter auditPopupViewPresenter = new CysalixAuditPopupViewPresenter(_metadata, this.DataManager.CurrentRecord.Row, _accessControlManager);
                        DialogResult auditDialogResult = auditPopupViewPresenter.LoadAuditDialog(this.AssetRecordView, OperationType.Merge);
                        if (auditDialogResult == DialogResult.OK)
                        {
                            DateTime effectiveDate = dataContext.EffectiveDate;
                            var assetUniqueIdsToBeMerge = dataContext.AssetToMergeUniqueIds;
                            AssetMergeInfo info = dataContext.AssetMergeInfo;

                            ArchiveHelperFactory archiveHelperFactory = new ArchiveHelperFactory();
                            IArchiveHelper archiveHelper = archiveHelperFactory.Create(_metadata, DatabaseService);
                            var mergeHelper = new MergeHelper(DatabaseService, _metadata, archiveHelper);
                            // One timestamp taken here is passed to the merge, so all records the
                            // merge writes share it.
                            DateTime timeStamp = DateTime.Now;
                            mergeHelper.Merge(username, assetUniqueID, effectiveDate, timeStamp, info,
                                            auditPopupViewPresenter.ControlPresenter.AuditViewModel,
                                            assetUniqueIdsToBeMerge);
                            MessageService.ShowMessage("Operation successful", "Asset merge successful.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        }
                        else
                        {
                            MessageService.ShowMessage("Operation aborted", "Asset merge operation is not successful.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                    // Calls the base reload directly, bypassing this class's override with its
                    // save prompt, progress display and deleted-record message.
                    base.RefreshCurrent();
                }
                catch (Exception exp)
                {
                    var errorMessage = string.Format("Merging '{0}' failed because:{2}{1}", assetID, exp.Message, Environment.NewLine);
                    Log.Warn(errorMessage, exp);
                    MessageService.ShowMessage(errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            _listPresenter.Refresh();
        }

        /// <summary>
        /// Allows impairment only for a selected record that has at least one valid non-age-based
        /// component, warning the user otherwise.
        /// </summary>
        public bool CanDisplayImpairmentDialog()
        {
            if (this.Metadata == null)
            {
                return false;
            }

            if (this.DataManager.CurrentRecord == null)
            {
                MessageService.ShowMessage("Impairments", "Please select an asset record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            if (GetValidNonAgeBasedComponents().Count() <= 0)
            {
                MessageService.ShowMessage("Impairments", "Impairment process is not valid for age-based valuations. Please assign valid (ie. non age-based) valuation data to at least 1 component.", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the impairment flow: with one valid component the impairment form opens directly,
        /// with several the user first picks a component, and an OK result reloads the record.
        /// </summary>
        public void Impair()
        {
            if (ConfirmSaveChanges()) return;

            if (!CanDisplayImpairmentDialog())
            {
                return;
            }

            DialogResult impairmentResult;
            IAssetImpairMainPresenter impairmentViewPresenter = new AssetImpairMainPresenter(dataManager.CurrentRecord.Row, _metadata, _impairmentService, AssetRecordView, _accessControlManager);

            // The presenter counts components on its own; zero ends the flow silently.
            if (impairmentViewPresenter.ValidNonAgeBasedComponentCount == 0)
            {
                return;
            }

            if (impairmentViewPresenter.ValidNonAgeBasedComponentCount == 1)
            {
                using (var assetImpairView = new AssetImpairForm(impairmentViewPresenter, dataManager.AssetDatabaseRepository))
                {
                    impairmentResult = assetImpairView.ShowForm(AssetRecordView, true, FormStartPosition.CenterParent);
                    // The presenter is told the form result whichever button closed the form.
                    impairmentViewPresenter.FormResult(impairmentResult);
                }
            }
            else
            {
                // Cancelling the component chooser ends the flow before the impairment form opens.
                using (var assetComponentView = new AssetImpairChooseComponentForm(impairmentViewPresenter))
                {
                    var dialogResult = assetComponentView.ShowForm(AssetRecordView, true, FormStartPosition.CenterParent);
                    if (dialogResult == DialogResult.Cancel) return;

                    using (var assetImpairView = new AssetImpairForm(impairmentViewPresenter, dataManager.AssetDatabaseRepository))
                    {
                        impairmentResult = assetImpairView.ShowForm(AssetRecordView, true, FormStartPosition.CenterParent);
                        impairmentViewPresenter.FormResult(impairmentResult);
                    }
                }
            }

            // RefreshCurrent asks about unsaved changes again before reloading.
            if (impairmentResult == DialogResult.OK)
            {
                RefreshCurrent();
            }
        }

        /// <summary>
        /// Raised after the import wizard closes and the record and list are reloaded, whether or
        /// not anything was imported.
        /// </summary>
        public event ImportCompletedHandler ImportCompleted;

        /// <summary>
        /// Runs the import wizard modally, then reloads the current record and the list.
        /// </summary>
        public void ImportData()
        {
            if (ConfirmSaveChanges()) return;
            using (WizardFormPresenter presenter = new WizardFormPresenter(_metadata, _assetRegisterService, ExchangeAction.Import, DatabaseService, _createNewPluginManager))
            {
                presenter.ShowView(AssetRecordView);
                RefreshCurrent();
                _listPresenter.Refresh();
                if (ImportCompleted != null)
                    ImportCompleted();
            }
        }

        /// <summary>
        /// Runs the export wizard modally; no refresh follows since export does not change data.
        /// </summary>
        public void ExportData()
        {
            if (ConfirmSaveChanges()) return;
            using (WizardFormPresenter presenter = new WizardFormPresenter(_metadata, _assetRegisterService, ExchangeAction.Export, DatabaseService, _createNewPluginManager))
            {
                presenter.ShowView(AssetRecordView);
            }
        }

        /// <summary>
        /// True when at least one valuation component's Pattern names a field defined in the
        /// category metadata.
        /// </summary>
        public bool IsValidCapworkAssetCategory()
        {
            var pairs = _metadata.ValuationOutputs.Select(component =>
            {
                return new { component, field = _metadata.DataMetadata.GetFieldItem(component.Pattern) };
            })
                .Where(a => a.field != null)
                .Select(a => a.component)

                .ToList();
            return pairs.Count > 0;
        }

        /// <summary>
        /// Returns null without metadata; otherwise the components that pass
        /// IsValidNonAgeBasedComponent for the current row.
        /// </summary>
        public ValuationComponentDescriptor[] GetValidNonAgeBasedComponents()
        {
            if (_metadata == null)
            {
                return null;
            }

            return _metadata.ValuationOutputs.Where(IsValidNonAgeBasedComponent).ToArray();
        }

        /// <summary>
        /// Requires a current record. A component is valid only when its pattern column holds a
        /// non-empty pattern that is not a system pattern and its acquisition date column is not
        /// DateTime.MinValue.
        /// </summary>
        private bool IsValidNonAgeBasedComponent(ValuationComponentDescriptor component)
        {
            var row = DataManager.CurrentRecord.Row;
            var acquisitionDate = DataSetHelper.GetPropertyValue<DateTime>(row, component.AcqusitionDate);
            var pattern = DataSetHelper.GetPropertyValue<string>(row, component.Pattern);

            if (string.IsNullOrEmpty(pattern))
                return false;

            if (SystemPatterns.IsSystemPattern(pattern))
                return false;

            if (acquisitionDate == DateTime.MinValue)
                return false;

            return true;
        }

        #region Same as ListTreatments, as requested by client, we also need to show they in Capital Work panel
        /// <summary>
        /// Applies capital work (in-year treatments) to the valid non-age-based components through
        /// CapitalWorkRecordPresenter, reloading on success and warning otherwise.
        /// </summary>
        internal void ApplyCaptialWork()
        {
            if (ConfirmSaveChanges()) return;

            if (!CanDisplayCapworkDialog())
            {
                return;
            }
            var valuationComponents = GetValidNonAgeBasedComponents();

            // The Treatments tab's list presenter supplies the data manager that the capital work
            // presenter writes treatments through.
            var treatmentListViewPresenter = GetListViewPresenter("Treatments");

            var capitalWorkRecordPresenter = new CapitalWorkRecordPresenter(CategoryMetadata,
                                                                            treatmentListViewPresenter.DataManager,
                                                                            new ArchiveHelperFactory(),
                                                                            new DatabaseRepositoryFactory(),
                                                                            _messageService,
                                                                            DatabaseService, _accessControlManager);

            // The asset internal id is read from the view, not from the data manager.
            var capitalWorkIsSuccessful = capitalWorkRecordPresenter.ApplyCapWork(AssetRecordView, AssetRecordView.AssetInternalId, valuationComponents);
            if (capitalWorkIsSuccessful)
            {
                RefreshCurrent();
            }
            else
            {
                MessageService.ShowMessage("Operation aborted", "In-Year Treatments operation is not successful.", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

        }

        #endregion

        /// <summary>
        /// Opens the treatment selection view for the current asset's valid components, then
        /// reloads the record.
        /// </summary>
        public void ListTreatments()
        {
            if (ConfirmSaveChanges()) return;

            if (!CanDisplayCapworkDialog())
            {
                return;
            }

            var valuationComponents = GetValidNonAgeBasedComponents();

            var treatmentListViewPresenter = GetListViewPresenter("Treatments");

            var treatmentListPresenter = new TreatmentListViewPresenter(
                                            treatmentListViewPresenter.DataManager.Repository,
                                            _metadata,
                                            this.AssetRecordView.AssetInternalId,
                                            DatabaseService,
                                            _messageService,
                                            _accessControlManager,
                                            valuationComponents, treatmentListViewPresenter.DataManager);

            treatmentListPresenter.ShowTreatmentSelectionView(AssetRecordView);

            RefreshCurrent();
        }

        /// <summary>
        /// Opens bulk treatment processing for the category; unlike ListTreatments it does not call
        /// CanDisplayCapworkDialog, so no selected record is required.
        /// </summary>
        public void BulkListTreatments()
        {
            if (ConfirmSaveChanges()) return;

            var treatmentListViewPresenter = GetListViewPresenter("Treatments");

            var treatmentListPresenter = new BulkTreatmentProcessListPresenter(treatmentListViewPresenter.DataManager.Repository,
                                                                                _metadata,
                                                                                DatabaseService, _accessControlManager,
                                                                                treatmentListViewPresenter.DataManager,
                                                                                _messageService);
            treatmentListPresenter.ShowTreatmentSelectionView(this.AssetRecordView);

            RefreshCurrent();
        }

        /// <summary>
        /// Will judge the condition if all condition is in the place, we can display the CapWork dialog
        /// 1. category metadata must exist
        /// 2. there is no current row in session,
        /// so impossible to apply Capital Work if no record selected
        /// </summary>
        /// <returns> True if all condition is ready </returns>
        public bool CanDisplayCapworkDialog()
        {
            // Each failed check shows its own warning, except missing metadata, which fails
            // silently.
            if (this._metadata == null)
            {
                return false;
            }

            if (this.DataManager.CurrentRecord == null)
            {
                MessageService.ShowMessage("In-Year Treatments", "Please select an asset record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            if (GetValidNonAgeBasedComponents().Count() <= 0)
            {
                MessageService.ShowMessage("In-Year Treatments", "Please assign valid (ie. non age-based) valuation data to at least 1 component.", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same first two conditions as CanDisplayCapworkDialog, without messages or the component
        /// check.
        /// </summary>
        public bool CanDisplayCapwork()
        {
            return _metadata != null && DataManager.CurrentRecord != null;
        }

        /// <summary>
        /// Opens the combo box collection editor for the category's editable database-backed
        /// collections after saving or discarding pending edits.
        /// </summary>
        public void SetupComboBoxItems()
        {
            if (!this.AllowEditComboBoxCollections)
            {
                string message = string.Format("You do not have access to '{0}'", MDComboBoxItemCollection.MDComboBoxItemCollectionDescriptor.Description);
                MessageService.ShowMessage(this.AssetRecordView, "Insufficient privileges", message, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            if (ConfirmSaveChanges()) return;

            IEnumerable<KeyValuePair<string, ComboBoxCollectionIdentifier>> editableComboBoxIdentifiers = GetAllEditableComboBoxIdentifiers();
            using (var presenter = new CollectionSelectionFormPresenter(editableComboBoxIdentifiers))
            using (var form = new CollectionSelectionForm())
            {
                form.Presenter = presenter;
                form.ShowDialog(this.AssetRecordView);
            }
        }

        /// <summary>
        /// Picks non-internal combo box fields whose collection comes from the database, keyed by
        /// field description; two such fields with the same description make ToDictionary throw.
        /// </summary>
        private IEnumerable<KeyValuePair<string, ComboBoxCollectionIdentifier>> GetAllEditableComboBoxIdentifiers()
        {
            return _metadata.DataMetadata.Fields
                                .Where(fieldItem => fieldItem.IsComboBoxField
                                                    && fieldItem.ComboBoxCollectionIdentifier.IsDatabaseSource
                                                    && !fieldItem.IsInternal)
                                .ToDictionary(f => f.Description, f => f.ComboBoxCollectionIdentifier);
        }

        /// <summary>
        /// Renames a combo box value across every asset category inside one transaction: rows
        /// matching the old value in any field of that collection are loaded, matching fields are
        /// set to the new value, and the changes are written back.
        /// </summary>
        public override void UpdateGlobalComboBoxValue(string collectionName, string oldValue, string newValue)
        {
            using (var scope = DatabaseService.CreateTransactionScope())
            {
                using (var connection = DatabaseService.CreateConnection())
                {
                    connection.Open();
                    // The query parameter uses an empty string in place of a null oldValue.
                    var whereParams = new Dictionary<string, object> { { "@oldValue", oldValue ?? string.Empty } };
                    foreach (var assetCategory in _assetRegisterService.GetAllAssetCategories())
                    {
                        using (var databaseTable = new MDDataTableHelper(assetCategory.DataMetadata.ToDataTable(), comboBoxColumnSelector, DatabaseService))
                        {
                            var sqlWhere = string.Empty;
                            var sqlFields = new List<string>();

                            // For each matching field an OR clause is added. Example: two fields A
                            // and B give "(A = @oldValue) OR (B = @oldValue)", and both are
                            // remembered for the row update.
                            foreach (var fieldItem in assetCategory.DataMetadata.Fields.Where(f => f.IsComboBoxField && f.ComboBoxCollectionIdentifier.CollectionName == collectionName))
                            {
                                var fieldWhere = string.Format("({0} = @oldValue)", fieldItem.RefName);
                                sqlWhere = string.IsNullOrEmpty(sqlWhere) ? fieldWhere : string.Format("{0} OR {1}", sqlWhere, fieldWhere);
                                sqlFields.Add(fieldItem.RefName);
                            }

                            // Categories with no field bound to this collection are skipped
                            // without a query.
                            if (string.IsNullOrEmpty(sqlWhere)) continue;

                            databaseTable.FillDataTable(new WherePackage(sqlWhere, whereParams), connection);
                            foreach (DataRow dataRow in databaseTable.DataTable.Rows)
                            {
                                foreach (var fieldItemName in sqlFields)
                                {
                                    string fieldValue = DataSetHelper.GetPropertyValue<string>(dataRow, fieldItemName);
                                    // Only fields whose own value equals oldValue are changed,
                                    // since a row can match through one field and not another.
                                    if (fieldValue != null && fieldValue.Equals(oldValue))
                                    {
                                        DataSetHelper.SetPropertyValue(dataRow, fieldItemName, newValue);
                                    }
                                }
                            }
                            databaseTable.UpdateDataTable(connection, true);
                        }
                    }
                    // Completed only after every category is written, so an exception in any
                    // category leaves the whole rename uncommitted.
                    scope.Complete();
                }
            }
        }

        /// <summary>
        /// Keeps columns without an IsDB extended property and otherwise uses that property's bool
        /// value, so columns flagged false are left out of the query and update.
        /// </summary>
        private bool comboBoxColumnSelector(DataColumn column)
        {
            object isDBValue = column.ExtendedProperties["IsDB"];
            if (isDBValue == null)
                return true;

            return (bool)isDBValue;
        }

        /// <summary>
        /// Shows the valuation path of the current asset after the save prompt.
        /// </summary>
        internal void ShowValuationPathView(XmlBasedForm parent)
        {
            if (ConfirmSaveChanges()) return;
            _valuationPathService.ShowValuationPathView(_metadata, DataManager.CurrentRecordUniqueId, dataManager.CurrentRecordAssetId, parent);
        }

        #region private tools
        /// <summary>
        /// Gets the name of the currently logged-in user.
        /// </summary>
        /// <returns></returns>
        private static string GetCurrentUser()
        {
            // Returns null when the access control component is missing or is not an
            // AccessControlManager.
            var accessControl = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;
            return accessControl == null ? null : accessControl.CurrentUser.Username;
        }

        /// <summary>
        /// Returns null for an unknown container key instead of throwing.
        /// </summary>
        internal MyData.Controls.InjectionControls.IPrivateInjectionControlPresenter GetPrivateInjectionControlPresenter(string parentContainerRef)
        {
            if (!_privateInjectionControlPresenters.ContainsKey(parentContainerRef))
                return null;
            return _privateInjectionControlPresenters[parentContainerRef];
        }
        #endregion

        /// <summary>
        /// Activates the form only when it is not maximized.
        /// </summary>
        internal void EnsureFormVisible()
        {
            if (AssetRecordView != null)
            {
                if (AssetRecordView.WindowState != FormWindowState.Maximized)
                    MDUtilities.ActivateForm(AssetRecordView);
            }
        }

        #region CRUD plugins
        /// <summary>
        /// Plugins are fetched from the plugin manager on each access, including from worker
        /// threads.
        /// </summary>
        public IEnumerable<ICRUDPlugin> CRUDPlugins
        {
            get { return _pluginManager.Get<ICRUDPlugin>(); }
        }

        /// <summary>
        /// Each invoke method packs the ids into an args object and hands it to a new background
        /// worker, so plugins run off the UI thread.
        /// </summary>
        private void invokeCRUDAdd()
        {
            var args = new CRUDAddArgs(_metadata.Identifier, dataManager.CurrentRecordUniqueId);
            runCRUDInBackground(crudAdd, args);
        }

        private void invokeCRUDUpdate(IEnumerable<KeyValuePair<string, Diff>> diffs)
        {
            // Diffs of internal fields are dropped; the filter is lazy and runs when crudUpdate
            // enumerates it on the worker thread.
            var filteredDiffs = diffs.Where(d => !_metadata.DataMetadata.GetFieldItem(d.Key).IsInternal);
            var args = new CRUDUpdateArgs(_metadata.Identifier, dataManager.CurrentRecordUniqueId, filteredDiffs);
            runCRUDInBackground(crudUpdate, args);
        }

        private void invokeCRUDDispose(int disposedRecordUniqueId, string assetId, string username, DateTime disposalDate, string comment, string buyer, double sellValue)
        {
            var args = new CRUDDisposeArgs(_metadata.Identifier, disposedRecordUniqueId, assetId, username, disposalDate, comment, buyer, sellValue);
            runCRUDInBackground(crudDispose, args);
        }

        private void invokeCRUDDelete(int deletedRecordUniqueId, string assetId)
        {
            var args = new CRUDDeleteArgs(_metadata.Identifier, deletedRecordUniqueId, assetId);
            runCRUDInBackground(crudDelete, args);
        }

        /// <summary>
        /// Each call uses a fresh BackgroundWorker, so notifications for separate operations can
        /// overlap.
        /// </summary>
        private void runCRUDInBackground(DoWorkEventHandler handler, CRUDArgsBase args)
        {
            var worker = new BackgroundWorker();
            worker.DoWork += handler;
            worker.RunWorkerCompleted += workerCompleted;
            worker.RunWorkerAsync(args);
        }

        /// <summary>
        /// BackgroundWorker stores an exception thrown in DoWork in e.Error; it is logged and shown
        /// to the user here.
        /// </summary>
        private void workerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var error = e.Error;
            if (error != null)
            {
                Log.Error(error.Message);
                MessageService.ShowMessage(error.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Plugins run in order; an exception from one stops the loop, so later plugins are not
        /// called for that record.
        /// </summary>
        private void crudAdd(object sender, DoWorkEventArgs e)
        {
            var args = (CRUDAddArgs)e.Argument;
            foreach (var plugin in CRUDPlugins)
            {
                plugin.Add(args.CategoryName, args.InternalId);
            }
        }

        private void crudUpdate(object sender, DoWorkEventArgs e)
        {
            var args = (CRUDUpdateArgs) e.Argument;
            // Plugins receive only the new values, keyed by field name.
            var modifiedValues = args.Diffs.ToDictionary(diff => diff.Key, diff => diff.Value.New);

            foreach (var plugin in CRUDPlugins)
            {
                plugin.Update(args.CategoryName, args.InternalId, modifiedValues);
            }
        }

        /// <summary>
        /// Passes the disposal details captured in CRUDDisposeArgs to each plugin.
        /// </summary>
        private void crudDispose(object sender, DoWorkEventArgs e)
        {
            var args = (CRUDDisposeArgs)e.Argument;
            foreach (var plugin in CRUDPlugins)
            {
                plugin.Dispose(args.CategoryName, args.InternalId, args.AssetId, args.DisposalDate, args.Username, args.Comments, args.Buyer, args.SellValue);
            }
        }

        /// <summary>
        /// Uses the asset id captured before deletion, since the row no longer exists.
        /// </summary>
        private void crudDelete(object sender, DoWorkEventArgs e)
        {
            var args = (CRUDDeleteArgs)e.Argument;
            foreach (var plugin in CRUDPlugins)
            {
                plugin.Delete(args.CategoryName, args.InternalId, args.AssetId);
            }
        }
        #endregion

        #region metadata for tabs

        /// <summary>
        /// Each Show tab property mirrors the matching feature flag of the application descriptor.
        /// </summary>
        public bool ShowDocumentsTab
        {
            get { return ApplicationDescriptor.IsDocumentsOn; }
        }

        public bool ShowPhotosTab
        {
            get { return ApplicationDescriptor.IsPhotosOn; }
        }

        public bool ShowTaxationTab
        {
            get { return ApplicationDescriptor.IsTaxationOn; }
        }

        public bool ShowRisksTab
        {
            get { return ApplicationDescriptor.IsRiskOn; }
        }

        public bool ShowTreatmentsTab
        {
            get { return ApplicationDescriptor.IsTreatmentOn; }
        }

        public bool ShowAssociationsTab
        {
            get { return ApplicationDescriptor.IsAssociatedAssetOn; }
        }

        public bool ShowContactsTab
        {
            get { return ApplicationDescriptor.IsAssetContactOn; }
        }

        public bool ShowWorkManagementTab
        {
            get { return ApplicationDescriptor.IsWorkManagementOn; }
        }

        public bool ShowSustainabilityTab
        {
            get { return ApplicationDescriptor.IsSustainabilityOn; }
        }

        public bool ShowAssessmentsTab
        {
            get { return ApplicationDescriptor.IsAssessmentsOn; }
        }

        /// <summary>
        /// The management permissions are false for disposed or archived records; ReadOnly applies
        /// them to every list tab except Assessments.
        /// </summary>
        public bool CanEditManagementTab
        {
            get
            {
                if (dataManager.IsCurrentRecordDisposed) return false;
                if (dataManager.IsCurrentRecordAnArchive) return false;
                return true;
            }
        }

        public bool CanAddManagementTab
        {
            get
            {
                if (dataManager.IsCurrentRecordDisposed) return false;
                if (dataManager.IsCurrentRecordAnArchive) return false;
                return true;
            }
        }

        public bool CanDeleteManagementTab
        {
            get
            {
                if (dataManager.IsCurrentRecordDisposed) return false;
                if (dataManager.IsCurrentRecordAnArchive) return false;
                return true;
            }
        }

        /// <summary>
        /// The maintenance permissions use the same rule and are applied only to the Assessments
        /// tab.
        /// </summary>
        public bool CanEditMaintanceTab
        {
            get
            {
                if (dataManager.IsCurrentRecordDisposed) return false;
                if (dataManager.IsCurrentRecordAnArchive) return false;
                return true;
            }
        }

        public bool CanAddMaintanceTab
        {
            get
            {
                if (dataManager.IsCurrentRecordDisposed) return false;
                if (dataManager.IsCurrentRecordAnArchive) return false;
                return true;
            }
        }

        public bool CanDeleteMaintanceTab
        {
            get
            {
                if (dataManager.IsCurrentRecordDisposed) return false;
                if (dataManager.IsCurrentRecordAnArchive) return false;
                return true;
            }
        }
        #endregion
    }
}

/*
 * Keeps one asset record form open at a time and moves it between asset categories and the records
 * inside them. The constructor builds one list presenter per asset category, keyed by category
 * identifier. GoToAsset and GoToAdvanceSearch first let the current presenter block the move
 * through ConfirmSaveChanges. They then call SwitchAssetCategory, which disposes the old presenter
 * and form and builds new ones. After that, GoToAsset calls SwitchAsset to show a record, while
 * GoToAdvanceSearch opens the search form. Switching events fire first and can cancel a change;
 * switched events report the result afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls;
using Cysalix.Controls.ProgressControl;
using Cysalix.Controls.PivotTableChartIntegration;
using Cysalix.Controls.Utilities;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using log4net;
using MyData.Components.AssetImpair.Service;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.ApplicationCustomization;
using MyData.Components.CategoryConfig;
using MyData.Components.Component;
using MyData.Components.Search;
using MyData.Components.Security;
using MyData.Components.ValuationPath;
using MyData.Components.GIS;
using MyData.Controls;
using MyData.Data;
using MyData.GIS;
using MyData.Resource;
using Cysalix.Common.ApplicationCustomization;

namespace MyData.Components.Services
{
    /// <summary>
    /// Navigation entry point for asset records; the current presenter and its form are replaced
    /// together and are shared by every navigation method.
    /// </summary>
    public class AssetNavigationService : IAssetNavigationService
    {
        #region Key member variables.
        /// <summary>
        /// Injected dependencies; most are passed on unchanged to each AssetRecordViewPresenter
        /// created in SwitchAssetCategory.
        /// </summary>
        private readonly IMyDataPackageDescriptor _myDataPackageDescriptor;
        private readonly IApplicationResourceDescriptor _applicationResourceDescriptor;
        private readonly IXmlResourceService _xmlResourceService;
        private readonly IControlBuilderService _builderService;
        private readonly IGisProductLocator _gisProductLocator;
        private readonly IAssetRegisterGisFacade _assetRegisterGisFacade;
        private readonly IAssetSearchService _assetSearchService;

        private readonly IAccessControlManager _accessControlManager;
        private readonly IMessageService _messageService;
        private readonly PluginManager _pluginManager;
        private readonly IDatabaseService _databaseService;
        private readonly ICreateNewPluginManager _createNewPluginManager;
        private readonly ICategoryConfigurationManager _categoryConfigurationManager;
        private readonly IAssetDeleteValidationService _assetDeleteValidationService;
        private readonly IValuationPathService _valuationPathService;
        private readonly IImpairmentService _impairmentService;
        /// <summary>
        /// Null until a category has been opened, and again after SwitchAssetCategory is called
        /// with a null category.
        /// </summary>
        private AssetRecordViewPresenter _currentFormPresenter;

        /// <summary>
        /// Form built for _currentFormPresenter; closed and disposed before the presenter whenever
        /// the category changes.
        /// </summary>
        private AssetRecordView _currentForm;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(AssetNavigationService));

        #endregion

        #region Constructor
        public AssetNavigationService(IGisProductLocator gisProductLocator, IAssetRegisterGisFacade assetRegisterGisFacade,
            IAssetRegisterService assetRegisterService, IMyDataPackageDescriptor myDataPackageDescriptor,
            IApplicationResourceDescriptor applicationResourceDescriptor, IXmlResourceService xmlResourceService, 
            IControlBuilderService builderService, 
            IAssetSearchService assetSearchService,
            IAccessControlManager accessControlManager, 
            IMessageService messageService,
            PluginManager pluginManager,
            IDatabaseService objectFactory, ICreateNewPluginManager createNewPluginManager,
            ICategoryConfigurationManager categoryConfigurationManager, IAssetDeleteValidationService assetDeleteValidationService, IValuationPathService valuationPathService, IImpairmentService impairmentService)
        {
            _myDataPackageDescriptor = myDataPackageDescriptor;
            _applicationResourceDescriptor = applicationResourceDescriptor;
            _xmlResourceService = xmlResourceService;
            // Stored through a private property; the constructor reads it straight away, so a null
            // argument fails at the dictionary setup below.
            this.assetRegisterService = assetRegisterService;
            _builderService = builderService;
            _gisProductLocator = gisProductLocator;
            _assetRegisterGisFacade=assetRegisterGisFacade;
            _assetSearchService = assetSearchService;
            _accessControlManager= accessControlManager;
            _messageService = messageService;
            _pluginManager = pluginManager;
            _databaseService = objectFactory;
            _createNewPluginManager = createNewPluginManager;
            _categoryConfigurationManager = categoryConfigurationManager;
            _assetDeleteValidationService = assetDeleteValidationService;
            _valuationPathService = valuationPathService;
            _impairmentService = impairmentService;

            // The category count is only used as the initial capacity; the dictionary is filled by
            // initAssetCategoryList.
            assetCategoryListPresenters = new Dictionary<string, AssetCategoryListPresenter>(assetRegisterService.AssetCategoriesCount);
            initAssetCategoryList();
        }

        /// <summary>
        /// Creates one AssetCategoryListPresenter per category, visited in display-name order.
        /// Dictionary.Add throws if two categories share an identifier.
        /// </summary>
        private void initAssetCategoryList()
        {
            foreach (var ac in
               assetRegisterService.GetAllAssetCategories().OrderBy(item => item.UIMetadata.DisplayName))
            {
                // The same filter column names are given to every category's list presenter.
                string[] filterFieldsName = { "uniqueID", "invisible", "assetID", "assetName", "segmentID", "zone", "suburb", "locality", "hierarchy", "assetType", "assetSubType", "assetClass", "assetSubClass", "financialClass", "financialSubClass", "roadName", "roadNumber", "costCentre", "originalAssetID", "GID" };
                var listPresenter = new AssetCategoryListPresenter(ac, filterFieldsName, _databaseService);
                assetCategoryListPresenters.Add(ac.Identifier, listPresenter);
            }
        }

        #endregion

        #region Member properties

        /// <summary>
        /// Set once in the constructor; the null checks in the navigation methods test this
        /// property.
        /// </summary>
        private IAssetRegisterService assetRegisterService { get; set; }

        /// <summary>
        /// Keyed by IAssetCategoryMetadata.Identifier; SwitchAssetCategory looks presenters up
        /// here, so categories added after construction have no entry.
        /// </summary>
        private readonly Dictionary<string, AssetCategoryListPresenter> assetCategoryListPresenters;

        /// <summary>
        /// Exposes the dictionary's values directly, with no copy.
        /// </summary>
        public IEnumerable<AssetCategoryListPresenter> AssetCategoryListPresenters
        {
            get
            {
                return assetCategoryListPresenters.Values;
            }
        }
        #endregion

        #region IAssetNavigationService Members

        /// <summary>
        /// Navigates to a record by unique ID. A null category switches to no category: the open
        /// form is closed, then SwitchAsset finds no presenter and the call returns Failed.
        /// </summary>
        public NavigationResponse GoToAsset(string assetCategory, int uniqueID, DateTime? archivedDate = null, string tabIdentity = null)
        {
            if (assetRegisterService != null)
            {
                // A true result from ConfirmSaveChanges stops navigation before anything is
                // closed, so the current form stays as it is.
                if (_currentFormPresenter != null && _currentFormPresenter.ConfirmSaveChanges())
                {
                    return NavigationResponse.Failed;
                }

                if (assetCategory == null || assetRegisterService.ContainsAsset(assetCategory))
                {
                    //Switch to specified asset category.
                    IAssetCategoryMetadata ac = assetCategory == null ? null : assetRegisterService.GetAssetCategoryByIdentifier(assetCategory);

                    var switchToAssetCategoryResult = SwitchAssetCategory(ac);
                    // A None result means the category is already open; it falls through so only
                    // the record changes.
                    if (switchToAssetCategoryResult == NavigationResponse.Failed || switchToAssetCategoryResult == NavigationResponse.Cancelled)
                    {
                        return switchToAssetCategoryResult;
                    }

                    //Switch to the  specified asset.
                    var result = SwitchAsset(uniqueID);
                    // The archived date and tab are applied only after a successful switch, so the
                    // presenter is already showing the target record.
                    if (result == NavigationResponse.Successed && archivedDate != null && _currentFormPresenter != null)
                    {
                        _currentFormPresenter.ShowArchivedDate(archivedDate.Value);
                    }
                    // The cast requires the presenter to implement INavigationTab, otherwise it
                    // throws InvalidCastException.
                    if (result == NavigationResponse.Successed && _currentFormPresenter != null && !string.IsNullOrEmpty(tabIdentity))
                    {
                        ((INavigationTab)_currentFormPresenter).ShowStaticTab(tabIdentity);
                    }
                    return result;
                }
                // Reached only when a non-null identifier is not known to the register service.
                Logger.Error(string.Format("Asset category {0} not existed", assetCategory));
            }
            return NavigationResponse.Failed;
        }

        /// <summary>
        /// Resolves a business asset ID to a unique ID, then delegates to the unique-ID overload
        /// with no archived date.
        /// </summary>
        public NavigationResponse GoToAsset(string assetCategory, string assetId, string tabIdentity = null)
        {
            if (assetRegisterService != null && assetRegisterService.ContainsAsset(assetCategory))
            {
                var ac = assetRegisterService.GetAssetCategoryByIdentifier(assetCategory);
                var repository = new DatabaseRepository(ac.DataMetadata, _databaseService);
                // The asset ID is passed as the @p parameter rather than formatted into the SQL
                // text.
                var whereStr = string.Format("{0} = @p", "assetID"); 
                var param = new Dictionary<string, object>() { { "@p", assetId } };
                var wherePackage = new WherePackage(whereStr, param);
                var dataTable = repository.GetRows(wherePackage, (DbConnection)null);
                // If several rows share the asset ID, the first row returned is used; no rows logs
                // an error and returns Failed.
                if (dataTable.Rows.Count > 0)
                {
                    // The unboxing cast needs the uniqueID column to hold an int and throws
                    // InvalidCastException otherwise.
                    var uniqueId = (int)dataTable.Rows[0]["uniqueID"];
                    return GoToAsset(assetCategory, uniqueId, null, tabIdentity);
                }
                Logger.Error(string.Format("Asset ID {0} in asset category {1} not existed", assetId, assetCategory));
            }
            return NavigationResponse.Failed;
        }

        /// <summary>
        /// Switches to the category, then opens the advanced search form and preselects the named
        /// profile if it exists.
        /// </summary>
        public NavigationResponse GoToAdvanceSearch(string assetCategory, string profile)
        {
            // A null or empty category is rejected here, before any form is touched.
            if (string.IsNullOrEmpty(assetCategory))
            {
                Logger.Warn("GoToAdvanceSearch(): Empty asset category.");
                return NavigationResponse.Failed;
            }

            // An empty profile only logs a warning; the search form still opens with no profile
            // selected.
            if (string.IsNullOrEmpty(profile))
            {
                Logger.Warn("GoToAdvanceSearch(): Empty search profile.");
            }

            // Same save check and category switch as in GoToAsset.
            if (assetRegisterService != null)
            {
                if (_currentFormPresenter != null && _currentFormPresenter.ConfirmSaveChanges())
                {
                    return NavigationResponse.Failed;
                }

                if (assetCategory == null || assetRegisterService.ContainsAsset(assetCategory))
                {
                    //Switch to specified asset category.
                    IAssetCategoryMetadata ac = assetCategory == null ? null : assetRegisterService.GetAssetCategoryByIdentifier(assetCategory);

                    var switchToAssetCategoryResult = SwitchAssetCategory(ac);
                    if (switchToAssetCategoryResult == NavigationResponse.Failed || switchToAssetCategoryResult == NavigationResponse.Cancelled)
                    {
                        return switchToAssetCategoryResult;
                    }

                    #region [Open Avance Search Form]
                    // This check runs after the category switch, so returning Failed here leaves
                    // the new category open.
                    if (_assetSearchService == null || _gisProductLocator == null)
                    {
                        return NavigationResponse.Failed;
                    }
                    var formSearchAdvancedAsset = new Search.SearchAdvancedAssetForm(_gisProductLocator,
                        assetRegisterService, _assetSearchService, assetCategory, false, false);
                    // The current form, which may have just been rebuilt, is used as the parent.
                    UIHelper.ShowForm(formSearchAdvancedAsset, _currentForm, false, FormStartPosition.CenterParent);

                    var profileList = formSearchAdvancedAsset.GetProfiles();
                    // Matches the profile name exactly; an entry that is not a SearchProfile gives
                    // null and is treated as not found.
                    var searchProfile = profileList.FirstOrDefault(p => p.Name == profile) as SearchProfile;
                    if (searchProfile != null)
                    {
                        formSearchAdvancedAsset.SetSelectedProfileToComboBox(searchProfile.Name);
                        formSearchAdvancedAsset.LoadProfile(searchProfile);
                    }
                    else
                    {
                        Logger.Warn(string.Format("Search profile {0} not found", profile));
                    }
                    #endregion
                    // Returns Successed even when the profile was not found, because the form is
                    // already shown.
                    return NavigationResponse.Successed;

                }
                Logger.Error(string.Format("Asset category {0} not existed", assetCategory));
            }
            return NavigationResponse.Failed;
        }


        /// <summary>
        /// Returns the data table name, not the display name; null when no category is open.
        /// </summary>
        public string CurrentAssetCategoryName
        {
            get
            {
                if (_currentFormPresenter != null)
                    return _currentFormPresenter.Metadata.DataMetadata.TableName;
                return null;
            }
        }

        public AssetRecordViewPresenter CurrentFormPresenter
        {
            get { return _currentFormPresenter; }
        }

        /// <summary>
        /// Does nothing when no category is open.
        /// </summary>
        public void EnsureRecordViewVisible()
        {
            if (_currentFormPresenter != null)
            {
                _currentFormPresenter.EnsureFormVisible();
            }
        }

        /// <summary>
        /// Handlers can set Cancel on the args; SwitchAssetCategory reads it after firing.
        /// </summary>
        public event SwitchingAssetCategoryEventHandler AssetCategorySwitching;

        /// <summary>
        /// Raised after the new form is built and its presenter's events are attached.
        /// </summary>
        public event EventHandler<CategorySwitchedEventArgs> AssetCategorySwitched;

        /// <summary>
        /// Handlers can set Cancel on the args to stop SwitchAsset before the record changes.
        /// </summary>
        public event SwitchingAssetEventHandler AssetSwitching;

        /// <summary>
        /// Raised after ShowRecord, even when the requested record was not found.
        /// </summary>
        public event AssetSwitchedEventHandler AssetSwitched;

        #endregion

        #region Asset category.

        /// <summary>
        /// Returns None when ac is the same metadata object that is already open, Cancelled when a
        /// handler cancels, and Successed otherwise. That includes a null ac, which only closes the
        /// current form.
        /// </summary>
        private NavigationResponse SwitchAssetCategory(IAssetCategoryMetadata ac)
        {
            //Prepare the SwitchingAssetCategory event.
            if (_currentFormPresenter == null || ac != _currentFormPresenter.Metadata) //Incase SwitchAsset was called as the result from SwitchAssetCategory.
            {
                // From and to are table names; either is null when there is no category on that
                // side.
                var from = _currentFormPresenter == null ? null : _currentFormPresenter.Metadata.DataMetadata.TableName;
                var to = ac == null ? null : ac.DataMetadata.TableName;
                var args = new SwitchingAssetCategoryEventArgs(from, to);
                fireAssetCategorySwitching(args);

                if (!args.Cancel)
                {
                    try
                    {
                        // The progress display is closed in the finally block, even if building
                        // the form throws.
                        UILoadProgressHelper.Show(this, String.Format("Loading {0}...", (ac == null ? string.Empty : ac.UIMetadata.DisplayName)));
                        //keep record.
                        if (_currentFormPresenter != null)
                        {
                            _currentFormPresenter.ShowRecord(-1); //Be sure the form is showing a valid recordview, page control and grid are not null;//Incase SwitchAsset was called as the result from SwitchAssetCategory.
                            // Detaching before disposal stops RecordAdded on the old presenter
                            // from calling SwitchAsset on the replacement.
                            detachEvents(_currentFormPresenter);

                            if (_currentForm != null)
                            {
                                // The form is closed and disposed before its presenter, and both
                                // fields are cleared, so a null ac leaves no category open.
                                _currentForm.Close();
                                _currentForm.Dispose();
                                _currentForm = null;
                            }
                            _currentFormPresenter.Dispose();
                            _currentFormPresenter = null;
                        }

                        if (ac != null)
                        {
                            // The indexer throws KeyNotFoundException for a category that was not
                            // loaded by initAssetCategoryList.
                            AssetCategoryListPresenter listPresenter = assetCategoryListPresenters[ac.Identifier];
                            //构造AssetRecordViewPresenter
                            _currentFormPresenter = new AssetRecordViewPresenter(listPresenter, _gisProductLocator, _assetRegisterGisFacade, ac,
                                assetRegisterService, this, _builderService, _myDataPackageDescriptor,
                                _applicationResourceDescriptor, _assetSearchService,
                                _accessControlManager, _messageService,
                                _pluginManager, _databaseService, _createNewPluginManager,
                                _categoryConfigurationManager, _xmlResourceService, _assetDeleteValidationService, _impairmentService, _valuationPathService);

                            //构造AssetRecordView

                            _currentForm = new AssetRecordView(_currentFormPresenter, _xmlResourceService);

                            //Build the form.
                            var controlReferences = ac.UIMetadata.BuildForm(_currentForm.MainControl,
                                ac.DataMetadata, _currentFormPresenter.BindingService.BindingSource, _builderService);
                            // The built controls are handed to the form after the UI metadata has
                            // bound them to the presenter's binding source.
                            _currentForm.SetControlReferences(controlReferences);

                            // Every newly opened category starts read-only.
                            _currentFormPresenter.ReadOnly = true;

                            // Must stay paired with detachEvents above so each presenter is
                            // subscribed exactly once.
                            attachEvents(_currentFormPresenter);

                            // Fired only when a new form exists; a switch to a null category
                            // raises no switched event.
                            fireAssetCategorySwitched(_currentForm);
                        }
                        return NavigationResponse.Successed;
                    }
                    finally
                    {
                        UILoadProgressHelper.Close(this);
                    }
                }
                //switching event canceled.
                return NavigationResponse.Cancelled;

            }
            //No need to switch , already in the specified asset category.
            EnsureRecordViewVisible();
            return NavigationResponse.None;
        }


        /// <summary>
        /// Subscribes to RecordAdded so a newly added record is shown straight away.
        /// </summary>
        private void attachEvents(AssetRecordViewPresenter presenter)
        {
            presenter.RecordAdded += presenter_RecordAdded;
        }

        private void detachEvents(AssetRecordViewPresenter presenter)
        {
            presenter.RecordAdded -= presenter_RecordAdded;
        }

        /// <summary>
        /// The navigation result is ignored; a cancelled or failed switch simply leaves the current
        /// record shown.
        /// </summary>
        void presenter_RecordAdded(int uniqueId)
        {
            SwitchAsset(uniqueId);
        }


        /// <summary>
        /// Invoked synchronously, so every handler has had its chance to set Cancel before the
        /// caller reads it.
        /// </summary>
        private void fireAssetCategorySwitching(SwitchingAssetCategoryEventArgs args)
        {
            if (AssetCategorySwitching != null)
                AssetCategorySwitching(args);
        }

        /// <summary>
        /// The sender is this service, and the args carry the newly built form.
        /// </summary>
        private void fireAssetCategorySwitched(AssetRecordView assetRecordView)
        {
            if (AssetCategorySwitched != null)
                AssetCategorySwitched(this, new CategorySwitchedEventArgs(assetRecordView));
        }
        #endregion

        #region asset.


        /// <summary>
        /// Shows the record with the given unique ID in the open category. Needs a presenter, so it
        /// is only meaningful after SwitchAssetCategory has built one.
        /// </summary>
        private NavigationResponse SwitchAsset(int uniqueID)
        {
            //Always keep someone opening.
            if (_currentFormPresenter == null)
            {
                Logger.Error("Can not navigate to asset record when asset category is not null.");
                return NavigationResponse.Failed;
            }

            // The args carry the table name, the unique ID shown now and the requested unique ID.
            var args = new SwitchingAssetEventArgs(_currentFormPresenter.Metadata.DataMetadata.TableName
                                                   , _currentFormPresenter.DataManager.CurrentRecordUniqueId,
                                                   uniqueID);

            fireAssetSwitching(args);

            if (!args.Cancel)
            {
                //Current asset.
                int currentAssetUniqueID = _currentFormPresenter.DataManager.CurrentRecordUniqueId;

                // The previous ID is captured before ShowRecord so the switched event can report
                // both ends of the move.
                _currentFormPresenter.ShowRecord(uniqueID);

                //Fire AssetSwitched Event( equvalent to record positon changed) .
                fireAssetSwitched(currentAssetUniqueID);

                // A missing record is reported to the user only for positive IDs. For example,
                // SwitchAsset(0) with no matching record only logs and returns Successed.
                if (_currentFormPresenter.DataManager.CurrentRecord == null)
                {
                    string msg = string.Format(
                        "Record with unique ID {0} does not exist in {1}. It may have been deleted by another user.",
                        uniqueID, _currentFormPresenter.Metadata.UIMetadata.DisplayName);
                    Logger.Info(msg);

                    if (uniqueID > 0)
                    {
                        XtraMessageBox.Show(_currentForm, msg, "Error loading asset");
                        return NavigationResponse.Failed;
                    }
                }
                return NavigationResponse.Successed;
            }
            return NavigationResponse.Cancelled;
        }

        /// <summary>
        /// The to ID is read after ShowRecord, so it is whatever record the presenter actually
        /// ended on.
        /// </summary>
        private void fireAssetSwitched(int fromId)
        {
            if (AssetSwitched != null)
                AssetSwitched(new AssetSwitchedEventArgs(_currentFormPresenter.Metadata.DataMetadata.TableName,
                                                         fromId, _currentFormPresenter.DataManager.CurrentRecordUniqueId));
        }

        /// <summary>
        /// Called before the current record changes; SwitchAsset returns Cancelled if any handler
        /// sets Cancel.
        /// </summary>
        private void fireAssetSwitching(SwitchingAssetEventArgs args)
        {
            if (AssetSwitching != null)
                AssetSwitching(args);
        }
        #endregion

    }
}

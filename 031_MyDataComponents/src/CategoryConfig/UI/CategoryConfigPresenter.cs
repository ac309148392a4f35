/*
 * Shows a modal dialog for editing each category's configuration and its master create-new plugin,
 * and saves the edits only when the dialog returns OK. ShowView first builds one model per stored
 * category by joining the configuration manager's details with the plugin manager's
 * category-to-plugin map. It passes this presenter and the plugin list to the view and keeps the
 * same model array, so the view's edits are read back from it on save. Saving turns the models
 * into configuration details and a category-to-plugin dictionary and hands each to its manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MyData.Components.Services;
using MyData.SupportedPlugin;
using MyData.SupportedPlugin.CreateNew;
using MyData.Components.Security;

namespace MyData.Components.CategoryConfig.UI
{
    public class CategoryConfigPresenter : ICategoryConfigPresenter, MyData.Components.Security.IAccessControllable
    {
        private readonly ISupportsCreateNew[] _supportedPlugins;
        private readonly ICategoryConfigurationManager _categoryConfigurationManager;
        private readonly ICreateNewPluginManager _createNewPluginManager;
        private readonly IAccessControlManager _manager;

        /// <summary>
        /// Null until ShowView runs and rebuilt on each call; the view reaches it through
        /// CategoryConfigModels, and SaveChanges reads this same array, so edits must be made on
        /// these model objects.
        /// </summary>
        private CategoryConfigModel[] _categoryConfigModelDataSource;
        private readonly IMessageService _messageService;
        private readonly IAssetIDPatternService _patternService;
        private readonly IAssetRegisterService _assetRegisterService;

        public CategoryConfigPresenter(ICategoryConfigurationManager categoryConfigurationManager, 
                ICreateNewPluginManager createNewPluginManager, IAssetRegisterService assetRegisterService,
                IAssetIDPatternService patternService, IAccessControlManager accessControlManager, 
                IMessageService messageService)
        {
            this._categoryConfigurationManager = categoryConfigurationManager;
            this._createNewPluginManager = createNewPluginManager;
            this._assetRegisterService = assetRegisterService;
            this._patternService = patternService;
            // ToArray copies the plugin sequence once at construction, so every dialog gets the
            // plugins known at that time.
            this._supportedPlugins = _createNewPluginManager.SupportCreateNewPlugins.ToArray();
            this._manager = accessControlManager;
            this._messageService = messageService;
        }

        public CategoryConfigModel[] CategoryConfigModels {
            get { return _categoryConfigModelDataSource; }
        }

        public WebserviceCategoryMode[] WebserviceCategoryModeOptions {
            get {
                // Builds a new array on each get, always in the order CUSTOM, FULL,
                // FULL_READ_ONLY, NONE.
                List<WebserviceCategoryMode> list= new List<WebserviceCategoryMode>();
                list.Add(WebserviceCategoryMode.CUSTOM);
                list.Add(WebserviceCategoryMode.FULL);
                list.Add(WebserviceCategoryMode.FULL_READ_ONLY);
                list.Add(WebserviceCategoryMode.NONE);
                return list.ToArray();
            }
        }
        
        public IAssetIDPatternService PatternService {
            get { return _patternService; }
        }

        public IAssetRegisterService AssetRegisterService {
            get { return _assetRegisterService; }
        }

        public bool IsSelectedPlugInOfMasterType(string pluginName)
        {
            return _createNewPluginManager.IsSelectedPlugInOfMasterType(pluginName);
        }

        /// <summary>
        /// Any result other than OK, including closing the window, returns Cancel without saving
        /// anything.
        /// </summary>
        public DialogResult ShowView(Form parentForm)
        {
            this._categoryConfigModelDataSource = CreateDataSource();
            using (CategoryConfigView view = new CategoryConfigView(this, _supportedPlugins))
            {
                view.ShowDialog(parentForm);
                if (view.DialogResult == DialogResult.OK)
                {
                    this.SaveChanges(this._categoryConfigModelDataSource);
                    view.Close();
                    return view.DialogResult;
                }
            }
            return DialogResult.Cancel;
        }

        public IAccessControlManager Manager
        {
            get { return _manager; }
        }

        public IMessageService MessageService
        {
            get { return _messageService; }
        }

        /// <summary>
        /// Fixed value reported through IAccessControllable, alongside Manager and MessageService.
        /// </summary>
        public string AccessType {
            get { return "System"; }
        }

        /// <summary>
        /// Configurations are saved before master plugins, and each step is skipped when its
        /// conversion yields null or nothing; for example, if no model has a master plugin,
        /// AssignMasterPlugins is not called.
        /// </summary>
        private void SaveChanges(CategoryConfigModel[] models) {
            CategoryConfigurationDetails[] details = ConvertToCategoryConfigurationDetails(models);
            if ( details != null && details.Any()) {
                this._categoryConfigurationManager.SaveConfigurations(details);
            }

            Dictionary<string, ISupportsCreateNew> plugins = ConvertToMasterPlugins(models);
            if (plugins != null && plugins.Any()) {
                this._createNewPluginManager.AssignMasterPlugins(plugins);
            }
        }

        #region Private Helper

        private CategoryConfigModel[] CreateDataSource() {
            List<CategoryConfigModel> list = new List<CategoryConfigModel>();
            CategoryConfigurationDetails[] details = _categoryConfigurationManager.GetAllCategoriesConfigurations();
            var masterPlugins = _createNewPluginManager.GetAllCategoriesMasterPlugins();

            foreach (CategoryConfigurationDetails detail in details)
            {
                ISupportsCreateNew masterPlugin = null;
                // A category with no entry in the master map gets a null plugin, and its display
                // name becomes "**Missing plugin** " followed by the type name the plugin manager
                // reports for that category.
                if (masterPlugins.ContainsKey(detail.CategoryIdentifier))
                {
                    masterPlugin = masterPlugins[detail.CategoryIdentifier];
                }

                CategoryConfigModel model = new CategoryConfigModel(detail, masterPlugin);
                if(masterPlugin == null) {
                    string pluginType = _createNewPluginManager.GetMasterPluginType(detail.CategoryIdentifier);
                    model.PluginDisplayName = "**Missing plugin** " + pluginType;
                }

                list.Add(model);
            }
            return list.ToArray();
        }

        private CategoryConfigurationDetails[] ConvertToCategoryConfigurationDetails(CategoryConfigModel[] models) {
            // Null rather than an empty array for missing or empty input, which SaveChanges checks
            // before saving.
            if (models == null || models.Count() == 0) {
                return null;
            }
            return models.Select(m => {
                CategoryConfigurationDetails d = new CategoryConfigurationDetails();
                d.AllowCreate = m.AllowCreate;
                // The single AllowDataExchange flag sets both import and export, so after saving
                // the two always match.
                d.AllowDataExchangeImport = m.AllowDataExchange;
                d.AllowDataExchangeExport = m.AllowDataExchange;
                d.AllowDeleteOrDispose = m.AllowDeleteOrDispose;
                d.AllowUpdate = m.AllowUpdate;
                d.CategoryDisplayName = m.CategoryDisplayName;
                d.CategoryIdentifier = m.CategoryIdentifier;
                d.WebserviceCategoryMode = m.WebserviceCategoryMode;
                return d;
            }).ToArray();
        }

        private Dictionary<string, ISupportsCreateNew> ConvertToMasterPlugins(CategoryConfigModel[] models)
        {
            if (models == null || models.Count() == 0)
            {
                return null;
            }
            // Models without a master plugin are dropped, so their categories are not sent to
            // AssignMasterPlugins; two models with the same CategoryIdentifier make ToDictionary
            // throw an ArgumentException.
            return models.Where(m => m.MasterPlugin != null).ToDictionary(m => m.CategoryIdentifier, m => m.MasterPlugin);
        }

        #endregion
    }
}

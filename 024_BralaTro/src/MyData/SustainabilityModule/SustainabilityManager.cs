/*
 * Hosts the sustainability module inside the main application. It builds the module's main form
 * with its list controls, adds a navigation group that opens the raw data view, and caches assets
 * that raw energy activity records refer to. Construction stores the services in fields, several
 * of them static. It then registers the controls, checks the asset register service and fills the
 * static asset cache from the database. The static GetAsset and GetAssetCategoryMetaData read that
 * shared state, so they need a manager to have been constructed first; GetAsset also caches rows
 * it loads on a miss.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using log4net;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.GIS;
using MyData.Components.Modularization;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.Data;
using MyData.SustainabilityModule.Controls;
using MyData.SustainabilityModule.Modules;
using MyData.Util;

#endregion

namespace MyData.SustainabilityModule
{
    public class SustainabilityManager : IMDModule
    {
        #region Fields
        private static readonly ILog logger = LogManager.GetLogger(typeof(SustainabilityManager));
        /// <summary>
        /// Created with the manager; every registered module control is shown inside this form.
        /// </summary>
        private readonly SustainabilityMainForm mainForm = new SustainabilityMainForm();
        /// <summary>
        /// Static so the static lookups below can use it; each new manager overwrites it.
        /// </summary>
        private static IAssetRegisterService _assetRegisterService;
        private readonly IAssetSearchService assetSearchService;
        private readonly IGisProductLocator gisProductLocator;
        /// <summary>
        /// Maps each ModuleType to the one control that ShowModule displays for it.
        /// </summary>
        private Dictionary<ModuleType, ModuleControl> moduelTypeAndControlList;
        private readonly Form parentForm;//main application form

        #endregion

        #region Private Method
        /// <summary>
        /// The database service must be set before Initialize, because InitAssetLookup opens a
        /// connection through it.
        /// </summary>
        public SustainabilityManager(Form parentForm, IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IGisProductLocator gisProductLocator, Cysalix.Data.Database.IDatabaseService iproviderObjectFactory)
        {
            this.parentForm = parentForm;
            _assetRegisterService = assetRegisterService;
            this.assetSearchService = assetSearchService;
            this.gisProductLocator = gisProductLocator;
            databaseService = iproviderObjectFactory;
            Initialize();
        }

        private void Initialize()
        {
            // The null check runs before InitAssetLookup, which asks the asset register service
            // for every category.
            RegisterModuleControls();
            guard();
            InitAssetLookup();
        }

        private void guard()
        {
            //security check for null
            if (_assetRegisterService == null)
            {
                // not Throw Argument Null Exception because this happens on startup
                var exceptionMessage = "Asset register service is not initialized in Sustainability module";
                logger.Fatal(exceptionMessage);
                throw new NullReferenceException(exceptionMessage);
            }
        }
        /// <summary>
        /// Keyed by asset category table name, then by uniqueID; replaced on every construction and
        /// grown by GetAsset on cache misses.
        /// </summary>
        public static Dictionary<string, IDictionary<int, IAsset>> AssetLookup;
        
        private void InitAssetLookup()
        {
            AssetLookup = new Dictionary<string, IDictionary<int, IAsset>>();
            using (var conn = databaseService.CreateConnection())
            {
                conn.Open();
                // Formatted twice: the doubled braces survive the first pass as {0}, which the
                // per-category pass fills with the table name.
                const string selstring = "Select Distinct [{{0}}].[{0}],[{{0}}].[{1}],[{{0}}].[{2}] From [{3}] " +
                                          "Inner Join [{{0}}] On ([{3}].[{4}] = '{{0}}' AND [{3}].[{5}] = [{{0}}].[{0}])";
                var assetCross = string.Format(selstring, "uniqueID", "assetID", "zone", "EnergyActivityDataRaw", "AssetCategory", "AssetUniqueID");
                foreach (var assetCategory in _assetRegisterService.GetAllAssetCategories())
                {
                    var lookupRef = new Dictionary<int, IAsset>();
                    // Registered before the query, so a category with no matching raw data still
                    // has an empty entry; Add throws if two categories share a table name.
                    AssetLookup.Add(assetCategory.DataMetadata.TableName, lookupRef);

                    using (var command = conn.CreateCommand())
                    {
                        // Example: for table Pumps the query selects Pumps.uniqueID, assetID and
                        // zone for EnergyActivityDataRaw rows with AssetCategory = 'Pumps' and
                        // AssetUniqueID equal to Pumps.uniqueID.
                        command.CommandText = string.Format(assetCross, assetCategory.DataMetadata.TableName);
                        var da = databaseService.CreateDataAdapter();
                        var dt = new DataTable(assetCategory.DataMetadata.TableName);
                        da.SelectCommand = command;
                        da.Fill(dt);
                        if (dt.DefaultView.Count == 0)
                            continue;

                        for (int i = 0; i < dt.DefaultView.Count; i++)
                        {
                            var drv = dt.DefaultView[i];
                            int uid = MDUtilities.ConvertToInt32(drv["uniqueID"]);
                            var assset = Components.Asset.Create(assetCategory.UIMetadata.DisplayName, drv);
                            // Add throws ArgumentException if the same uniqueID comes back twice
                            // for one table.
                            lookupRef.Add(uid, assset);

                        }
                    }
                }

                
            }
        }

        /// <summary>
        /// Returns null when the register service is not set, the name is null or empty, or the
        /// register does not contain it; otherwise returns the register's category for that
        /// identifier.
        /// </summary>
        public static IAssetCategoryMetadata GetAssetCategoryMetaData(string assetName)
        {
            if (_assetRegisterService == null)
            {
                logger.Warn("Asset provider is not initialized in Sustainability Manager");
                return null;
            }

            if (string.IsNullOrEmpty(assetName))
                return null;
            if (!_assetRegisterService.ContainsAsset(assetName))
                return null;

            return _assetRegisterService.GetAssetCategoryByIdentifier(assetName);
        }

        /// <summary>
        /// Static and shared with GetAsset, which builds repositories from it on cache misses.
        /// </summary>
        private static Cysalix.Data.Database.IDatabaseService databaseService;

        /// <summary>
        /// Replaces the map and registers each control with the main form; both controls receive
        /// the same three services.
        /// </summary>
        public void RegisterModuleControls()
        {
            moduelTypeAndControlList = new Dictionary<ModuleType, ModuleControl>();

            moduelTypeAndControlList.Add(ModuleType.RawDataCollection,
                                         new RawDataListUserControl(_assetRegisterService, assetSearchService,
                                                                    gisProductLocator));
            moduelTypeAndControlList.Add(ModuleType.NGERReport,
                                         new NGERReportListUserControl(_assetRegisterService, assetSearchService,
                                                                       gisProductLocator));
            
            foreach (KeyValuePair<ModuleType, ModuleControl> item in moduelTypeAndControlList)
            {
                mainForm.RegisterModuleControl(item);
            }
        }

        public void ShowModule(ModuleType type)
        {
            mainForm.ShowModule(type);
        }

        #endregion

        #region Public Method

        #region IMDModule Implementation

        public string Name
        {
            get { return "Cysalix Sustainability Module"; }
        }

        public string FormName
        {
            get { return "Sustainability Form"; }
        }

        public string DisplayName
        {
            get { return "Sustainability"; }
        }

        public string DataExchangeName
        {
            get { return "Sustainability Data Exchange"; }
        }

        public string AlternativeName
        {
            get { return DisplayName; }
        }

        public void Init()
        {
            throw new NotImplementedException();
        }

        public void RegisterDataStore()
        {
        }

        /// <summary>
        /// Adds a group captioned with DisplayName to the host navigation bar and hosts a
        /// NavPaneControl inside it as a control container.
        /// </summary>
        public void RegisterMainNavPane(NavBarControl mainNavBarControl)
        {
            var mainGroup = new NavBarGroup(DisplayName)
                {
                    LargeImage =  ModuleResources.Sustainability
                };

            mainNavBarControl.BeginUpdate();
            mainNavBarControl.Groups.Add(mainGroup);
            mainNavBarControl.EndUpdate();

            //create navigation pane container
            var navPaneContainer = new NavBarGroupControlContainer();
            mainGroup.GroupStyle = NavBarGroupStyle.ControlContainer;
            mainGroup.ControlContainer = navPaneContainer;
            navPaneContainer.SuspendLayout();

            //add navigation user control to the container
            var navPaneControl = new NavPaneControl(this);
            navPaneContainer.Controls.Add(navPaneControl);

            navPaneContainer.ResumeLayout();

            // Selecting this group in the navigation bar opens the raw data collection view.
            mainNavBarControl.ActiveGroupChanged += mainNavBarControl_ActiveGroupChanged;

            // Without a parent form, the main form is left without an MDI parent.
            if (parentForm != null)
            {
                mainForm.MdiParent = parentForm;
            }
        }

        private void mainNavBarControl_ActiveGroupChanged(object sender, NavBarGroupEventArgs e)
        {
            // Groups are matched by caption, so renaming DisplayName also changes which group
            // triggers this.
            if(e.Group.Caption == this.DisplayName)
            {
                ShowModule(ModuleType.RawDataCollection);
            }
        }

        public void RegisterTools()
        {
            throw new NotImplementedException();
        }


        public void RegisterReports(ToolStripMenuItem parentItem)
        {
        }

        #endregion

        #endregion

        /// <summary>
        /// Returns the cached asset, or on a miss loads the row by uniqueID through a repository
        /// for the category and caches it. Example: GetAsset("Pumps", 42) with 42 uncached runs a
        /// query filtered by uniqueID = 42. A null lookup, an empty or unknown category, or no
        /// matching row yields a not-available asset instead of null.
        /// </summary>
        internal static IAsset GetAsset(string assetCategory, int uniqueID)
        {
            if (AssetLookup != null && !string.IsNullOrEmpty( assetCategory ))
            {
                if (AssetLookup.ContainsKey(assetCategory))
                {
                    if (AssetLookup[assetCategory].ContainsKey(uniqueID))
                    {
                        return AssetLookup[assetCategory][uniqueID];
                    }
                    else
                    {
                        // Only categories already present as lookup keys reach this query.
                        var assetCat = _assetRegisterService.GetAssetCategoryByIdentifier(assetCategory);
                        var repo = new MyData.Data.DatabaseRepository(assetCat.DataMetadata, databaseService);
                        var dt = repo.GetRows(new Cysalix.Data.Database.WherePackage(string.Format("{0} = {1}","uniqueID", uniqueID)), null);
                        if (dt.Rows.Count > 0)
                        {
                            var asset = Components.Asset.Create(assetCategory, dt.DefaultView[0]);
                            AssetLookup[assetCategory].Add(uniqueID, asset);
                            return asset;
                        }
                    }
                }
            }
            return Components.Asset.CreateNAAsset();
        }
    }
    class Utilities
    {
        /// <summary>
        /// Builds an OR filter that matches AssetCategory being null or equal to any registered
        /// category's table name. With no categories only the null test remains, and a null service
        /// gives null.
        /// </summary>
        internal static DevExpress.Data.Filtering.CriteriaOperator GetAssetCateogryCriteriaOperator(IAssetRegisterService assetRegisterService)
        {
            if (assetRegisterService == null)
                return null;
            var cr = new DevExpress.Data.Filtering.GroupOperator(DevExpress.Data.Filtering.GroupOperatorType.Or);
            cr.Operands.Add(
                new DevExpress.Data.Filtering.NullOperator("AssetCategory"));
            foreach (var assetCategory in  assetRegisterService.GetAllAssetCategories())
            {

                cr.Operands.Add( new DevExpress.Data.Filtering.BinaryOperator("AssetCategory", 
                    assetCategory.DataMetadata.TableName));
                         
            }
            
            return cr;
        }
    }
    /// <summary>
    /// Keys of the manager's control map; RawDataCollection is also the view opened when the
    /// navigation group becomes active.
    /// </summary>
    public enum ModuleType
    {
        RawDataCollection,
        NGERReport
    }
}

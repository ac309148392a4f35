using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Controls.PivotTableChartIntegration;
using DevExpress.XtraBars;
using MyData.Components.GIS;
using MyData.Components.Services;
using MyData.Components.TreeView;

namespace MyData.Components.Search
{
    public delegate void AssetSelectedEventHandler(AssignedSearchAsset asset);

    public delegate void SearchResultReturnedEventHandler(object sender, Dictionary<string, List<int>> searchResult, bool reduceTree, bool showInvisibleAsset);

    /// <summary>
    /// The advanced asset search: picking an asset opens it (or, when the search picks assets for
    /// another screen, hands them on), and the assets found can filter the navigation tree.
    /// </summary>
    public class SearchAdvancedAssetForm : SearchBaseForm, IReportPlotManager
    {
        private readonly BarButtonItem showInTreeBarButtonItem;

        public SearchAdvancedAssetForm(IGisProductLocator gisProductLocator, IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService,
            string selectedAssetCategory, bool selectToClose, bool assetCategoryLimited)
            : base(gisProductLocator, assetRegisterService, assetSearchService, SearchType.AdvancedSearch, selectedAssetCategory)
        {
            SelectToClose = selectToClose;
            assetCategoryLookUpEdit.Enabled = !assetCategoryLimited;
            LoadProfiles();

            showInTreeBarButtonItem = new BarButtonItem { Caption = "Show in Tree", Name = "showInTreeBarButtonItem" };
            barManager.Items.Add(showInTreeBarButtonItem);
            menuBar.LinksPersistInfo.Add(new LinkPersistInfo(showInTreeBarButtonItem));
            showInTreeBarButtonItem.ItemClick += (sender, e) => returnSearchResult();
        }

        /// <summary>Raised with the asset picked, to open it.</summary>
        public event AssetSelectedEventHandler AssetSelected;

        /// <summary>Raised with the unique ids of the assets found, by category, to filter the tree.</summary>
        public event SearchResultReturnedEventHandler SearchResultReturned;

        /// <summary>Raised with the grid of the assets a profile found, for the report page to plot.</summary>
        public event System.EventHandler<PivotReportResultEventArgs> ResultReturned;

        /// <summary>The report type of the search profiles (SearchProfile.ReportType).</summary>
        public string Type
        {
            get { return "AssetRegister"; }
        }

        public string ManagerName
        {
            get { return "Asset Register"; }
        }

        /// <summary>The advanced search profiles saved for every category.</summary>
        public IEnumerable<IReportProfile> GetProfiles()
        {
            return SearchProfileHelper.GetAllSearchProfiles(SearchType.AdvancedSearch, AssetRegisterService.GetAllAssetCategories())
                                      .Values.SelectMany(profiles => profiles).Cast<IReportProfile>().ToList();
        }

        /// <summary>
        /// Runs a profile's search and hands the grid of the assets found to the report page; a
        /// prefilter, when given, narrows the rows shown (a grid filter string).
        /// </summary>
        public void LoadProfile(IReportProfile reportProfile, string prefilter)
        {
            var profile = reportProfile as SearchProfile;
            if (profile == null)
                return;
            LoadProfile(profile);
            if (!string.IsNullOrEmpty(prefilter))
                filterResultDataGridView.ActiveFilterString = prefilter;
            if (ResultReturned != null && filterResultDataGridControl.DataSource != null)
            {
                var result = new PivotChartReportProfile
                {
                    GridView = filterResultDataGridView,
                    LayoutPrefixPath = string.IsNullOrEmpty(profile.ProfilePath) ? null : SearchProfileHelper.GetPivotReportLayoutPathName(profile),
                };
                ResultReturned(this, new PivotReportResultEventArgs(result));
            }
        }

        /// <summary>Marks the profile as plotted on the report page, in its file.</summary>
        public void SelectPlotProfile(IReportProfile reportProfile)
        {
            setPlotted(reportProfile as SearchProfile, true);
        }

        public void RemovePlotProfile(IReportProfile reportProfile)
        {
            setPlotted(reportProfile as SearchProfile, false);
        }

        private static void setPlotted(SearchProfile profile, bool plotted)
        {
            if (profile == null)
                return;
            profile.IsPlotManagerSelected = plotted;
            SearchProfileHelper.UpdateSearchProfile(profile);
        }

        public void SetSelectedProfileToComboBox(string profileName)
        {
            profileComboBoxEdit.SelectedItem = profileComboBoxEdit.Properties.Items.OfType<SearchProfile>().FirstOrDefault(profile => profile.Name == profileName);
        }

        /// <summary>Shows a profile's search and runs it.</summary>
        public void LoadProfile(SearchProfile profile)
        {
            RetrieveDataFromLoadedProfile(profile);
            filterControlButton_Click(this, System.EventArgs.Empty);
        }

        protected override void OnAssetsPicked()
        {
            var asset = GetAssignedAssets().FirstOrDefault();
            if (!SelectToClose && asset != null && AssetSelected != null)
                AssetSelected(asset);
            base.OnAssetsPicked();
        }

        private void returnSearchResult()
        {
            var found = filterResultDataGridControl.DataSource as DataView;
            var category = SelectedAsset;
            if (found == null || category == null || SearchResultReturned == null)
                return;
            var result = new Dictionary<string, List<int>> { { category.Identifier, found.Cast<DataRowView>().Select(row => (int)row["uniqueID"]).ToList() } };
            SearchResultReturned(this, result, reduceTreeCheckBox.Checked, searchInvisibleCheckEdit.Checked);
        }
    }
}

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
    public class SearchAdvancedAssetForm : SearchBaseForm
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

        public IEnumerable<IReportProfile> GetProfiles()
        {
            return profileComboBoxEdit.Properties.Items.OfType<SearchProfile>().Cast<IReportProfile>().ToList();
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

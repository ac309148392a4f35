/*
 * Shows a summary of a work ticket's asset when the asset's category supplies no container of its
 * own. The host assigns an asset through AssignAsset and listens for three events. AssetSelected
 * is raised after a choice is made in the search form, GoToAssetClicked when the record should be
 * opened, and AssetRemoved when the asset should be cleared. The control never removes the asset
 * itself: it only raises AssetRemoved, and the host is left to call AssignAsset again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using MyData.Components.GIS;
using MyData.Components.Layout;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.MyWork.Interfaces;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// The asset of a work ticket when its category brings no container of its own: the asset's
    /// category, ID, name and location, a search to choose the asset, and buttons to remove it or
    /// go to its record.
    /// </summary>
    public class DefaultAssetInfoContainterUserControl : XtraUserControl, IAssetInfoContainer
    {
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IAssetSearchService _assetSearchService;
        private readonly IGisProductLocator _gisProductLocator;
        /// <summary>
        /// Read-only. It holds either a line per asset detail or the text for no asset.
        /// </summary>
        private readonly MemoEdit assetInfoMemoEdit = new MemoEdit { Dock = DockStyle.Fill, Name = "assetInfoMemoEdit" };
        private readonly SimpleButton goToAssetButton;
        private readonly SimpleButton removeAssetButton;

        public DefaultAssetInfoContainterUserControl(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService,
            IGisProductLocator gisProductLocator, IDatabaseService databaseService)
        {
            _assetRegisterService = assetRegisterService;
            _assetSearchService = assetSearchService;
            _gisProductLocator = gisProductLocator;
            assetInfoMemoEdit.Properties.ReadOnly = true;
            Controls.Add(assetInfoMemoEdit);
            // The event goes out only when a category is set. The button is disabled unless
            // AssignAsset found an asset.
            goToAssetButton = ListGridHelper.Button("Go to Asset", (sender, e) => { if (GoToAssetClicked != null && AssetCategory != null) GoToAssetClicked(AssetCategory, AssetUniqueID); });
            // Only raises the event. The shown asset stays until the host assigns another.
            removeAssetButton = ListGridHelper.Button("Remove Asset", (sender, e) => { if (AssetRemoved != null) AssetRemoved(); });
            ListGridHelper.AddButtons(this, goToAssetButton, removeAssetButton, ListGridHelper.Button("Select Asset...", selectAssetButton_Click));
            // -1 stands for no asset here. It disables both buttons and shows the text for no
            // asset.
            AssignAsset(null, -1);
        }

        public UserControl AssetInfoUserControl
        {
            get { return this; }
        }

        public event AssetSelectedHandler AssetSelected;
        public event AssetSelectedHandler GoToAssetClicked;
        public event AssetRemovedHandler AssetRemoved;

        /// <summary>
        /// Together with AssetUniqueID, keeps the values last given to AssignAsset, even when they
        /// mean no asset.
        /// </summary>
        public string AssetCategory { get; private set; }

        public int AssetUniqueID { get; private set; }

        public void AssignAsset(string assetCategory, int uniqueID)
        {
            AssetCategory = assetCategory;
            AssetUniqueID = uniqueID;
            // An asset counts as present only with a non-empty category and an ID of 0 or more. A
            // category with ID -1 therefore shows no asset.
            bool hasAsset = !string.IsNullOrEmpty(assetCategory) && uniqueID >= 0;
            goToAssetButton.Enabled = hasAsset;
            removeAssetButton.Enabled = hasAsset;
            if (!hasAsset)
            {
                assetInfoMemoEdit.Text = "No asset selected.";
                return;
            }
            // The asset is looked up afresh on every call. Its category label falls back to the
            // category identifier when it has none.
            ILookupAsset asset = MyWorkManager.GetAsset(assetCategory, uniqueID);
            assetInfoMemoEdit.Lines = new[]
            {
                "Asset Category: " + (asset.AssetCategoryLabel ?? assetCategory),
                "Asset ID: " + asset.AssetID,
                "Asset Name: " + asset.AssetName,
                "Hierarchy: " + asset.Hierarchy,
                "Zone: " + asset.Zone,
                "Location: " + asset.Location
            };
        }

        private void selectAssetButton_Click(object sender, EventArgs e)
        {
            using (SearchBaseForm searchForm = new AdvancedSearchFormPresenter(_assetRegisterService, _gisProductLocator, _assetSearchService, null, null)
                       .CreateSearchForm(null, true, false))
            {
                // The handler runs while the dialog is open and updates this control before
                // ShowDialog returns.
                searchForm.AssetsAssigned += searchForm_AssetsAssigned;
                searchForm.ShowDialog(this);
                searchForm.Close();
            }
        }

        private void searchForm_AssetsAssigned(IEnumerable<AssignedSearchAsset> assets, bool isArchiveDate)
        {
            // Only the first assigned asset is used. An empty selection changes nothing and raises
            // no event.
            var asset = assets.FirstOrDefault();
            if (asset == null) return;
            // The display is updated before the event, so handlers already see the new
            // AssetCategory and AssetUniqueID.
            AssignAsset(asset.AssetCategoryIdentifier, asset.AssetUniqueID);
            if (AssetSelected != null) AssetSelected(asset.AssetCategoryIdentifier, asset.AssetUniqueID);
        }
    }
}

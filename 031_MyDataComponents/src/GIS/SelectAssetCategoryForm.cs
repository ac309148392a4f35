/*
 * Groups a list of map-picked assets by category, lists each category with its count of distinct
 * asset IDs, and shows the IDs of the selected one. IntializeAssetCategories fills
 * assetsByCategory and the category list. Every later step reads the selection back through
 * SelectedCategory and SelectedAssetIDs. Show Assets or a double-click opens the selection as a
 * search profile in the advanced search form, then closes this form. Highlight passes the category
 * and its IDs to the GIS provider.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.GIS;

namespace MyData.Components.GIS
{
    /// <summary>
    /// The assets picked on the map, by asset category: the categories with the number of their
    /// assets, the asset IDs of the one selected; its assets shown in the advanced search (as the
    /// result of a search for those IDs) or highlighted on the map.
    /// </summary>
    public class SelectAssetCategoryForm : XtraForm
    {
        private readonly IAssetRegisterService assetRegisterService;
        private readonly IAssetSearchService assetSearchService;
        private readonly IGISProvider provider;
        private readonly IGisProductLocator gisProductLocator;
        /// <summary>
        /// Maps a category identifier to its distinct asset IDs. Each IntializeAssetCategories call
        /// rebuilds it, and it is the only source for both lists and the buttons.
        /// </summary>
        private readonly Dictionary<string, List<string>> assetsByCategory = new Dictionary<string, List<string>>();

        private ListBox lstCategories;
        private ListBox lstAssets;
        private Button btnShowAssets;
        private Button btnHighlight;
        private Button btnClose;

        public SelectAssetCategoryForm(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService,
            IGISProvider provider, IGisProductLocator gisProductLocator)
        {
            this.assetRegisterService = assetRegisterService;
            this.assetSearchService = assetSearchService;
            this.provider = provider;
            this.gisProductLocator = gisProductLocator;
            InitializeComponent();
        }

        /// <summary>
        /// Takes the assets picked: grouped by category (in the order first met), each asset once.
        /// </summary>
        public void IntializeAssetCategories(List<AssetValuePair> assets)
        {
            // Both the map and the list are cleared, so a second call replaces the categories
            // rather than adding to them.
            assetsByCategory.Clear();
            lstCategories.Items.Clear();
            // A null list is treated as empty, which leaves no category selected and both action
            // buttons disabled.
            foreach (AssetValuePair asset in assets ?? new List<AssetValuePair>())
            {
                // Pairs without a category or an ID are dropped instead of forming an empty-named
                // group.
                if (string.IsNullOrEmpty(asset.AssetCategory) || string.IsNullOrEmpty(asset.AssetID))
                {
                    continue;
                }
                List<string> ids;
                if (!assetsByCategory.TryGetValue(asset.AssetCategory, out ids))
                {
                    assetsByCategory[asset.AssetCategory] = ids = new List<string>();
                }
                // Duplicates are dropped: the pairs (Pipe, A1), (Pipe, A1), (Pipe, B2) give Pipe
                // the list A1, B2 and a count of 2.
                if (!ids.Contains(asset.AssetID))
                {
                    ids.Add(asset.AssetID);
                }
            }
            foreach (KeyValuePair<string, List<string>> category in assetsByCategory)
            {
                lstCategories.Items.Add(new CategoryItem(category.Key, labelOf(category.Key), category.Value.Count));
            }
            if (lstCategories.Items.Count > 0)
            {
                // Selecting the first category raises SelectedIndexChanged, which already fills
                // the asset list.
                lstCategories.SelectedIndex = 0;
            }
            // Still needed when there are no categories: no selection change fires then, and this
            // call empties the asset list and disables the buttons.
            showAssets();
        }

        /// <summary>The category selected (its identifier).</summary>
        public string SelectedCategory
        {
            get
            {
                var item = lstCategories.SelectedItem as CategoryItem;
                return item == null ? null : item.Identifier;
            }
        }

        /// <summary>The IDs of the selected category's assets.</summary>
        public IList<string> SelectedAssetIDs
        {
            get
            {
                List<string> ids;
                // The stored list itself is returned; no selection or an unknown category gives a
                // new empty list.
                return SelectedCategory != null && assetsByCategory.TryGetValue(SelectedCategory, out ids) ? ids : new List<string>();
            }
        }

        /// <summary>
        /// The search of the selected category's assets: their asset IDs.
        /// </summary>
        public SearchProfile CreateSearchProfile()
        {
            if (SelectedCategory == null)
            {
                return null;
            }
            // The filter is the DevExpress criteria for assetID being in the selected IDs, for
            // example [assetID] In ('A1', 'B2'), so the profile finds exactly those assets.
            return new SearchProfile
            {
                ProfileName = "Assets selected on the map",
                SelectedAssetCategoryName = SelectedCategory,
                FilterString = new InOperator("assetID", SelectedAssetIDs).ToString()
            };
        }

        private string labelOf(string identifier)
        {
            IAssetCategoryMetadata category = assetRegisterService == null ? null : assetRegisterService.GetAssetCategoryByIdentifier(identifier);
            // Falls back to the identifier itself when there is no service, no such category or no
            // UI metadata.
            return category == null || category.UIMetadata == null ? identifier : category.UIMetadata.DisplayName;
        }

        private void showAssets()
        {
            lstAssets.Items.Clear();
            foreach (string id in SelectedAssetIDs)
            {
                lstAssets.Items.Add(id);
            }
            btnShowAssets.Enabled = btnHighlight.Enabled = SelectedCategory != null;
        }

        private void showInSearch()
        {
            SearchProfile profile = CreateSearchProfile();
            if (profile == null)
            {
                return;
            }
            var form = new SearchAdvancedAssetForm(gisProductLocator, assetRegisterService, assetSearchService,
                profile.SelectedAssetCategoryName, false, true);
            form.LoadProfile(profile);
            // The search form is shown modeless under this form's owner, so it stays open after
            // this form closes.
            form.Show(Owner);
            // When this form was shown with ShowDialog, setting the result closes it with OK.
            DialogResult = DialogResult.OK;
        }

        private void highlight()
        {
            if (SelectedCategory != null && provider != null)
            {
                provider.HighlightSelectedAssetList(SelectedCategory, SelectedAssetIDs.ToList());
            }
        }

        private sealed class CategoryItem
        {
            public CategoryItem(string identifier, string label, int count)
            {
                Identifier = identifier;
                Label = label;
                Count = count;
            }

            public string Identifier { get; private set; }
            public string Label { get; private set; }
            public int Count { get; private set; }

            public override string ToString()
            {
                // This text is what the list box shows, e.g. Pipes (2).
                return string.Format("{0} ({1})", Label, Count);
            }
        }

        /// <summary>
        /// Double-clicking a category acts like Show Assets; Escape and Close end the dialog with
        /// Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            Text = "Assets Selected on the Map";
            Name = "SelectAssetCategoryForm";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(440, 320);

            lstCategories = new ListBox { Name = "lstCategories", Location = new Point(12, 30), Size = new Size(200, 240) };
            lstAssets = new ListBox { Name = "lstAssets", Location = new Point(228, 30), Size = new Size(200, 240) };
            btnShowAssets = new Button { Name = "btnShowAssets", Text = "Show Assets", Location = new Point(12, 284), Size = new Size(100, 24) };
            btnHighlight = new Button { Name = "btnHighlight", Text = "Highlight", Location = new Point(120, 284), Size = new Size(100, 24) };
            btnClose = new Button { Name = "btnClose", Text = "Close", Location = new Point(338, 284), Size = new Size(90, 24), DialogResult = DialogResult.Cancel };
            Controls.Add(new Label { Text = "Asset categories:", Location = new Point(12, 10), AutoSize = true });
            Controls.Add(new Label { Text = "Asset IDs:", Location = new Point(228, 10), AutoSize = true });
            Controls.AddRange(new System.Windows.Forms.Control[] { lstCategories, lstAssets, btnShowAssets, btnHighlight, btnClose });
            CancelButton = btnClose;

            lstCategories.SelectedIndexChanged += (sender, e) => showAssets();
            lstCategories.DoubleClick += (sender, e) => showInSearch();
            btnShowAssets.Click += (sender, e) => showInSearch();
            btnHighlight.Click += (sender, e) => highlight();
        }
    }
}

/*
 * Lets the user pick assets in a modal dialog built in code: choose a category, type the start of
 * an asset ID, press Search, then select any number of rows. The caller reads SelectedAssets after
 * the form closes with OK. search queries the chosen category's own table with a LIKE prefix,
 * leaves out the asset passed to the constructor, and wraps each row as a parent/child
 * AssociatedAsset. The two-argument constructor passes a null category and 0, so normally nothing
 * is left out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Services;

namespace MyData.Components.AssociatedAssets
{
    /// <summary>
    /// Picks assets to associate: a category, the assets of it whose asset ID starts with the text
    /// typed (the asset being associated left out), one or more of them.
    /// </summary>
    public class AssociatedAssetsDialog : XtraForm
    {
        private readonly IDatabaseService _databaseService;
        private readonly string _excludedCategory;
        private readonly int _excludedUniqueId;
        private readonly System.Windows.Forms.ComboBox categoryCombo;
        private readonly TextEdit assetIdTB;
        private readonly ListBox assetsList;

        public AssociatedAssetsDialog(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
            : this(assetRegisterService, null, 0, databaseService)
        {
        }

        public AssociatedAssetsDialog(IAssetRegisterService assetRegisterService, string assetCategory, int assetUniqueId, IDatabaseService databaseService)
        {
            _databaseService = databaseService;
            _excludedCategory = assetCategory;
            _excludedUniqueId = assetUniqueId;

            categoryCombo = new System.Windows.Forms.ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true, Name = "categoryCombo" };
            // Items stay category metadata objects, which search casts back from SelectedItem;
            // Format only changes the text shown.
            categoryCombo.Format += (sender, e) => e.Value = ((IAssetCategoryMetadata)e.ListItem).UIMetadata.DisplayName;
            // ToList is needed because ComboBox.DataSource accepts only an IList or IListSource,
            // not a plain sequence.
            categoryCombo.DataSource = assetRegisterService.GetAllAssetCategories().ToList();
            assetIdTB = new TextEdit { Dock = DockStyle.Top, Name = "assetIdTB" };
            var searchButton = new SimpleButton { Text = "Search", Dock = DockStyle.Top, Name = "searchButton" };
            searchButton.Click += delegate { search(); };
            // MultiExtended allows Shift and Ctrl selection, which is why SelectedAssets returns a
            // list.
            assetsList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, SelectionMode = SelectionMode.MultiExtended, FormattingEnabled = true, Name = "assetsList" };
            assetsList.Format += (sender, e) =>
            {
                var asset = (AssociatedAsset)e.ListItem;
                e.Value = string.Format("{0} - {1}", asset.AssetID, asset.AssetName);
            };

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var cancelButton = new SimpleButton { Text = "Cancel", Name = "cancelButton", DialogResult = DialogResult.Cancel };
            var okButton = new SimpleButton { Text = "OK", Name = "okButton", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);

            // Docking runs from the last control added back to the first, so on screen the order
            // from top to bottom is the Category label, combo, prefix label, text box, Search
            // button and then the list filling the rest; the buttons take the bottom edge.
            Controls.Add(assetsList);
            Controls.Add(searchButton);
            Controls.Add(assetIdTB);
            Controls.Add(new LabelControl { Text = "Asset ID starts with", Dock = DockStyle.Top });
            Controls.Add(categoryCombo);
            Controls.Add(new LabelControl { Text = "Category", Dock = DockStyle.Top });
            Controls.Add(buttons);
            // Enter runs a search instead of closing the dialog, so OK must be clicked.
            AcceptButton = searchButton;
            CancelButton = cancelButton;
            ClientSize = new Size(380, 420);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Associated Assets";
        }

        /// <summary>
        /// The assets picked.
        /// </summary>
        public IEnumerable<AssociatedAsset> SelectedAssets
        {
            // ToList takes a snapshot, so a later search that rebinds the list does not change
            // what was already returned.
            get { return assetsList.SelectedItems.Cast<AssociatedAsset>().ToList(); }
        }

        private void search()
        {
            var category = categoryCombo.SelectedItem as IAssetCategoryMetadata;
            // Nothing happens when no category is selected.
            if (category == null) return;
            // Naming the table after the category's storage table makes the helper read that
            // category's assets into the shared AssetInfo layout.
            var table = new AssetInfo.AssetInfoDataTable { TableName = category.DataMetadata.TableName };
            using (var helper = new CysalixDataTableHelper(table, _databaseService))
            {
                // The appended % makes this a prefix match: "PL" becomes "PL%" and matches
                // "PL001", and an empty box matches every asset. A % or _ typed by the user also
                // acts as a LIKE wildcard.
                helper.FillDataTable(new WherePackage("[assetID] LIKE @assetID",
                    new Dictionary<string, object> { { "@assetID", assetIdTB.Text.Trim() + "%" } }));
            }
            assetsList.DataSource = table.Rows.Cast<AssetInfo.AssetInfoRow>()
                .Where(row => !(category.Identifier == _excludedCategory && row.uniqueID == _excludedUniqueId))
                .Select(row => new AssociatedAsset(category.UIMetadata.DisplayName, row, AssociationType.ParentChild))
                .ToList();
        }
    }
}

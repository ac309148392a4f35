/*
 * Builds the merge wizard's first page in code and keeps all its state in a MergeFormDataContext.
 * The date editor writes the effective date into the context, Add and Remove move asset keys into
 * or out of its NewAssetKeys, and after each move the left list is rebuilt from its
 * AcceptableAssets. The wizard reads the outcome through EffectiveDate and AssetToMergeUniqueIds.
 * Before moving on it calls GetInvalidControl, which checks the chosen assets before the date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.AssetMerge.DataContext;
using MyData.Components.AssetMerge.Views.AssetSelector;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Components.AssetMerge.Wizard
{
    /// <summary>
    /// The merge wizard's first page: the asset the others merge into, the effective date, and the
    /// assets of the category to merge into it (picked from those left, and removed again).
    /// </summary>
    public class AssetMergeMainView : XtraUserControl
    {
        private readonly MergeFormDataContext dataContext;
        private readonly DateEdit effectiveDateEdit;
        private readonly ListBox acceptableList;
        private readonly ListBox mergeList;

        public AssetMergeMainView(string originalAssetId, int originalUniqueId, IAssetCategoryMetadata categoryMetadata, DataTable assetData,
                                  AssetDatabaseRepository databaseRepository)
        {
            dataContext = new MergeFormDataContext(originalAssetId, originalUniqueId, categoryMetadata, assetData, databaseRepository);
            // The date is set before the editor is built, so the editor starts out showing it.
            dataContext.EffectiveDate = DateTime.Today;

            effectiveDateEdit = new DateEdit { Dock = DockStyle.Top, Name = "effectiveDateEdit", EditValue = dataContext.EffectiveDate };
            effectiveDateEdit.EditValueChanged += delegate
            {
                // A value that is not a DateTime, such as the null from a cleared editor, is
                // ignored, so the context keeps the last date that was set.
                if (effectiveDateEdit.EditValue is DateTime) dataContext.EffectiveDate = (DateTime)effectiveDateEdit.EditValue;
            };
            // MultiExtended lets several assets be added in one click. The merge list keeps single
            // selection, matching Remove, which takes only SelectedItem.
            acceptableList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, SelectionMode = SelectionMode.MultiExtended, DisplayMember = "AssetId", Name = "acceptableList" };
            mergeList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, DisplayMember = "AssetId", Name = "mergeList" };
            mergeList.DataSource = dataContext.NewAssetKeys;

            var addButton = new SimpleButton { Text = "Add >", Name = "addButton", Dock = DockStyle.Top };
            // Rebuilding the left list after each move keeps it in step with what the context now
            // offers.
            addButton.Click += delegate { dataContext.AddNewId(acceptableList.SelectedItems.Cast<AssetSelectorDataContext.AssetKey>().ToList()); refreshAcceptable(); };
            var removeButton = new SimpleButton { Text = "< Remove", Name = "removeButton", Dock = DockStyle.Top };
            removeButton.Click += delegate
            {
                var key = mergeList.SelectedItem as AssetSelectorDataContext.AssetKey;
                // With nothing selected in the merge list, Remove does nothing.
                if (key != null) { dataContext.RemoveId(key); refreshAcceptable(); }
            };

            var lists = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
            lists.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            lists.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            lists.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            // The middle column is AutoSize, so this panel's fixed width sets that column and the
            // two lists share the rest equally.
            var buttons = new Panel { Width = 90, Dock = DockStyle.Fill };
            // Remove is added before Add, and with both docked to the top the later one is laid
            // out first, so Add sits above Remove.
            buttons.Controls.Add(removeButton);
            buttons.Controls.Add(addButton);
            lists.Controls.Add(acceptableList, 0, 0);
            lists.Controls.Add(buttons, 1, 0);
            lists.Controls.Add(mergeList, 2, 0);

            // The controls are added in reverse of their on-screen order, because the last
            // top-docked control ends up highest. From the top, that gives the title, the date
            // label, the date editor, and then the lists filling the rest.
            Controls.Add(lists);
            Controls.Add(effectiveDateEdit);
            Controls.Add(new LabelControl { Text = "Effective date", Dock = DockStyle.Top });
            Controls.Add(new LabelControl { Text = string.Format("Merge into {0} ({1})", originalAssetId, dataContext.AssetCategoryLabel), Dock = DockStyle.Top });
            refreshAcceptable();
        }

        public DateTime EffectiveDate
        {
            get { return dataContext.EffectiveDate; }
        }

        /// <summary>
        /// The unique IDs of the assets merged into the original one.
        /// </summary>
        public int[] AssetToMergeUniqueIds
        {
            // Read afresh on each call, so it reflects the merge list as it stands when the wizard
            // asks.
            get { return dataContext.NewAssetKeys.Select(key => key.UniqueId).ToArray(); }
        }

        /// <summary>
        /// The control to fix and what is wrong with it, or null when the page is valid.
        /// </summary>
        public KeyValuePair<System.Windows.Forms.Control, string>? GetInvalidControl()
        {
            // The asset list is checked first, so when both are wrong only its error is reported.
            // That error is pinned on the left list, where assets are picked.
            var error = dataContext.ValidateNewAssetKeys();
            if (!string.IsNullOrEmpty(error))
                return new KeyValuePair<System.Windows.Forms.Control, string>(acceptableList, error);
            error = dataContext.ValidateEffectiveDate();
            if (!string.IsNullOrEmpty(error))
                return new KeyValuePair<System.Windows.Forms.Control, string>(effectiveDateEdit, error);
            return null;
        }

        private void refreshAcceptable()
        {
            // Each DataRowView is turned into a new AssetKey, so the list is handed fresh objects
            // on every rebuild.
            acceptableList.DataSource = dataContext.AcceptableAssets.Cast<DataRowView>()
                .Select(row => AssetSelectorDataContext.AssetKey.CreateFrom(row.Row)).ToList();
        }
    }
}

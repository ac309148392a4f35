/*
 * Lists the PM programs of the asset category chosen in the combo box, with the PM items of the
 * focused program in a lower grid. Changing the category reloads the programs, and moving the
 * focus reloads the items. Add, edit, remove, save and cancel all go through the one
 * PMProgramMananger, so every pending change lives in that manager until Save or Cancel. Assigning
 * assets runs the asset search, makes a new PM item per new asset, then opens a dialog to enter
 * their last-done values. Anything but OK in that dialog cancels the manager's pending changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.Data;
using MyData.MyWork.Controls;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views.SelectPMProgram
{
    /// <summary>
    /// The preventive maintenance programs of an asset category: the category is chosen above,
    /// its programs are listed with the assets (PM items) of the focused one below; programs are
    /// added, edited, removed and saved through the dialog's PMProgramMananger; assets found in the
    /// asset search are assigned to the focused one.
    /// </summary>
    public class SelectPreventativeMaintenanceProgramForm : XtraForm, ISelectPreventativeMaintenanceProgramView
    {
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IAssetSearchService _assetSearchService;
        private readonly IGisProductLocator _gisProductLocator;
        private readonly IDatabaseService _databaseService;
        /// <summary>
        /// Shared by every action here, so Save or Cancel applies to all pending changes, not only
        /// the ones from the current action.
        /// </summary>
        private readonly PMProgramMananger _pmProgramMananger;

        private readonly ComboBoxEdit _categoryComboBoxEdit = new ComboBoxEdit { Name = "assetCategoryComboBoxEdit", Dock = DockStyle.Top };
        private readonly GridView _programsGridView;
        private readonly GridView _itemsGridView;

        public SelectPreventativeMaintenanceProgramForm(IAssetRegisterService assetRegisterService,
            IAssetSearchService assetSearchService, IGisProductLocator gisProductLocator,
            IDatabaseService databaseService, PMProgramMananger pmProgramMananger)
        {
            // Only these two arguments are checked. The others are passed on as given to the
            // search form and to the item dialog.
            if (assetRegisterService == null) throw new ArgumentNullException("assetRegisterService");
            if (pmProgramMananger == null) throw new ArgumentNullException("pmProgramMananger");
            _assetRegisterService = assetRegisterService;
            _assetSearchService = assetSearchService;
            _gisProductLocator = gisProductLocator;
            _databaseService = databaseService;
            _pmProgramMananger = pmProgramMananger;

            Text = "Preventive Maintenance Programs";
            Size = new System.Drawing.Size(820, 560);
            StartPosition = FormStartPosition.CenterParent;

            // A horizontal split puts the programs grid in the top panel and the items grid in the
            // bottom panel.
            var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, Name = "programsSplitContainer" };
            Controls.Add(split);
            _programsGridView = ListGridHelper.AddGrid(split.Panel1, "programs", false, 0,
                "Name", "Code", "Description", "GroupType", "PMType", "DaysInterval", "MeterInterval", "EstimateQuantity");
            _itemsGridView = ListGridHelper.AddGrid(split.Panel2, "pmItems", false, 0,
                "UniqueID", "AssetCategory", "DateLastDone", "MeterLastDone");
            ListGridHelper.AddButtons(this,
                ListGridHelper.Button("Close", delegate { Close(); }),
                ListGridHelper.Button("Save", delegate { _pmProgramMananger.Save(); }),
                ListGridHelper.Button("Remove", delegate { RemoveFocusedProgram(); }),
                ListGridHelper.Button("Assign Assets...", delegate { AssignAssetsToFocusedProgram(); }),
                ListGridHelper.Button("Edit...", delegate { EditFocusedProgram(); }),
                ListGridHelper.Button("Add", delegate { AddProgram(); }));
            Controls.Add(_categoryComboBoxEdit);

            // With text editing disabled, only the listed categories can be chosen.
            _categoryComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            _categoryComboBoxEdit.Properties.Items.AddRange(assetRegisterService.GetAllAssetCategories().Cast<object>().ToArray());
            // The handlers are attached before index 0 is selected, so that selection already runs
            // LoadPrograms and fills both grids.
            _categoryComboBoxEdit.SelectedIndexChanged += delegate { LoadPrograms(); };
            _programsGridView.FocusedRowChanged += delegate { ShowItems(); };
            _programsGridView.DoubleClick += delegate { EditFocusedProgram(); };
            // With no categories the combo stays empty and both grids stay unbound.
            if (_categoryComboBoxEdit.Properties.Items.Count > 0)
            {
                _categoryComboBoxEdit.SelectedIndex = 0;
            }
        }

        /// <summary>The category whose programs are shown.</summary>
        public IAssetCategoryMetadata SelectedAssetCategory
        {
            get { return _categoryComboBoxEdit.SelectedItem as IAssetCategoryMetadata; }
            set { _categoryComboBoxEdit.SelectedItem = value; }
        }

        public IPreventativeMaintenanceProgram FocusedProgram
        {
            get { return _programsGridView.GetFocusedRow() as IPreventativeMaintenanceProgram; }
        }

        public IList<IPreventativeMaintenanceProgram> Programs
        {
            // Falls back to a new empty list when the grid has no program list bound, so callers
            // such as FocusProgram get an index of -1 instead of a null.
            get { return (_programsGridView.GridControl.DataSource as IList<IPreventativeMaintenanceProgram>) ?? new List<IPreventativeMaintenanceProgram>(); }
        }

        public void LoadPrograms()
        {
            var category = SelectedAssetCategory;
            // With no category selected, the grid is set to an empty list.
            SetData(category == null
                ? Enumerable.Empty<IPreventativeMaintenanceProgram>()
                : _pmProgramMananger.GetPreventativeMaintenancePrograms(category.Identifier));
        }

        public void SetData(IEnumerable<IPreventativeMaintenanceProgram> pmProgramses)
        {
            // The grid binds to a snapshot list. ShowItems follows because rebinding may move the
            // focused row.
            _programsGridView.GridControl.DataSource = pmProgramses.ToList();
            ShowItems();
        }

        /// <summary>A new program of the selected category, focused.</summary>
        public IPreventativeMaintenanceProgram AddProgram()
        {
            var category = SelectedAssetCategory;
            if (category == null) return null;
            // The new program is saved at once and the list reloaded, so it appears as a persisted
            // row that FocusProgram can find. With no category, nothing is created and null is
            // returned.
            var program = _pmProgramMananger.CreatePreventativeMaintenanceProgram(category.Identifier);
            program.Name = "New program";
            _pmProgramMananger.Save();
            LoadPrograms();
            FocusProgram(program);
            return program;
        }

        public void RemoveFocusedProgram()
        {
            var program = FocusedProgram;
            if (program == null) return;
            // Asks for confirmation only when items are assigned; a program without items is
            // removed directly. Answering No keeps it.
            if (program.PMItems.Any() &&
                XtraMessageBox.Show(this, "The program has assets assigned. Remove it with them?", Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            _pmProgramMananger.RemovePreventativeMaintenanceProgram(program);
            LoadPrograms();
        }

        private void EditFocusedProgram()
        {
            // Only programs of this entity type carry the Oid that the edit dialog loads by; any
            // other focused row is ignored.
            var program = FocusedProgram as Cysalix.Data.Database.XPO.Entity.ObjectBase;
            if (program == null) return;
            if (ShowEditPreventativeMaintenanceProgramForm(program.Oid) == DialogResult.OK)
            {
                // Refreshes the grid so edited values appear without rebinding.
                _programsGridView.RefreshData();
            }
        }

        /// <summary>
        /// The program's properties in a dialog; OK saves them through the manager, Cancel undoes
        /// them.
        /// </summary>
        public DialogResult ShowEditPreventativeMaintenanceProgramForm(Object combinationId)
        {
            // When the program cannot be loaded the method returns Cancel without showing a
            // dialog.
            var program = _pmProgramMananger.LoadPreventativeMaintenanceProgram(combinationId);
            if (program == null) return DialogResult.Cancel;
            using (var form = new XtraForm { Text = "Preventive Maintenance Program", Size = new System.Drawing.Size(460, 520), StartPosition = FormStartPosition.CenterParent })
            {
                // The property grid writes straight into the loaded program, which is why Cancel
                // must go through the manager to undo the edits.
                var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = program, Name = "programPropertyGrid" };
                var ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Name = "okButton" };
                var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Name = "cancelButton" };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                form.Controls.Add(grid);
                form.Controls.Add(buttons);
                // Enter triggers OK and Escape triggers Cancel. Closing the window any other way
                // also returns something other than OK, which takes the Cancel path.
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                var result = form.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    _pmProgramMananger.Save();
                }
                else
                {
                    _pmProgramMananger.Cancel();
                }
                return result;
            }
        }

        /// <summary>
        /// The assets of the program's category picked in the asset search become its PM items.
        /// </summary>
        private void AssignAssetsToFocusedProgram()
        {
            var program = FocusedProgram;
            if (program == null) return;
            List<AssignedSearchAsset> picked = null;
            // The search is limited to the program's own category. The assets are captured only if
            // the form raises AssetsAssigned; otherwise picked stays null and nothing is assigned.
            using (SearchBaseForm searchForm = new AdvancedSearchFormPresenter(_assetRegisterService, _gisProductLocator, _assetSearchService, null, null)
                       .CreateSearchForm(program.AssetCategory, true, true))
            {
                searchForm.AssetsAssigned += (assets, isArchiveDate) => picked = assets.ToList();
                searchForm.ShowDialog(this);
            }
            if (picked != null) AssignAssets(program, picked);
        }

        /// <summary>
        /// A new PM item of the program for each asset it does not hold yet; their last done meter
        /// and date are entered in SelectNewPreventativeMaintenanceItemForm, whose Save stores them.
        /// Leaving it otherwise undoes the new items.
        /// </summary>
        internal DialogResult AssignAssets(IPreventativeMaintenanceProgram program, IEnumerable<AssignedSearchAsset> assets)
        {
            var category = SelectedAssetCategory;
            // The lookup maps unique IDs to assets of the selected category. It is used to drop
            // picked IDs that do not resolve to an asset.
            var assetLookup = PreventativeMaintenanceHelper.GetAssetLookupTable(category, _databaseService, null);
            var pmItems = new Dictionary<IAsset, IPreventativeMaintenanceItem>();
            foreach (var asset in assets)
            {
                // The new item's values are found again by asset, so an asset has one item a program.
                IAsset found;
                // Skips assets that already have an item in this program and IDs missing from the
                // lookup. Example: if A, B and C are picked, A already has an item and C is not in
                // the lookup, then only B gets a new item.
                if (program.GetPMItem(program.AssetCategory, asset.AssetUniqueID) != null ||
                    !assetLookup.TryGetValue(asset.AssetUniqueID, out found)) continue;
                pmItems[found] = program.AddNewPMItem(program.AssetCategory, asset.AssetUniqueID);
            }
            // None tells the caller that nothing new was added and no dialog was shown.
            if (pmItems.Count == 0) return DialogResult.None;
            using (var form = new SelectNewPreventativeMaintenanceItemForm(category, pmItems, _databaseService,
                       _pmProgramMananger, ((Cysalix.Data.Database.XPO.Entity.ObjectBase)program).Oid))
            {
                var result = form.ShowDialog(this);
                // Any result other than OK undoes every pending change in the manager, including
                // the new items just added.
                if (result != DialogResult.OK)
                {
                    _pmProgramMananger.Cancel();
                }
                // The item grid is refreshed in both cases, so it shows either the kept items or
                // the reverted list.
                ShowItems();
                return result;
            }
        }

        private void FocusProgram(IPreventativeMaintenanceProgram program)
        {
            int index = Programs.IndexOf(program);
            // The list index is turned into a row handle because the grid's row handles need not
            // match list positions, for example after sorting. A program not found leaves the
            // focus where it was.
            if (index >= 0) _programsGridView.FocusedRowHandle = _programsGridView.GetRowHandle(index);
            ShowItems();
        }

        private void ShowItems()
        {
            var program = FocusedProgram;
            // The items grid binds to a snapshot of the focused program's items, or to an empty
            // list when no program is focused.
            _itemsGridView.GridControl.DataSource = program == null
                ? new List<IPreventativeMaintenanceItem>()
                : program.PMItems.ToList();
        }
    }
}

/*
 * Drives a search screen over one asset category. Choosing a category refills the per-tab field
 * lists and the saved profiles and clears old results. Search bundles the screen's settings into a
 * SearchProfile and binds what AssetSearchService returns. Picking rows raises AssetsAssigned with
 * ids and archive timestamps. Profiles are read back into the controls and saved through
 * SearchProfileHelper, keyed by category and by the search type given at construction. Derived
 * forms can change the tab fields, the search and the picking through the virtual methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.ExcelToolkit;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Control;
using MyData.Components.GIS;
using MyData.Components.Services;
using MyData.Components.TreeView;
using MyData.Util;

namespace MyData.Components.Search
{
    /// <summary>
    /// The flag carries whether archived data was checked when the assets were picked.
    /// </summary>
    public delegate void AssetsAssignedEventHandler(IEnumerable<AssignedSearchAsset> assets, bool isArchiveDate);

    /// <summary>
    /// The screen that searches one asset category by a filter over its fields: the category, a
    /// saved profile, the filter and the options (archived data, disposed assets, reduce the
    /// tree) above, the assets found below. The assets picked are handed on by AssetsAssigned.
    /// </summary>
    public class SearchBaseForm : MyDataBaseForm
    {
        /// <summary>
        /// Passed to every SearchProfileHelper call, so saving and listing profiles use the same
        /// search type.
        /// </summary>
        private readonly SearchType searchType;
        /// <summary>
        /// Maps a tab name to the RefNames of its non-internal fields. It is refilled on each
        /// category change and replaced by a loaded profile's mapping.
        /// </summary>
        private readonly Dictionary<string, string[]> tabFields = new Dictionary<string, string[]>();

        protected BarManager barManager;
        protected Bar menuBar;
        protected BarButtonItem exportResultToolStripDropDownButton;
        protected BarButtonItem showInTheMapBarButtonItem;
        protected BarButtonItem saveProfileBarButtonItem;
        protected LookUpEdit assetCategoryLookUpEdit;
        protected ComboBoxEdit profileComboBoxEdit;
        protected FilterControl tableFilterControl;
        protected ListBoxControl fieldNameListBox;
        protected SplitContainerControl advanceAssetSearchContainer;
        protected CheckEdit archiveDateCheckBox;
        protected DateEdit archiveDateEdit;
        protected CheckEdit reduceTreeCheckBox;
        protected CheckEdit searchInvisibleCheckEdit;
        protected SimpleButton searchButton;
        protected SimpleButton selectButton;
        protected GridControl filterResultDataGridControl;
        protected GridView filterResultDataGridView;
        protected GridColumn assetIDColumn;
        protected GridColumn assetNameColumn;
        protected GridColumn segmentColumn;
        protected GridColumn timeStampColumn;
        protected GridColumn colInvisible;

        public SearchBaseForm(IGisProductLocator gisProductLocator, IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService,
            SearchType searchType, string selectedAssetCategory)
        {
            GisProductLocator = gisProductLocator;
            AssetRegisterService = assetRegisterService;
            AssetSearchService = assetSearchService;
            this.searchType = searchType;
            // The controls are built first because the lines below and the category handler use
            // them.
            initializeComponent();

            // Categories are listed by display name. Each one is a pair of identifier and display
            // name, matching the lookup's Key value member and Value display member.
            assetCategoryLookUpEdit.Properties.DataSource = assetRegisterService.GetAllAssetCategories()
                .OrderBy(category => category.UIMetadata.DisplayName)
                .Select(category => new KeyValuePair<string, string>(category.Identifier, category.UIMetadata.DisplayName)).ToList();
            // Setting the value raises EditValueChanged only when the value changes. AddTabNames
            // is also called directly to cover a null or unchanged category.
            assetCategoryLookUpEdit.EditValue = selectedAssetCategory;
            AddTabNames();
        }

        protected IGisProductLocator GisProductLocator { get; private set; }

        public IAssetRegisterService AssetRegisterService { get; private set; }

        public IAssetSearchService AssetSearchService { get; private set; }

        /// <summary>Picking assets hands them on and closes the screen.</summary>
        public bool SelectToClose { get; set; }

        /// <summary>The category searched.</summary>
        public IAssetCategoryMetadata SelectedAsset
        {
            get
            {
                // Read from the service again on each use. An empty or null lookup value gives
                // null without asking the service.
                var identifier = assetCategoryLookUpEdit.EditValue as string;
                return string.IsNullOrEmpty(identifier) ? null : AssetRegisterService.GetAssetCategoryByIdentifier(identifier);
            }
        }

        public event AssetsAssignedEventHandler AssetsAssigned;

        /// <summary>Raised when a profile was saved.</summary>
        public event EventHandler SearchProfilesUpdated;

        /// <summary>The fields the results show, by the tab that holds them.</summary>
        protected IDictionary<string, string[]> TabFields
        {
            get { return tabFields; }
        }

        /// <summary>Names the tabs (and their fields) whose fields the results show.</summary>
        protected virtual void AddTabNames()
        {
            AddSharedTabs();
        }

        /// <summary>The tabs of the selected category's form, with their fields.</summary>
        protected void AddSharedTabs()
        {
            // Both the map and the list box are cleared before the category check, so with no
            // category they stay empty.
            tabFields.Clear();
            fieldNameListBox.Items.Clear();
            var category = SelectedAsset;
            if (category == null)
                return;
            foreach (var tab in category.DataMetadata.GetAllTabTags())
                tabFields[tab] = category.DataMetadata.GetTabFieldItem(tab).Where(field => !field.IsInternal).Select(field => field.RefName).ToArray();
            // A field that sits on two tabs appears once in the list box through Distinct.
            fieldNameListBox.Items.AddRange(tabFields.Values.SelectMany(fields => fields).Distinct().ToArray());
        }

        /// <summary>The search the screen holds, as a profile.</summary>
        public SearchProfile GetSearchProfile()
        {
            // The archive date is taken whether or not its box is checked, and the posting date is
            // the current time.
            var category = SelectedAsset;
            return new SearchProfile
            {
                ProfileName = profileComboBoxEdit.Text,
                SelectedAssetCategoryName = category == null ? null : category.Identifier,
                FilterString = tableFilterControl.FilterString,
                IsInvisibleAssetIncluded = searchInvisibleCheckEdit.Checked,
                IsArchinvedDataEnabled = archiveDateCheckBox.Checked,
                ArchinvedDate = archiveDateEdit.DateTime,
                ReduceTree = reduceTreeCheckBox.Checked,
                PostingDate = DateTime.Now,
                TabSelectedFieldsMappingList = tabSelection(),
            };
        }

        private SerializableDictionary<string, string[]> tabSelection()
        {
            // Copies the map into a serializable dictionary. The field arrays are shared with
            // tabFields, not copied.
            var selection = new SerializableDictionary<string, string[]>();
            foreach (var pair in tabFields)
                selection.Add(pair.Key, pair.Value);
            return selection;
        }

        /// <summary>Writes the assets found to an Excel workbook the user names.</summary>
        private void exportResult()
        {
            // Only results bound as a DataView are exported. ToTable copies the view's rows, under
            // its current sort and row filter, into a new table.
            var found = filterResultDataGridControl.DataSource as DataView;
            if (found == null)
                return;
            using (var dialog = new SaveFileDialog { Filter = "Excel Workbook (*.xlsx)|*.xlsx|Excel 97-2003 Workbook (*.xls)|*.xls" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                var data = new DataSet();
                data.Tables.Add(found.ToTable());
                ExcelDataSetWriter.CreateWorkbook(data, dialog.FileName);
            }
        }

        /// <summary>Shows a profile's search.</summary>
        protected virtual void RetrieveDataFromLoadedProfile(SearchProfile profile)
        {
            // The category is set first because its change handler resets the tab fields and the
            // profile list and clears the results. Only after that does the profile's mapping
            // below replace the tabs.
            assetCategoryLookUpEdit.EditValue = profile.SelectedAssetCategoryName;
            tableFilterControl.FilterString = profile.FilterString;
            searchInvisibleCheckEdit.Checked = profile.IsInvisibleAssetIncluded;
            archiveDateCheckBox.Checked = profile.IsArchinvedDataEnabled;
            // With archived data off, the date edit keeps its current date.
            if (profile.IsArchinvedDataEnabled)
                archiveDateEdit.DateTime = profile.ArchinvedDate;
            reduceTreeCheckBox.Checked = profile.ReduceTree;
            // A profile with no tab mapping keeps the tabs that the category change just set.
            if (profile.TabSelectedFieldsMappingList != null && profile.TabSelectedFieldsMappingList.Count > 0)
            {
                tabFields.Clear();
                foreach (var pair in profile.TabSelectedFieldsMappingList)
                    tabFields[pair.Key] = pair.Value;
            }
        }

        /// <summary>Runs the search and shows the assets found.</summary>
        protected virtual void filterControlButton_Click(object sender, EventArgs e)
        {
            // Without a category the search stops with a warning and the old results stay.
            if (SelectedAsset == null)
            {
                XtraMessageBox.Show(this, "Please select an asset category.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The grid's data source is replaced with whatever the service returns for the
            // screen's current settings.
            filterResultDataGridControl.DataSource = AssetSearchService.LoadSearchProfile(GetSearchProfile());
        }

        /// <summary>The assets (rows) selected in the results.</summary>
        public DataRow[] GetSelectedAssets()
        {
            // Row handles that are not data rows, such as group rows, give no DataRowView and are
            // dropped.
            return filterResultDataGridView.GetSelectedRows()
                .Select(handle => filterResultDataGridView.GetRow(handle) as DataRowView)
                .Where(row => row != null).Select(row => row.Row).ToArray();
        }

        /// <summary>The assets selected, for whoever picks them.</summary>
        protected IEnumerable<AssignedSearchAsset> GetAssignedAssets()
        {
            var category = SelectedAsset;
            // The timestamp is passed only when the results have a _Timestamp column, archived
            // data is checked and the value is not null; a row from results without that column
            // gives null. ToList runs the query once, here.
            return GetSelectedAssets().Select(row => new AssignedSearchAsset(category.Identifier, (int)row["uniqueID"], row["assetID"] as string,
                row.Table.Columns.Contains("_Timestamp") && archiveDateCheckBox.Checked && !(row["_Timestamp"] is DBNull) ? (DateTime?)row["_Timestamp"] : null)).ToList();
        }

        protected virtual void OnAssetsPicked()
        {
            var assets = GetAssignedAssets();
            // With nothing selected, no event is raised and the screen stays open.
            if (!assets.Any())
                return;
            if (AssetsAssigned != null)
                AssetsAssigned(assets, archiveDateCheckBox.Checked);
            if (SelectToClose)
            {
                // Setting DialogResult before Close gives a modal caller OK.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void saveProfile()
        {
            var profile = GetSearchProfile();
            var name = profileComboBoxEdit.Text;
            // The profile name is the combo box text, whether typed or picked. Both a name and a
            // category are required before the helper is asked.
            if (profile.SelectedAssetCategoryName == null || string.IsNullOrWhiteSpace(name))
            {
                XtraMessageBox.Show(this, "Please select an asset category and name the profile.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // If the helper says the profile cannot be saved, nothing is saved and the list is not
            // reloaded.
            if (!SearchProfileHelper.CanSaveSearchProfile(profile, name, searchType))
                return;
            SearchProfileHelper.SaveSearchProfile(profile, name, searchType);
            // The list is reloaded after saving so the new or replaced profile can be picked, and
            // then listeners are told.
            LoadProfiles();
            if (SearchProfilesUpdated != null)
                SearchProfilesUpdated(this, EventArgs.Empty);
        }

        /// <summary>Lists the saved profiles of the selected category.</summary>
        protected void LoadProfiles()
        {
            // The list is cleared first, so with no category it stays empty.
            profileComboBoxEdit.Properties.Items.Clear();
            var category = SelectedAsset;
            if (category == null)
                return;
            List<SearchProfile> profiles;
            // The helper is asked for this one category and returns profiles by category
            // identifier. A missing key leaves the list empty.
            if (SearchProfileHelper.GetAllSearchProfiles(searchType, new[] { category }).TryGetValue(category.Identifier, out profiles))
                profileComboBoxEdit.Properties.Items.AddRange(profiles.ToArray());
        }

        private void initializeComponent()
        {
            barManager = new BarManager();
            menuBar = new Bar { BarName = "Menu", Text = "Menu" };
            exportResultToolStripDropDownButton = new BarButtonItem { Caption = "Export", Name = "exportResultToolStripDropDownButton" };
            showInTheMapBarButtonItem = new BarButtonItem { Caption = "Show in the Map", Name = "showInTheMapBarButtonItem" };
            saveProfileBarButtonItem = new BarButtonItem { Caption = "Save Profile", Name = "saveProfileBarButtonItem" };
            // The bar manager is tied to this form and its one bar becomes the main menu. The
            // three items are registered with the manager and then linked on the bar in the order
            // save, export, show in the map.
            barManager.Form = this;
            barManager.Bars.Add(menuBar);
            barManager.MainMenu = menuBar;
            barManager.Items.AddRange(new BarItem[] { saveProfileBarButtonItem, exportResultToolStripDropDownButton, showInTheMapBarButtonItem });
            menuBar.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(saveProfileBarButtonItem), new LinkPersistInfo(exportResultToolStripDropDownButton), new LinkPersistInfo(showInTheMapBarButtonItem) });
            saveProfileBarButtonItem.ItemClick += (sender, e) => saveProfile();
            exportResultToolStripDropDownButton.ItemClick += (sender, e) => exportResult();

            assetCategoryLookUpEdit = new LookUpEdit { Width = 220 };
            assetCategoryLookUpEdit.Properties.ValueMember = "Key";
            assetCategoryLookUpEdit.Properties.DisplayMember = "Value";
            // A new category resets the tab fields and the profile list and clears the results, so
            // no rows of the previous category stay on screen.
            assetCategoryLookUpEdit.EditValueChanged += (sender, e) =>
            {
                AddTabNames();
                LoadProfiles();
                filterResultDataGridControl.DataSource = null;
            };
            profileComboBoxEdit = new ComboBoxEdit { Width = 220 };
            profileComboBoxEdit.SelectedIndexChanged += (sender, e) =>
            {
                // The combo box items are SearchProfile objects, so picking one loads it into the
                // controls.
                var profile = profileComboBoxEdit.SelectedItem as SearchProfile;
                if (profile != null)
                    RetrieveDataFromLoadedProfile(profile);
            };
            tableFilterControl = new FilterControl { Dock = DockStyle.Fill };
            archiveDateCheckBox = new CheckEdit { Text = "Archived data as at", AutoSize = true };
            archiveDateEdit = new DateEdit { Width = 120 };
            reduceTreeCheckBox = new CheckEdit { Text = "Reduce tree", AutoSize = true };
            searchInvisibleCheckEdit = new CheckEdit { Text = "Include disposed assets", AutoSize = true };
            searchButton = new SimpleButton { Text = "Search" };
            searchButton.Click += (sender, e) => filterControlButton_Click(sender, e);
            selectButton = new SimpleButton { Text = "Select" };
            selectButton.Click += (sender, e) => OnAssetsPicked();

            // Only the ID, name and segment columns are visible, in that order.
            assetIDColumn = new GridColumn { FieldName = "assetID", Caption = "Asset ID", Visible = true, VisibleIndex = 0 };
            assetNameColumn = new GridColumn { FieldName = "assetName", Caption = "Asset Name", Visible = true, VisibleIndex = 1 };
            segmentColumn = new GridColumn { FieldName = "segmentID", Caption = "Segment", Visible = true, VisibleIndex = 2 };
            timeStampColumn = new GridColumn { FieldName = "_Timestamp", Caption = "Archived" };
            colInvisible = new GridColumn { FieldName = "invisible", Caption = "Disposed" };
            filterResultDataGridControl = new GridControl { Dock = DockStyle.Fill };
            filterResultDataGridView = new GridView(filterResultDataGridControl);
            filterResultDataGridControl.MainView = filterResultDataGridView;
            // Several rows can be selected and picked at once, by Select or by double-clicking the
            // grid.
            filterResultDataGridView.OptionsSelection.MultiSelect = true;
            filterResultDataGridView.DoubleClick += (sender, e) => OnAssetsPicked();

            var criteria = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            criteria.Controls.AddRange(new System.Windows.Forms.Control[]
            {
                new LabelControl { Text = "Asset category:" }, assetCategoryLookUpEdit,
                new LabelControl { Text = "Profile:" }, profileComboBoxEdit,
            });
            var options = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            options.Controls.AddRange(new System.Windows.Forms.Control[] { archiveDateCheckBox, archiveDateEdit, searchInvisibleCheckEdit, reduceTreeCheckBox, searchButton, selectButton });
            // the filter beside the category's field names over the assets found
            fieldNameListBox = new ListBoxControl { Dock = DockStyle.Left, Width = 180 };
            // With Horizontal set to false the panels are stacked: filter, field list and options
            // above the splitter, results below it.
            advanceAssetSearchContainer = new SplitContainerControl { Dock = DockStyle.Fill, Horizontal = false, SplitterPosition = 160 };
            // Within the top panel the fill filter control is added before the left list and the
            // bottom options, so they are docked first. The same order holds for the form's
            // container and its top criteria strip.
            advanceAssetSearchContainer.Panel1.Controls.Add(tableFilterControl);
            advanceAssetSearchContainer.Panel1.Controls.Add(fieldNameListBox);
            advanceAssetSearchContainer.Panel1.Controls.Add(options);
            advanceAssetSearchContainer.Panel2.Controls.Add(filterResultDataGridControl);

            Text = "Advanced Search";
            ClientSize = new System.Drawing.Size(760, 520);
            Controls.Add(advanceAssetSearchContainer);
            Controls.Add(criteria);
        }
    }
}

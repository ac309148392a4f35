/*
 * Shows either a list of asset categories or the asset records of the chosen category in one
 * layout, with a search bar above and settings below. TreePresenter holds the data and the current
 * category and record indices. The control writes the user's row choices into those indices and
 * answers the presenter's index-changed events by focusing the matching grid row. Presenter must
 * be assigned before OnLoad, which caches the default record-grid layout, binds both grids and
 * subscribes to the presenter. The search combo always holds quick and advanced search at indexes
 * 0 and 1, the category search item at index 2 only while a category is chosen, and search
 * profiles from index 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.Text;
using Cysalix.Controls.Utilities;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using log4net;
using MyData.Components.Layout;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.Resource;
using MyData.Util;

namespace MyData.Components.TreeView
{
    public partial class SearchableTreeView : XtraUserControl
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SearchableTreeView));

        /// <summary>
        /// Only Up and Down are tracked as keyboard navigation in the record grid;
        /// assetRecordGridView_KeyDown marks every other key as handled.
        /// </summary>
        private static readonly List<Keys> AllowedKeys = new List<Keys> { Keys.Up, Keys.Down };

        /// <summary>
        /// Takes no arguments; AdvancedSearchTypeSelected uses it, so subscribers must read any
        /// search state from elsewhere.
        /// </summary>
        public delegate void SearchTypeSelectHandler();

        #region Variables
        /// <summary>
        /// Set when the search combo closes and reset to quick search by ResetSearchImageComboBox;
        /// decides what Enter and the search button do.
        /// </summary>
        private SearchType _currentSearchType;
        /// <summary>
        /// Null until OnLoad runs, and the layout load, save and remove methods use it directly, so
        /// category selection relies on OnLoad having run first.
        /// </summary>
        private ViewLayoutManager _viewLayoutManager;

        /// <summary>
        /// Last chosen category name, with ampersands already doubled; ResetFilter puts it back on
        /// the category button after the selection is cleared.
        /// </summary>
        private string _previousSelectionAssetCategory = string.Empty;

        private readonly IUserProfileService _userProfileService;

        /// <summary>
        /// Serialized designer layout of the record grid, taken in OnLoad before any saved
        /// per-category layout is applied; ResetAssetRecordViewLayout restores from it.
        /// </summary>
        private byte[] _assetRecordViewDefaultLayoutTemplateArray;
        private bool _initialised;
        /// <summary>
        /// These three colours are read in the constructor before hideSelectionColor overwrites
        /// them with Transparent, so ShowSelectionColor can put the real colours back.
        /// </summary>
        private readonly Color _focusedRowBackColor;
        private readonly Color _selectedRowBackColor;
        private readonly Color _hideSelectedRowBackColor;
        /// <summary>
        /// Makes the first category selection restore the category grid's selection colours, which
        /// were hidden when the grid was first bound.
        /// </summary>
        private bool _firstAssetCategorySelected;
        /// <summary>
        /// Kept out of the combo until a category is chosen; OnAssetCategorySelected and
        /// ResetFilter insert it at index 2, and OnAssetCategorySelected removes it when no
        /// category is selected.
        /// </summary>
        private readonly ImageComboBoxItem _categorySearchComboItem;
        /// <summary>
        /// The category grid's MouseDown and BeforeLeaveRow handlers are attached once, even though
        /// ClearCategorySelection adds the Click handler back each time it runs.
        /// </summary>
        private bool _isEventHooked;
        /// <summary>
        /// Last Up or Down key pressed in the record grid, or Keys.None; a mouse down, a focus
        /// change or a refused move sets it back to None.
        /// </summary>
        private Keys _keyboardInput;
        /// <summary>
        /// Set by a left mouse down in the category grid and read and cleared by
        /// assetCategoryGridView_BeforeLeaveRow, so only mouse-driven row changes go through that
        /// handler's logic.
        /// </summary>
        private bool _assetCategoryGridViewLeftClicked;
        private bool _assetRecordGridLeftClicked;
        /// <summary>
        /// Shows whether FocusGridBySourceIndex has already pushed record row 0 into the presenter;
        /// each category index change clears it.
        /// </summary>
        private bool _isFirstRowFocused;
        #endregion Variables

        /// <summary>
        /// Raised when advanced search is chosen in the combo, and again when its search button is
        /// pressed while that mode is active.
        /// </summary>
        public event SearchTypeSelectHandler AdvancedSearchTypeSelected;

        [Browsable(false)]
        public TreePresenter Presenter { get; set; }

        [Browsable(false)]
        public AssetCategorySearchFormPresenter CategorySearchFormPresenter { get; set; }

        public IAssetSearchService AssetSearchService { get; set; }

        public IAssetRegisterService AssetRegisterService { get; set; }

        private bool KeyboardNavigate
        {
            get { return _keyboardInput != Keys.None; }
        }

        #region Constructor

        /// <summary>
        /// Row 0 of the combo is quick search and row 1 advanced search; the category search item
        /// is built with image 4 but not added. Image indexes refer to imageList.
        /// </summary>
        public SearchableTreeView()
        {
            InitializeComponent();

            //add the items to the combo box.
            searchImageComboBox.Properties.Items.AddRange(new[]
                                                              {
                                                                  new ImageComboBoxItem("Quick Search",
                                                                                        SearchType.
                                                                                            QuickSearchAllCommonFields,
                                                                                        0),
                                                                  new ImageComboBoxItem("Advanced Search",
                                                                                        SearchType.AdvancedSearch, 1)
                                                              });
            _categorySearchComboItem = new ImageComboBoxItem("Category Search",
                                                             SearchType.AssetCategorySearch,
                                                             4);

            searchImageComboBox.SelectedIndex = 0;
            _userProfileService = new UserProfileService();

            // A missing key reads as false, and a stored value that is not a boolean string makes
            // bool.Parse throw. If it reads true, setting Checked raises CheckedChanged, which
            // applies the empty-category filter and writes the key back.
            hideEmptyCategoriesCheckEdit.Checked = _userProfileService.ReadKey("HideEmpty") != null && bool.Parse(_userProfileService.ReadKey("HideEmpty"));

            // The colours come from the designer appearance of the record grid and are also
            // applied to the category grid later.
            _focusedRowBackColor = assetRecordGridView.Appearance.FocusedRow.BackColor;
            _selectedRowBackColor = assetRecordGridView.Appearance.SelectedRow.BackColor;
            _hideSelectedRowBackColor = assetRecordGridView.Appearance.HideSelectionRow.BackColor;
        }

        /// <summary>
        /// Occurs when the control first load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer no presenter exists, so the runtime setup is skipped.
            if (UIHelper.IsDesignTime(this)) return;
            if (_initialised) return; //To prevent this from running twice.

            _viewLayoutManager = new ViewLayoutManager();
   
            // cache default layout template
            using (var memoryStream = new MemoryStream())
            {
                // Saved before any per-category layout is loaded, so the cached bytes always hold
                // the designer layout.
                assetRecordGridView.SaveLayoutToStream(memoryStream);
                _assetRecordViewDefaultLayoutTemplateArray = memoryStream.ToArray();
            }

            // The check comes after the layout is cached; if it throws, _initialised stays false
            // and a later OnLoad runs the whole setup again.
            if (Presenter == null)
            {
                throw new ArgumentNullException("", "Presenter can not be null.");
            }

            // OnPropertyChanged pushes each tick of the box to the presenter at once;
            // FilterTreeView setting Checked reaches the presenter through this binding.
            chkShowDisabledAssets.DataBindings.Add("EditValue", Presenter, "ShowInvisibleAsset", false, DataSourceUpdateMode.OnPropertyChanged);

            // Runs before the index-changed handlers are attached, so any index change it raises
            // is not handled by this control.
            Presenter.RefreshAll();

            Presenter.AssetCategorySourceIndexChanged += Presenter_AssetCategorySourceIndexChanged;
            Presenter.AssetRecordSourceIndexChanged += Presenter_AssetRecordSourceIndexChanged;

            // Both handlers are attached before the data sources are assigned, so they run for
            // this first binding.
            assetRecordGridView.DataSourceChanged += assetRecordGridView_DataSourceChanged;
            assetCategoryGridView.DataSourceChanged += assetCategoryGridView_DataSourceChanged;

            assetCategoryGridControl.DataSource = Presenter.AssetCategories;
            assetRecordGridControl.DataSource = Presenter.AssetRecords;

            _initialised = true;
        }

        /// <summary>
        /// One-shot handler: hides the category grid's selection colours at the first bind so no
        /// row looks chosen until the user picks one, then detaches itself.
        /// </summary>
        void assetCategoryGridView_DataSourceChanged(object sender, EventArgs e)
        {
            hideSelectionColor(assetCategoryGridView);
            assetCategoryGridView.DataSourceChanged -= assetCategoryGridView_DataSourceChanged; 
        }

        void assetRecordGridView_DataSourceChanged(object sender, EventArgs e)
        {
            // Each rebind of the record grid sets its focus to handle -1, the same value
            // refreshButton_Click and FocusGridBySourceIndex use when no row matches.
            assetRecordGridView.FocusedRowHandle = -1;
        }

        #endregion Constructor

        #region Grid Events

        /// <summary>
        /// Occurs when the user select any asset category in the asset category treeview. This event will
        /// update the asset item grid base on the selected category.
        /// </summary>
        private void Presenter_AssetCategorySourceIndexChanged(object sender, EventArgs e)
        {
            FocusGridBySourceIndex(assetCategoryGridView, Presenter.AssetCategorySourceIndex);
            // Lets FocusGridBySourceIndex push record row 0 into the presenter again for the newly
            // chosen category.
            _isFirstRowFocused = false;

            // After a left click, assetCategoryGridView_BeforeLeaveRow has already called
            // OnAssetCategorySelected, so it is skipped here to avoid running the selection twice.
            if (!_assetCategoryGridViewLeftClicked)
            {
                var selectedDataRow = assetCategoryGridView.GetFocusedRow() as AssetCategoryTreePresenter.BindingObject;
                OnAssetCategorySelected(selectedDataRow);
            }
        }

        /// <summary>
        /// Occurs when the presenter changes the current asset record. Focuses the matching row
        /// in the asset record grid view.
        /// </summary>
        private void Presenter_AssetRecordSourceIndexChanged(object sender, EventArgs e)
        {
            FocusGridBySourceIndex(assetRecordGridView, Presenter.AssetRecordSourceIndex);
        }

        /// <summary>
        /// Occurs when user click the row in the asset category grid view.
        /// </summary>
        private void assetCategoryGridView_Click(object sender, EventArgs e)
        {
            // Handles only the first click after binding or after ClearCategorySelection; later
            // clicks go through the MouseDown and BeforeLeaveRow handlers attached below.
            if (assetCategoryGridView.SelectedRowsCount != 1) return;

            Presenter.AssetCategorySourceIndex = assetCategoryGridView.GetDataSourceRowIndex(assetCategoryGridView.FocusedRowHandle);

            var selectedDataRow = assetCategoryGridView.GetFocusedRow() as AssetCategoryTreePresenter.BindingObject;
            OnAssetCategorySelected(selectedDataRow);

            if (!_isEventHooked)
            {
                assetCategoryGridView.MouseDown += assetCategoryGridView_MouseDown;
                assetCategoryGridView.BeforeLeaveRow += assetCategoryGridView_BeforeLeaveRow;
                _isEventHooked = true;
            }

            // Detaching itself stops a second path from reacting to later clicks;
            // ClearCategorySelection attaches it again.
            assetCategoryGridView.Click -= assetCategoryGridView_Click;
        }

        /// <summary>
        /// Event to execute when a category is selected.
        /// </summary>
        private void OnAssetCategorySelected(AssetCategoryTreePresenter.BindingObject assetCategory)
        {
            string text;
            // int.MinValue in the presenter index means no category is chosen, even if a row
            // object is passed in.
            if (assetCategory == null || Presenter.AssetCategorySourceIndex == int.MinValue)
            {
                text = "No Category Selected";

                if (searchImageComboBox.Properties.Items.Contains(_categorySearchComboItem))
                {
                    searchImageComboBox.Properties.Items.Remove(_categorySearchComboItem);
                }
            }
            else
            {
                // A single & in a button caption marks a mnemonic, so each one is doubled to show
                // literally; "Roads & Paths" becomes "Roads && Paths".
                text = assetCategory.DisplayName.Replace("&", "&&");
                _previousSelectionAssetCategory = text;

                if (!searchImageComboBox.Properties.Items.Contains(_categorySearchComboItem))
                {
                    // Index 2 places category search right after quick and advanced search and
                    // before any profile items.
                    searchImageComboBox.Properties.Items.Insert(2, _categorySearchComboItem);
                }

                // Each category has its own search profiles.
                RefreshProfileList();
            }

            assetCategoryButton.Text = text;

            // Also refocuses the presenter's current record, because row handles change with the
            // grouping and sorting the layout sets.
            LoadAssetRecordViewLayout(assetCategory);

            ForceShowAssetRecordTreeView();

            ShowColumnHeaders();

            // The first selection shows the selection colours that were hidden at bind time.
            if (!_firstAssetCategorySelected)
            {
                ShowSelectionColor(assetCategoryGridView);
                _firstAssetCategorySelected = true;
            }
        }

        private void assetCategoryGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Right and middle clicks are marked handled so they do not move the category focus.
            if (e.Button != MouseButtons.Left)
            {
                ((DXMouseEventArgs)e).Handled = true; 
                return;
            }

            _assetCategoryGridViewLeftClicked = true;
        }

        private void assetCategoryGridView_BeforeLeaveRow(object sender, RowAllowEventArgs e)
        {
            // Keyboard moves and moves made in code are allowed without any checks.
            if (!_assetCategoryGridViewLeftClicked) return;

            // The hit test uses the current mouse position, so it finds the row being clicked, not
            // the row being left.
            var hitInfo = assetCategoryGridView.CalcHitInfo(assetCategoryGridControl.PointToClient(System.Windows.Forms.Control.MousePosition));
            // Clicks on group rows, headers or empty space are refused, keeping the current
            // category.
            if (!isRecordRow(assetCategoryGridView, hitInfo))
            {
                e.Allow = false;
                _assetCategoryGridViewLeftClicked = false;
                return;
            }

            var rowTooLeaveIndex = assetCategoryGridView.GetDataSourceRowIndex(hitInfo.RowHandle);
            Presenter.AssetCategorySourceIndex = rowTooLeaveIndex;

            // The presenter may keep another index, so the move is allowed only if it took the new
            // one; clicking a row at data source index 4 goes ahead only when the presenter then
            // reports 4.
            e.Allow = Presenter.AssetCategorySourceIndex == rowTooLeaveIndex;
            if (e.Allow)
            {
                var selectedDataRow = assetCategoryGridView.GetRow(hitInfo.RowHandle) as AssetCategoryTreePresenter.BindingObject;
                OnAssetCategorySelected(selectedDataRow);
            }

            _assetCategoryGridViewLeftClicked = false;
        }

        private void assetCategoryButton_Click(object sender, EventArgs e)
        {
            // Flips between the category list and the record list, whichever is shown.
            ResetLayout();
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            // Focus is cleared before the refresh so the grid does not keep a handle from the old
            // data.
            assetRecordGridView.FocusedRowHandle = -1;
            Presenter.Refresh();
        }

        #region Asset Record Grid View

        private void assetRecordGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse press ends keyboard navigation mode.
            _keyboardInput = Keys.None;
            if (e.Button != MouseButtons.Left)
            {
                // Non-left clicks are marked handled and cannot start a row change.
                _assetRecordGridLeftClicked = false;
                ((DXMouseEventArgs)e).Handled = true;
                return;
            }

            _assetRecordGridLeftClicked = true;
            SingleClickToggleGroupRowExpand();
        }

        private void assetRecordGridView_BeforeLeaveRow(object sender, RowAllowEventArgs e)
        {
            int dest;

            // The destination is one handle above or below the row being left: leaving handle 3
            // with Down gives 4, while leaving handle 0 with Up gives -1, which is refused below.
            if (KeyboardNavigate)
                dest = _keyboardInput == Keys.Up ? e.RowHandle - 1 : e.RowHandle + 1;
            else
            {
                if (!_assetRecordGridLeftClicked)
                    return;

                var hitInfo = assetRecordGridView.CalcHitInfo(assetRecordGridControl.PointToClient(System.Windows.Forms.Control.MousePosition));
                // The mouse must be on a cell of a data row; group rows are expanded or collapsed
                // by the MouseDown handler instead.
                if (!isRecordRow(assetRecordGridView, hitInfo))
                {
                    e.Allow = false;
                    _assetRecordGridLeftClicked = false;
                    return;
                }
                dest = hitInfo.RowHandle;
            }

            // Negative handles and handles beyond the rows refuse the move and clear both
            // navigation flags.
            if (dest < 0 || !assetRecordGridView.IsValidRowHandle(dest))
            {
                e.Allow = false;
                _keyboardInput = Keys.None;
                _assetRecordGridLeftClicked = false;
            }
            else
            {
                var index = assetRecordGridView.GetDataSourceRowIndex(dest);
                Presenter.AssetRecordSourceIndex = index;
                // As in the category grid, the move goes ahead only if the presenter accepted the
                // data source index.
                e.Allow = Presenter.AssetRecordSourceIndex == index;
            }
        }

        private void assetRecordGridView_KeyDown(object sender, KeyEventArgs e)
        {
            _assetRecordGridLeftClicked = false;
            if (isAllowedKey(e.KeyCode))
            {
                // Remembered so assetRecordGridView_BeforeLeaveRow can compute the target row
                // before the grid moves.
                _keyboardInput = e.KeyCode;
            }
            else
            {
                _keyboardInput = Keys.None;
                e.Handled = true; //To prevent DELETE key from emptying the text search field.
            }
        }

        private void assetRecordGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            //This function mocks the lose focus appearance when its in the textbox or combobox to prevent confusion.
            SetFocusedRowAppearance(sender as GridView);

            // Read before the flags are cleared, so the refocus below raises a FocusedRowChanged
            // that is treated as a non-keyboard change and does not refocus again.
            var wasKeyboardNavigation = KeyboardNavigate;
            _assetRecordGridLeftClicked = false;
            _keyboardInput = Keys.None;

            // After a keyboard move the grid focus is set to the row the presenter actually holds,
            // which may differ from the row the grid chose.
            if (wasKeyboardNavigation)
                assetRecordGridView.FocusedRowHandle = assetRecordGridView.GetRowHandle(Presenter.AssetRecordSourceIndex);
        }
        #endregion Asset Record Grid View

        #endregion Grid Events

        #region Toolbar Events

        /// <summary>
        /// Occurs when user select the search filter type from the combobox.
        /// </summary>
        private void searchImageComboBox_Closed(object sender, ClosedEventArgs e)
        {
            // The fixed items carry a SearchType value; any other value comes from a profile item
            // added by RefreshProfileList.
            if (searchImageComboBox.EditValue is SearchType)
            {
                _currentSearchType = (SearchType) searchImageComboBox.EditValue;
            }
            else // SearchProfile
            {
                _currentSearchType = SearchType.ProfileSearch;

                // Tag holds the item picked last time, so picking the same profile again does not
                // reload it.
                if (searchImageComboBox.SelectedItem != searchImageComboBox.Tag)
                {
                    var profile = searchImageComboBox.EditValue as SearchProfile;
                    if (profile != null)
                    {
                        LoadProfile(profile);

                        // Button 1 is the Delete button that clears the filter; it is enabled only
                        // once a filter has been applied.
                        searchKeyWordButtonEdit.Properties.Buttons[1].Enabled = true;
                    }
                }
            }

            // Typing is allowed only in quick search; every other mode is driven by dialogs or
            // profiles.
            searchKeyWordButtonEdit.Properties.ReadOnly = _currentSearchType != SearchType.QuickSearchAllCommonFields;

            if (_currentSearchType == SearchType.AdvancedSearch)
            {
                if (AdvancedSearchTypeSelected != null)
                    AdvancedSearchTypeSelected();

                // Button 0 is the Search button, which reopens the dialog for advanced and
                // category search and is hidden in other modes.
                searchKeyWordButtonEdit.Properties.Buttons[0].Visible = true;
            }
            else if (_currentSearchType == SearchType.AssetCategorySearch)
            {
                OpenAssetCategorySearchForm();

                searchKeyWordButtonEdit.Properties.Buttons[0].Visible = true;
            }
            else
            {
                searchKeyWordButtonEdit.Properties.Buttons[0].Visible = false;
            }


            // Saved after all the checks so the next Closed can compare against it.
            searchImageComboBox.Tag = searchImageComboBox.SelectedItem;
        }

        /// <summary>
        /// Occurs when user press a key on the keyboard ( Quick Search ). This event will filter
        /// the asset record tree view based on the keyword entered.
        /// </summary>
        private void searchKeyWordButtonEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter (character 13) runs a search; other keys edit the text as usual.
            if (e.KeyChar != 13)
                return;

            // The text is escaped for use in a DataTable filter expression before the presenter
            // receives it.
            var notInvalidString = StringHelper.EscapeDataTableFilterValue(searchKeyWordButtonEdit.Text);

            switch (_currentSearchType)
            {
                case SearchType.QuickSearchAllCommonFields:
                    Presenter.ApplyQuickSearchFilter(notInvalidString.Trim());
                    // The quick search spans all categories, so the category selection is cleared
                    // and the layout flipped to the other view.
                    ClearCategorySelection();
                    ResetLayout();
                    break;
            }
            // Enter is marked handled in every search mode, not only quick search.
            e.Handled = true;
        }

        private void searchKeyWordButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                // Clears the keyword, the presenter filter and the category selection, then
                // repairs the button text and combo items.
                ResetFilter();
            }
            else if (e.Button.Kind == ButtonPredefines.Search)
            {
                switch (_currentSearchType)
                {
                    case SearchType.AdvancedSearch:
                        if (AdvancedSearchTypeSelected != null)
                            AdvancedSearchTypeSelected();
                        break;

                    case SearchType.AssetCategorySearch:
                        OpenAssetCategorySearchForm();
                        break;
                }
            }
        }

        private void hideEmptyCategoriesCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // The old filter is cleared first so unticking the box shows all categories again.
            colCount.ClearFilter();

            if (hideEmptyCategoriesCheckEdit.Checked)
                colCount.FilterInfo = new ColumnFilterInfo(CriteriaOperator.Parse("RecordCount != 0"));

            SaveHideEmptyValue();
        }
        #endregion Toolbar Events

        #region Asset Record Grid View

        private void assetRecordGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // Set before the comparison so the grid uses the result unless the helper throws.
            e.Handled = true;

            // A null cell compares as an empty string, so null values sort with empty ones.
            var value1 = e.Value1 == null ? string.Empty : e.Value1.ToString();
            var value2 = e.Value2 == null ? string.Empty : e.Value2.ToString();

            try
            {
                // Used by each record column whose SortMode the designer set to Custom.
                e.Result = StringHelper.ComparisonAlphaNumeric(value1, value2);
            }
            catch
            {
                // If the helper throws, the grid falls back to its own comparison for this pair.
                e.Handled = false;
            }
        }

        private void ShowColumnHeaders()
        {
            var category = assetCategoryGridView.GetFocusedRow() as AssetCategoryTreePresenter.BindingObject;
            // With no focused category the captions and headers are left as they are.
            if (category == null) return;

            assetRecordGridView.OptionsView.ShowGroupPanel = true;
            assetRecordGridView.OptionsView.ShowColumnHeaders = true;

            foreach (GridColumn col in assetRecordGridView.Columns)
            {
                // Captions come from the presenter and the focused category's metadata, so each
                // category can name the same field differently.
                col.Caption = Presenter.GetFieldCaption(col.FieldName, category.ListPresenter.Metadata);
            }
        }
        #endregion Asset Record Grid View

        /// <summary>
        /// Re bind the profile list to the combo box.
        /// </summary>
        public void RefreshProfileList()
        {
            // BeginUpdate and EndUpdate batch the item changes into one repaint.
            searchImageComboBox.Properties.BeginUpdate();
            // first clear all original profile items
            var itemNum = searchImageComboBox.Properties.Items.Count;
            // Removes every item from index 3 on: with five items, index 3 is removed twice,
            // leaving quick, advanced and category search.
            for (int i = 3; i < itemNum; i++)
                searchImageComboBox.Properties.Items.RemoveAt(3);

            var category = assetCategoryGridView.GetFocusedRow() as AssetCategoryTreePresenter.BindingObject;
            if (category != null)
            {
                // load profile
                if (AssetRegisterService.ContainsAsset(category.Identifier))
                {
                    // Only categories the register service contains can have profiles; if loading
                    // fails, a message is shown and the combo keeps no profiles.
                    try
                    {
                        SearchProfile[] profiles = SearchProfileHelper.GetAllReduceTreeSearchProfiles(
                            AssetRegisterService.GetAssetCategoryByIdentifier(category.Identifier));
                        foreach (var profile in profiles)
                        {
                            // Image 3 marks profile items, and the item's value is the
                            // SearchProfile object that searchImageComboBox_Closed checks for.
                            searchImageComboBox.Properties.Items.Add(new ImageComboBoxItem(profile, 3));
                        }
                    }
                    catch (Exception ex)
                    {
                        var msg = string.Format("{0}. No search profile will be loaded.", ex.Message);
                        XtraMessageBox.Show(this, msg, "Search profile", MessageBoxButtons.OK,
                                            MessageBoxIcon.Exclamation);
                    }
                }
        
                // The combo goes back to quick search whenever a category is focused, even if no
                // profiles were loaded.
                searchImageComboBox.SelectedIndex = 0;
            }
            searchImageComboBox.Properties.EndUpdate();
        }

        #region Private

        private void ClearCategorySelection()
        {
            // The presenter gets the data source index the grid reports for handle int.MinValue,
            // so it holds no real row.
            Presenter.AssetCategorySourceIndex = assetCategoryGridView.GetDataSourceRowIndex(Int32.MinValue);
            assetCategoryGridView.FocusedRowHandle = Int32.MinValue;

            hideSelectionColor(assetCategoryGridView);
            // Re-attached so the next click on a category goes through
            // assetCategoryGridView_Click, which also re-shows the selection colours.
            assetCategoryGridView.Click += assetCategoryGridView_Click;
        }

        /// <summary>
        /// Shows the category search form.
        /// </summary>
        private void OpenAssetCategorySearchForm()
        {
            // With no selected category row the form is not shown.
            if (assetCategoryGridView.SelectedRowsCount == 0) return;

            if (CategorySearchFormPresenter == null)
            {
                Logger.Debug("Category presenter is not assigned");

                return;
            }

            // The form opens just below the search combo, given in screen coordinates.
            var loc = searchImageComboBox.PointToScreen(new Point(0, searchImageComboBox.Height));
            var result = CategorySearchFormPresenter.ShowForm(this, loc);
            if (result == DialogResult.OK)
            {
                Presenter.ApplyAssetRecordsFilter(CategorySearchFormPresenter.FilterString);

                // Button 1 is enabled so the user can clear the filter the dialog applied.
                searchKeyWordButtonEdit.Properties.Buttons[1].Enabled = true;
            }
        }

        /// <summary>
        /// Reset filter for asset category and asset record tree view.
        /// </summary>
        private void ResetFilter()
        {
            searchKeyWordButtonEdit.EditValue = null;

            Presenter.ResetFilter();

            ClearCategorySelection();
            
            // Note: code below is position-dependent (after call Presenter.ResetFilter())
            // 1. refresh category display name by setting category grid view selection
            // 2. check searchImageComboBox to remove category search item since no category
            //    is selected after clearing selection.
            // 3. reset search type to normal search if needed
            if (Presenter.AssetCategorySourceIndex == int.MinValue) // no category selected
            {
                // When no category remains, the button keeps the last chosen name, or the
                // placeholder if none was ever chosen.
                assetCategoryButton.Text = string.IsNullOrEmpty(_previousSelectionAssetCategory) ?
                    "No Category Selected" : _previousSelectionAssetCategory;
            }
            else
            {
                var selectedDataRow = assetCategoryGridView.GetFocusedRow() as AssetCategoryTreePresenter.BindingObject;
                if (selectedDataRow != null)
                {
                    assetCategoryButton.Text = selectedDataRow.DisplayName.Replace("&", "&&");
                }
            }
            // if category display name is non-empty, add the category search item
            if (!string.IsNullOrEmpty(assetCategoryButton.Text) &&
                !searchImageComboBox.Properties.Items.Contains(_categorySearchComboItem))
            {
                // The placeholder text is non-empty too, so this adds the category search item in
                // every case where it is missing.
                searchImageComboBox.Properties.Items.Insert(2, _categorySearchComboItem);
            }

            if (searchImageComboBox.SelectedIndex > 2) // category or profile search
            {
                ResetSearchImageComboBox();
            }
        }

        private void ResetSearchImageComboBox()
        {
            // Tag points at item 0 so a later pick of any profile counts as a new choice in
            // searchImageComboBox_Closed.
            searchImageComboBox.SelectedIndex = 0;
            searchImageComboBox.Tag = searchImageComboBox.Properties.Items[0];
            _currentSearchType = SearchType.QuickSearchAllCommonFields;
            searchKeyWordButtonEdit.Properties.ReadOnly = false;
            searchKeyWordButtonEdit.Properties.Buttons[1].Enabled = false;
        }

        /// <summary>
        /// Show and filter the treeview based on the search result (profile search.)
        /// </summary>
        /// <param name="searchResult">Search result dictionary. Key: the category name, Value: list of asset id. </param>
        /// <param name="reduceTree">Whether the tree shall be reduced.</param>
        /// <param name="showInvisibleAsset">Whether invisible asset is included in search.</param>
        internal void FilterTreeView(Dictionary<string, List<int>> searchResult, bool reduceTree, bool showInvisibleAsset)
        {
            // Goes through the data binding, so the presenter's ShowInvisibleAsset follows the
            // profile.
            chkShowDisabledAssets.Checked = showInvisibleAsset;

            if (!reduceTree)
            {
                // The enabled Delete button shows that a filter is active; only then is it reset
                // to the categories named in the result.
                if (searchKeyWordButtonEdit.Properties.Buttons[1].Enabled)
                {
                    Presenter.ResetFilter(searchResult.Keys);
                }
            }
            else
            {
                // An empty result leaves the current filter as it is.
                if (searchResult.Count != 0)
                {
                    Presenter.ApplyAssetRecordsFilter(searchResult);

                    searchKeyWordButtonEdit.Properties.Buttons[1].Enabled = true;
                }
            }
        }

        /// <summary> 
        /// Help to find the right item in the list.
        /// </summary> 
        private void FocusGridBySourceIndex(GridView gridView, int sourceIndex)
        {
            var rowHandle = gridView.GetRowHandle(sourceIndex);
            // int.MinValue means the source row is not shown in the grid, for example because it
            // is filtered out, so focus is set to -1.
            if (rowHandle != Int32.MinValue)
            {
                GridControlHelper.FocusRow(gridView, rowHandle, false);
            }
            else
            {
                gridView.FocusedRowHandle = -1;
            }
            // Only for the record grid, and once per category change: when row 0 is focused and is
            // a data row, its index goes to the presenter so the presenter's current record
            // matches the visible focus.
            if (!_isFirstRowFocused && gridView.FocusedRowHandle == 0 && gridView.Name.Equals(assetRecordGridView.Name, StringComparison.CurrentCultureIgnoreCase))
            {
                if (!assetRecordGridView.IsGroupRow(0))
                {
                    _isFirstRowFocused = true;
                    var index = assetRecordGridView.GetDataSourceRowIndex(0);
                    Presenter.AssetRecordSourceIndex = index;
                }
            }
        }

        private void ForceShowAssetRecordTreeView()
        {
            // Hides the category list and the hide-empty box, and shows the record grid and the
            // customise buttons.
            assetCategoryViewLayoutControlItem.Visibility = LayoutVisibility.Never;
            assetItemGridViewLayoutControlItem.Visibility = LayoutVisibility.Always;
            hideEmptyCategoryLayoutControlItem.Visibility = LayoutVisibility.Never;
            customizeRecordViewLayoutControlItem.Visibility = LayoutVisibility.Always;
            emptySpaceItem2.Visibility = LayoutVisibility.Always;
            // The button icon and tooltip point to the other view the button switches to.
            assetCategoryButton.ImageIndex = 6;

            assetCategoryButton.ResetSuperTip();
            assetCategoryButton.SuperTip = new SuperToolTip();
            assetCategoryButton.SuperTip.Items.Add("Show Asset Category List");
        }

        private void ForceShowAssetCategoryTreeView()
        {
            // The reverse of ForceShowAssetRecordTreeView; the two always set the same five items
            // to opposite states.
            assetCategoryViewLayoutControlItem.Visibility = LayoutVisibility.Always;
            assetItemGridViewLayoutControlItem.Visibility = LayoutVisibility.Never;
            hideEmptyCategoryLayoutControlItem.Visibility = LayoutVisibility.Always;
            customizeRecordViewLayoutControlItem.Visibility = LayoutVisibility.Never;
            emptySpaceItem2.Visibility = LayoutVisibility.Never;
            assetCategoryButton.ImageIndex = 5;

            assetCategoryButton.ResetSuperTip();
            assetCategoryButton.SuperTip = new SuperToolTip();
            assetCategoryButton.SuperTip.Items.Add("Show Asset Record List");
        }

        /// <summary>
        /// To make sure only one tree view is display.
        /// </summary>
        private void ResetLayout()
        {
            // BeginUpdate and EndUpdate apply all the visibility changes in one layout pass.
            layoutControl1.BeginUpdate();
            // The category list's visibility decides which view is shown now; the method always
            // flips to the other one.
            if (assetCategoryViewLayoutControlItem.Visibility == LayoutVisibility.Never)
            {
                ForceShowAssetCategoryTreeView();
            }
            else
            {
                ForceShowAssetRecordTreeView();
            }
            layoutControl1.EndUpdate();
        }

        private void SaveHideEmptyValue()
        {
            // Writes "True" or "False", the form bool.Parse in the constructor reads back.
            _userProfileService.WriteKey("HideEmpty", hideEmptyCategoriesCheckEdit.Checked ? bool.TrueString : bool.FalseString);
        }

        /// <summary>
        /// Load search profile.
        /// </summary>
        /// <param name="profile">Selected profile.</param>
        private void LoadProfile(SearchProfile profile)
        {
            if (AssetSearchService == null) return;

            // The result has one key, the profile's category name, mapped to distinct positive
            // asset ids.
            Dictionary<string, List<int>> result = new Dictionary<string, List<int>>();

            string category = profile.SelectedAssetCategoryName;
            result.Add(category, new List<int>());

            var dv = AssetSearchService.LoadSearchProfile(profile);

            foreach (DataRowView row in dv)
            {
                // Values that cannot be converted become -1 and are skipped by the test below;
                // rows with ids 7, 7, null and 12 give the list 7, 12.
                int assetId = MDUtilities.ConvertToInt32(row["uniqueID"], -1);
                if (assetId > 0 && !result[category].Contains(assetId))
                {
                    result[category].Add(assetId);
                }
            }

            // The profile's own reduce-tree and include-invisible settings decide how
            // FilterTreeView applies the ids.
            FilterTreeView(result, profile.ReduceTree, profile.IsInvisibleAssetIncluded);
        }

        /// <summary>
        /// Load custom layout for asset record tree view.
        /// </summary>
        private void LoadAssetRecordViewLayout(AssetCategoryTreePresenter.BindingObject assetCategory)
        {
            if (assetCategory != null)
            {
                // Layouts are stored under the "TreeAssetRecord" key together with the category
                // identifier, so each category keeps its own column layout.
                if (_viewLayoutManager.IsLayoutExisted(assetRecordGridView, "TreeAssetRecord", assetCategory.Identifier))
                {
                    _viewLayoutManager.LoadLayout(assetRecordGridView, "TreeAssetRecord", assetCategory.Identifier);
                }
                else
                {
                    ResetAssetRecordViewLayout();
                }
            }
            else
            {
                // With no category the designer layout is restored.
                ResetAssetRecordViewLayout();
            }

            FocusGridBySourceIndex(assetRecordGridView, Presenter.AssetRecordSourceIndex);
        }

        private void RemoveAssetRecordViewLayout()
        {
            // Removes the stored layout of the focused category only; the grid itself is reset by
            // the caller.
            var assetCategory = assetCategoryGridView.GetFocusedRow() as AssetCategoryTreePresenter.BindingObject;
            if (assetCategory != null)
            {
                _viewLayoutManager.RemoveLayout(assetRecordGridView, "TreeAssetRecord", assetCategory.Identifier);
            }
        }

        /// <summary>
        /// Save the custom layout when customization form is hidden.
        /// </summary>
        private void SaveAssetRecordViewLayout()
        {
            // Runs when the customization form closes, saving the layout for the focused category.
            var assetCategory = assetCategoryGridView.GetFocusedRow() as AssetCategoryTreePresenter.BindingObject;
            if (assetCategory != null)
            {
                _viewLayoutManager.SaveLayout(assetRecordGridView, "TreeAssetRecord", assetCategory.Identifier);
            }
        }

        /// <summary>
        /// Resets the view back to default layout.
        /// </summary>
        private void ResetAssetRecordViewLayout()
        {
            // The array is null before OnLoad caches it, and in that case nothing is restored.
            if (_assetRecordViewDefaultLayoutTemplateArray == null)
            {
                Logger.Warn("Default layout was not found.");
                return;
            }
            using (var memoryStream = new MemoryStream(_assetRecordViewDefaultLayoutTemplateArray))
                assetRecordGridView.RestoreLayoutFromStream(memoryStream);
        }

        /// <summary>
        /// Simulates single click expand the row in asset record gridview.
        /// </summary>
        private void SingleClickToggleGroupRowExpand()
        {
            // Runs from MouseDown, so FocusedRowHandle still holds the row focused before this
            // click.
            var hitInfo = assetRecordGridView.CalcHitInfo(assetRecordGridControl.PointToClient(System.Windows.Forms.Control.MousePosition));

            if (assetRecordGridView.IsGroupRow(hitInfo.RowHandle))
            {
                // second click on focused row will not expand
                if (hitInfo.HitTest == GridHitTest.RowGroup && hitInfo.RowHandle == assetRecordGridView.FocusedRowHandle)
                {
                    return;
                }
                var expanded = assetRecordGridView.GetRowExpanded(hitInfo.RowHandle);
                // One left click on any other group row expands it if collapsed, or collapses it
                // if expanded.
                assetRecordGridView.SetRowExpanded(hitInfo.RowHandle, !expanded);
            }
        }

        private bool isRecordRow(GridView view, GridHitInfo hitInfo)
        {
            // True only for a hit on a cell of a non-group row.
            if (!hitInfo.InRowCell)
                return false;

            if (view.IsGroupRow(hitInfo.RowHandle))
                return false;

            return true;
        }

        private bool isAllowedKey(Keys keyCode)
        {
            return AllowedKeys.Any(k => k == keyCode);
        }

        private void SetFocusedRowAppearance(GridView gridView)
        {
            if (gridView == null)
                return;

            // A negative handle means no row or a group row, and the colours are hidden so no data
            // row looks chosen.
            if (gridView.FocusedRowHandle < 0)
            {
                hideSelectionColor(gridView);
            }
            else
            {
                ShowSelectionColor(gridView);
            }
        }

        private void ShowSelectionColor(GridView gridView)
        {
            // Errors while setting the appearance are logged and do not stop the caller.
            try
            {
                gridView.Appearance.FocusedRow.BackColor = _focusedRowBackColor;
                gridView.Appearance.SelectedRow.BackColor = _selectedRowBackColor;
                gridView.Appearance.HideSelectionRow.BackColor = _hideSelectedRowBackColor;
            }
            catch (Exception ex)
            {
                Logger.Error(string.Format("Error occured while updating appearance- loading/selecting row in searchable tree view: {0}", ex.Message), ex);
            }
        }

        private void hideSelectionColor(GridView gridView)
        {
            try
            {
                gridView.Appearance.FocusedRow.BackColor = Color.Transparent;
                gridView.Appearance.SelectedRow.BackColor = Color.Transparent;
                gridView.Appearance.HideSelectionRow.BackColor = Color.Transparent;
            }
            catch (Exception ex)
            {
                Logger.Error(string.Format("Error occured updating appearance- hiding/un-selecting row in searchable tree view: {0}", ex.Message), ex);
            }
        }
        #endregion Private

        protected override void Dispose(bool disposing)
        {
            // Frees the designer components, then detaches the category grid handlers added at
            // runtime.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (assetCategoryGridView != null)
            {
                // Removing a handler that is not attached does nothing, so these lines hold
                // whether or not the grid was ever clicked.
                assetCategoryGridView.Click -= assetCategoryGridView_Click;
                assetCategoryGridView.MouseDown -= assetCategoryGridView_MouseDown;
                assetCategoryGridView.BeforeLeaveRow -= assetCategoryGridView_BeforeLeaveRow;
            }

            base.Dispose(disposing);
        }

        #region Private
        private void checkEditCustomiseRecordView_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button 0 is "Customise View"; closing its form raises HideCustomizationForm, which
            // saves the layout.
            if (e.Button.Index == 0)
            {
                assetRecordGridView.ShowCustomization();
            }
            else
            {
                // Button 1, "Reset View", restores the designer layout and deletes the stored one
                // for the focused category.
                ResetAssetRecordViewLayout();
                RemoveAssetRecordViewLayout();

                // The designer layout hides column headers, so they and the captions are set
                // again.
                if (!assetRecordGridView.OptionsView.ShowColumnHeaders)
                {
                    ShowColumnHeaders();
                }
            }
        }

        private void assetRecordGridView_HideCustomizationForm(object sender, EventArgs e)
        {
            SaveAssetRecordViewLayout();
        }

        private void layoutControlGroup3_Click(object sender, EventArgs e)
        {
            // A click anywhere on the group opens or closes it, not only its expand button.
            layoutControlGroup3.Expanded = !layoutControlGroup3.Expanded;
        }
        #endregion Private
        #region grid events

        private void assetCategoryGridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                // The indicator is filled with the category button's background colour and drawn
                // with no image, so the category list joins the button visually.
                e.Appearance.BorderColor = Color.FromArgb(219, 239, 255);
                using (var myBrush = new SolidBrush(Color.FromArgb(219, 239, 255)))
                {
                    e.Graphics.FillRectangle(myBrush, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 2, e.Bounds.Height);
                }
                e.Info.ImageIndex = -1;
                e.Handled = true;
            }
        }

        private void assetCategoryButton_Paint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(Color.FromArgb(191, 179, 169), 1))
            {
                // Top, left and right edges use the button's border colour, with the right line at
                // Width - 1 so it stays inside the button.
                e.Graphics.DrawLine(pen, 0, 0, assetCategoryButton.Width - 1, 0);
                e.Graphics.DrawLine(pen, 0, 0, 0, assetCategoryButton.Height);
                e.Graphics.DrawLine(pen, assetCategoryButton.Width - 1, 0, assetCategoryButton.Width - 1, assetCategoryButton.Height);
            }
            using (var pen = new Pen(Color.FromArgb(219, 239, 255), 1))
            {
                // The bottom edge is drawn in the background colour, so the button looks open
                // toward the grid below.
                e.Graphics.DrawLine(pen, 1, assetCategoryButton.Height - 1, assetCategoryButton.Width - 2, assetCategoryButton.Height - 1);
            }
        }

        private void assetRecordGridControl_Paint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(Color.White, 1))
            {
                // A white line across the top edge, inset by one pixel at each end.
                e.Graphics.DrawLine(pen, 1, 0, assetRecordGridControl.Width - 2, 0);
            }
        }

        private void assetCategoryGridControl_Paint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(Color.White, 1))
            {
                // Same white top line as the record grid, so both grids look the same under the
                // category button.
                e.Graphics.DrawLine(pen, 1, 0, assetCategoryGridControl.Width - 2, 0);
            }
        }
        #endregion grid events
    }
}

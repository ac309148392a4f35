/*
 * An asset search window for bookings, built on SearchBaseForm. The constructor hides the export
 * and map actions and disables the archive, tree and invisible-asset options. It also adds a Check
 * Availability submenu with two entries. A search builds a profile from the form, runs it through
 * the asset search service and binds the result to the grid. It runs when the filter button is
 * clicked and after a saved profile loads. The selected rows, or every result row up to 100, go
 * with the booking and database service to a modeless AssetAvailabilityCheckForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using log4net;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.Components.TreeView;
using MyData.BookingManagement.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Cysalix.Data.Database;
using System.Windows.Forms;

namespace MyData.BookingManagement.Search
{
    public partial class BookingAssetAdvancedSearchForm : SearchBaseForm
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(BookingAssetAdvancedSearchForm));
        private readonly IDatabaseService _databaseService;
        /// <summary>
        /// Scheduler appointment passed unchanged to every availability form this window opens.
        /// </summary>
        private readonly DevExpress.XtraScheduler.Appointment _booking;

        /// <summary>
        /// Initializes a new instance of the <see cref="BookingAssetAdvancedSearchForm">Booking Asset Advanced Search Form</see> class.
        /// </summary>
        /// <param name="gisProductLocator">The gis product locator.</param>
        /// <param name="assetRegisterService">The asset register service.</param>
        /// <param name="assetSearchService">The asset component search service.</param>
        /// <param name="booking"></param>
        /// <param name="databaseService">The database service.</param>
        public BookingAssetAdvancedSearchForm(IGisProductLocator gisProductLocator, IAssetRegisterService assetRegisterService,
                                       IAssetSearchService assetSearchService, DevExpress.XtraScheduler.Appointment booking, IDatabaseService databaseService)
            : base(gisProductLocator, assetRegisterService, assetSearchService, SearchType.BookingAssetSearch, null)
        {
            _booking = booking;
            SelectToClose = true;
            _databaseService = databaseService;
            // The designer controls exist only after this call, so the visibility and Enabled
            // changes below must follow it.
            InitializeComponent();
            this.exportResultToolStripDropDownButton.Visibility = BarItemVisibility.Never;
            this.showInTheMapBarButtonItem.Visibility = BarItemVisibility.Never;
            archiveDateCheckBox.Enabled = false;
            reduceTreeCheckBox.Enabled = false;
            searchInvisibleCheckEdit.Enabled = false;

            //add Check Availability menu item
            #region Check Asset Available

            var barSubItem = new BarSubItem();
            var barButtonItem = new BarButtonItem();
            var barButtonItem2 = new BarButtonItem();

            // The items are registered with the bar manager before they are linked into the menu.
            this.barManager.Items.AddRange(new BarItem[] { barButtonItem2, barButtonItem, barSubItem });
            // Index 1 places the submenu second among the menu bar's links. The true argument
            // begins a new group, which draws a separator before it.
            this.menuBar.LinksPersistInfo.Insert(1, new LinkPersistInfo((BarItem)barSubItem, true));
            barSubItem.Alignment = BarItemLinkAlignment.Right;
            barSubItem.Caption = "Check Availability";
            // Ids 10, 8 and 7 are distinct from each other and from Id 6 on the designer's
            // container item.
            barSubItem.Id = 10;
            barSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barButtonItem), new LinkPersistInfo(barButtonItem2) });
            barSubItem.Name = "checkAssetAvailabilityBarSubItem";

            barButtonItem.Caption = "Selected assets";
            barButtonItem.Id = 8;
            barButtonItem.Name = "assetAvailabilitySelectedAssetsBarButtonItem";
            barButtonItem.ItemClick += new ItemClickEventHandler(this.assetAvailabilitySelectedAssetsBarButtonItem_ItemClick);

            barButtonItem2.Caption = "All searched assets";
            barButtonItem2.Id = 7;
            barButtonItem2.Name = "checkAvailabilityAllAssetBarButtonItem";
            barButtonItem2.ItemClick += new ItemClickEventHandler(this.checkAvailabilityAllAssetBarButtonItem_ItemClick);

            #endregion
        }

        /// <summary>
        /// Shows the selected assets booking availability
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void assetAvailabilitySelectedAssetsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The selected grid rows come from the base form. The availability form is modeless
            // and owned by this window, so several can be open at once.
            var assets = this.GetSelectedAssets();
            var form = new AssetAvailabilityCheckForm(AssetRegisterService, SelectedAsset, assets, _booking, _databaseService);

            form.Show(this);
        }

        /// <summary>
        /// Shows the availability of assets for all searched assets, at most 100
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkAvailabilityAllAssetBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // 101 or more rows are refused with a warning; exactly 100 rows still pass.
            if (filterResultDataGridView.RowCount > 100)
            {
                XtraMessageBox.Show(this, "Too many assets selected. Please filter down to less than 100, and then perform the check again.", "Too many assets selected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                var assets = GetAllReturnedAssets();
                var form = new AssetAvailabilityCheckForm(AssetRegisterService, SelectedAsset, assets, _booking, _databaseService);
                form.Show(this);
            }
        }

        private DataRow[] GetAllReturnedAssets()
        {
            var returnedAssets = new List<DataRow>();
            // DataRowCount counts the data rows in the view as it is currently filtered and
            // sorted. Handles 0 to DataRowCount-1 walk those rows in display order. The cast
            // requires each row to be a DataRowView; any other type throws InvalidCastException.
            for (int n = 0; n < filterResultDataGridView.DataRowCount; n++)
            {
                var dataRow = ((DataRowView)filterResultDataGridView.GetRow(n)).Row;
                returnedAssets.Add(dataRow);
            }
            return returnedAssets.ToArray();
        }
        protected override void AddTabNames()
        {
            // Only the shared tabs are added; no booking-specific tabs.
            AddSharedTabs();
        }
        protected override void filterControlButton_Click(object sender, EventArgs e)
        {
            // The filter button searches at once, using the form's current profile.
            PerformSearch();
        }

        /// <summary>
        /// Retrieves the data from loaded profile.
        /// </summary>
        /// <param name="profile">The profile.</param>
        protected override void RetrieveDataFromLoadedProfile(SearchProfile profile)
        {
            // Clearing the data source and columns first stops the grid from showing the previous
            // results while the profile loads.
            ResetDataGridViewHeader();

            base.RetrieveDataFromLoadedProfile(profile);
            // The filter string is applied after the base load.
            tableFilterControl.FilterString = profile.FilterString;

            // If profile is loaded without a filter string, show the Search button
            if (string.IsNullOrEmpty(profile.FilterString))
            {
                // The button is only made visible here, never hidden.
                searchButton.Visible = true;
            }
            // The search runs even when the profile has no filter string.
            PerformSearch();
        }

        /// <summary>
        /// Performs the search for assets
        /// </summary>
        private void PerformSearch()
        {
            try
            {
                SearchProfile searchProfile = GetSearchProfile();
                // The new result replaces the grid's data source.
                filterResultDataGridControl.DataSource = AssetSearchService.LoadSearchProfile(searchProfile);
            }
            catch (Exception ex)
            {
                // The failure is logged and shown, and the grid keeps its previous data source.
                // After a profile load, that source is null, so the grid stays empty.
                Log.Error(ex.Message, ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Resets the DataGridView header.
        /// </summary>
        private void ResetDataGridViewHeader()
        {
            filterResultDataGridControl.DataSource = null;
            filterResultDataGridView.BeginUpdate();
            filterResultDataGridView.Columns.Clear();
            // These three columns are always present, in this order.
            filterResultDataGridView.Columns.AddRange(new GridColumn[] { assetIDColumn, assetNameColumn, segmentColumn });

            if (archiveDateCheckBox.Checked)
                filterResultDataGridView.Columns.Add(timeStampColumn);

            if (searchInvisibleCheckEdit.Checked)
                filterResultDataGridView.Columns.Add(colInvisible);

            filterResultDataGridView.GroupSummary.Clear();


            assetIDColumn.Visible = true;
            assetNameColumn.Visible = true;
            segmentColumn.Visible = true;
            // The timestamp and invisible columns stay hidden even when the checkboxes above add
            // them. Only the ID, name and segment columns show.
            timeStampColumn.Visible = false;
            colInvisible.Visible = false;

            filterResultDataGridView.BestFitColumns();
            // BeginUpdate and EndUpdate wrap the column rebuild, so the grid redraws only once.
            filterResultDataGridView.EndUpdate();
        }

        private void filterResultDataGridView_DoubleClick(object sender, EventArgs e)
        {
            // A double-click does the same as the "Selected assets" menu entry.
            var assets = this.GetSelectedAssets();
            var form = new AssetAvailabilityCheckForm(AssetRegisterService, SelectedAsset, assets, _booking, _databaseService);
            form.Show(this);
        }
    }
}

/*
 * Lists the asset links (InspectionsAssets) of one inspection in a grid grouped by asset category,
 * and lets the user assign, remove, update, open and attach photos or documents to them.
 * AssignAssets must be called first: it sets _inspection and binds the grid to its Assets
 * collection, and the assign, focus and remove handlers read _inspection. Services arrive through
 * write-only properties and are handed on to the search, navigation and attachment forms. Focus
 * and selection changes are passed to listeners through AssetListViewFocusedRowChanged as arrays
 * of WorkManagementAsset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;
using MyData.MyWork.Toolkit;
using MyData.Util;
using DevExpress.Xpo;
using Cysalix.Data.Database.XPO.Entity;

namespace MyData.MyWork.Controls {
    public partial class AssignedAssetsListInspectionUserControl : XtraUserControl {
        /// <summary>
        /// Inspection whose Assets collection is the grid's data source; it is null until
        /// AssignAssets sets it.
        /// </summary>
        private Inspection _inspection;
        private IAssetRegisterService _assetRegisterService;
        private IAssetSearchService _assetSearchService;
        private IAssetNavigationService _assetNavigationService;
        private IGisProductLocator _gisProductLocator;
        private IDatabaseService _databaseService;
        /// <summary>
        /// Listeners receive a single asset on a focus change, or every selected non-group asset on
        /// a selection change.
        /// </summary>
        internal delegate void AssetListViewFocusedRowChangedHandler(WorkManagementAsset[] focusedAsset);

        public AssignedAssetsListInspectionUserControl() {
            InitializeComponent();
            // Overrides the designer caption, so the date column header follows the current
            // terminology for an inspection.
            colInspectionDate.Caption = string.Format("{0} Date", SMPTerminologyProvider.TerminologySource.Inspection);
        }

        /// <summary>
        /// Kept only to be passed to AdvancedSearchFormPresenter when Assign is clicked, as are the
        /// search service and GIS locator below.
        /// </summary>
        public IAssetRegisterService AssetRegisterService {
            set {
                _assetRegisterService = value;
            }
        }

        public IAssetSearchService AssetSearchService {
            set {
                _assetSearchService = value;
            }
        }

        public IGisProductLocator GisProductLocator {
            set {
                _gisProductLocator = value;
            }
        }

        /// <summary>
        /// Optional: Go To does nothing while this is null.
        /// </summary>
        public IAssetNavigationService AssetNavigationService {
            set {
                _assetNavigationService = value;
            }
        }

        /// <summary>
        /// Passed to the photo and document forms.
        /// </summary>
        public IDatabaseService DatabaseService {
            set {
                this._databaseService = value;
            }
        }
        
        /// <summary>
        /// Opens the modal search dialog and subscribes to its AssetsAssigned event, so assets
        /// picked there reach AssignedAssetsUserControl_AssetsAssigned.
        /// </summary>
        void assignButton_Click(object sender, EventArgs e) {

            // With a category, the search form is created for that category with both flags true;
            // without one, it gets a null category and the last flag false.
            if (_inspection.AssetCategory != null) {
                // filter search by inspection's asset category
                var category = _inspection.AssetCategory;
                using (var searchForm = new AdvancedSearchFormPresenter(_assetRegisterService, _gisProductLocator, _assetSearchService, null, null)
                    .CreateSearchForm(category, true, true)) {
                        searchForm.AssetsAssigned += AssignedAssetsUserControl_AssetsAssigned;
                        searchForm.ShowDialog(this);
                        // Runs after ShowDialog returns; the using block then disposes the form.
                        searchForm.Close();
                    }
            } else {
                using (var searchForm = new AdvancedSearchFormPresenter (_assetRegisterService, _gisProductLocator, _assetSearchService, null, null).CreateSearchForm(null,true,false)) {
                    searchForm.AssetsAssigned += AssignedAssetsUserControl_AssetsAssigned;
                    searchForm.ShowDialog(this);
                    searchForm.Close();
                }
            }
        }

        /// <summary>
        /// Resolves each picked asset, links the ones not yet on the inspection, then saves and
        /// commits once for the whole batch.
        /// </summary>
        void AssignedAssetsUserControl_AssetsAssigned(IEnumerable<AssignedSearchAsset> assets, bool isArchiveDate) {

            var newlyAssignedAssetsUniqueID = new List<int>();
            int previouslyAssignedAssetCount = 0;
            // Reuses the sequence when it is already an array instead of copying it.
            var assetArray = assets as AssignedSearchAsset[] ?? assets.ToArray();

            foreach (var asset in assetArray) {
                var variable = asset.AssetUniqueID; // don't use asset.* directly to linq, (closure with asset object reference problem)
                // Every asset is looked up with its own category identifier, so a batch may
                // come from several categories.
                var workMgmtAsset = MyWorkUtility.GetWorkManagementAsset(_inspection.UnitOfWork, 
                    asset.AssetCategoryIdentifier,
                    variable);

                // Compares by Oid. Each new link is added to _inspection.Assets before the next
                // asset is checked, so an asset listed twice in one batch counts once as added and
                // once as already existing.
                bool isAlreadyAssigned = _inspection.Assets.Any(inspectionsAssets => inspectionsAssets.Assets.Oid == workMgmtAsset.Oid);


                if(isAlreadyAssigned) {
                    ++previouslyAssignedAssetCount;
                } else {
                    newlyAssignedAssetsUniqueID.Add(variable);

                    // add to the collection
                    var inspectionsAssetsEntity = new InspectionsAssets(
                        _inspection.UnitOfWork,
                        _inspection,
                        workMgmtAsset
                        );
                    _inspection.Assets.Add(inspectionsAssetsEntity);
                }
            }

            // save changes
            try {
                // Save then commit. On any exception the inspection is reloaded and the exception
                // rethrown to the caller.
                _inspection.Save();
                _inspection.Session.CommitTransaction();
                // refresh after saving
                assetListGridControl.RefreshDataSource();

                // if only 1 asset, don't show summary
                if(!(newlyAssignedAssetsUniqueID.Count == 1 && previouslyAssignedAssetCount == 0)) {
                    // don't annoy user with alert messages every time
                    StringBuilder summaryBuilder = new StringBuilder();
                    // Example: 3 new and 2 existing give "3 asset(s) added in. And 2 asset(s)
                    // already existed". An empty batch still shows "0 asset(s) added in. ".
                    summaryBuilder.AppendFormat("{0} asset(s) added in. ", newlyAssignedAssetsUniqueID.Count);

                    if(previouslyAssignedAssetCount > 0) {
                        summaryBuilder.AppendFormat("And {0} asset(s) already existed", previouslyAssignedAssetCount);
                    }
                    XtraMessageBox.Show(this, summaryBuilder.ToString(), "Summary", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            } catch ( Exception) {
                _inspection.Reload();
                throw;
            }
        }

        /// <summary>
        /// Raised by the focus and selection handlers below, and only when there is at least one
        /// asset to report.
        /// </summary>
        internal event AssetListViewFocusedRowChangedHandler AssetListViewFocusedRowChanged;

        private void assetListGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            // Focusing a group row expands it and moves focus to the next row, which raises this
            // handler again for the row below the group header.
            if (assetListGridView.IsGroupRow(e.FocusedRowHandle)) {
                assetListGridView.ExpandGroupRow(e.FocusedRowHandle);
                assetListGridView.MoveNext();
            } else {
                if (AssetListViewFocusedRowChanged != null) {
                    // Negative handles give null. Row handles are mapped through
                    // GetDataSourceRowIndex because sorting and grouping make them differ from
                    // positions in _inspection.Assets.
                    var asset =
                        e.FocusedRowHandle >= 0
                        ? _inspection.Assets[assetListGridView.GetDataSourceRowIndex(e.FocusedRowHandle)].Assets 
                        : null;

                    if (asset != null) {
                        AssetListViewFocusedRowChanged(new[] { asset });
                    }
                }    
            }
        }

        private void assetListGridView_RowCountChanged(object sender, EventArgs e) {
            updateButton.Enabled = assetListGridView.RowCount > 0;
        }

        private void assetListGridView_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Group rows, negative handles and rows with no asset are dropped, so the event can
            // receive any number of assets from one upward.
            if (assetListGridView.SelectedRowsCount == 0) { return; }
            var assets =
                assetListGridView.
                    GetSelectedRows().
                    Where(i => !assetListGridView.IsGroupRow(i)).
                    Where(i => i >= 0).
                    Select(i => assetListGridView.GetRow(i)).
                    OfType<InspectionsAssets>().
                    Select(inspectionsAssets => inspectionsAssets.Assets).
                    Where(asset => asset != null).
                    ToList();

            if (AssetListViewFocusedRowChanged != null && assets.Count > 0) { 
                AssetListViewFocusedRowChanged(assets.ToArray());
            }
        }

        private void AssignedAssetsListUserControl_Load(object sender, EventArgs e) {
            // Clears the initial focus. The resulting focus change has a negative handle, so no
            // asset is reported.
            assetListGridView.FocusedRowHandle = GridControl.InvalidRowHandle;
        }

        private void removeButton_Click(object sender, EventArgs e) {
            // Acts only on the focused row, not on the whole multi-selection.
            var focusedAsset = assetListGridView.GetFocusedRow() as InspectionsAssets;
            if(focusedAsset == null) {
                return;
            }

            // first we need to sever the relationship with the asset
            focusedAsset.Assets.Inspections.Remove(focusedAsset);

            // then, remove it from the inspection's asset list
            _inspection.Assets.Remove(focusedAsset);
            // The link is removed from both the asset's and the inspection's collections before it
            // is deleted. No save or commit is made here.
            focusedAsset.Delete();
        }

        private void updateButton_Click(object sender, EventArgs e) {

            // Passes every selected row to the form; group rows drop out through OfType.
            var rowIndexes = assetListGridView.GetSelectedRows();
            var inspectionAssets = rowIndexes.Select(index => assetListGridView.GetRow(index)).OfType<InspectionsAssets>().ToList();

            // The grid is refreshed after the modal form closes, whether or not it saved.
            var updateInspectionAssetsForm = new UpdateInspectionAssetsForm(inspectionAssets);
            updateInspectionAssetsForm.ShowDialog(this);

            // after updating, based on save or not, need to refresh data
            assetListGridView.RefreshData();
        }

        private void gotoAssetButton_Click(object sender, EventArgs e) {
            var inspectionAssets = assetListGridView.GetFocusedRow() as InspectionsAssets;
            if (inspectionAssets == null) { return; }

            if(this._assetNavigationService != null) {
                // Navigates by the linked asset's category and UniqueID; the last two arguments
                // are passed as null.
                _assetNavigationService.GoToAsset(inspectionAssets.Assets.AssetCategory, inspectionAssets.Assets.UniqueID, null, null);
            }
        }

        private void photosButton_Click(object sender, EventArgs e) {
            // get the selected InspectionAssets
            var inspectionAssets = assetListGridView.GetFocusedRow() as InspectionsAssets;
            if (inspectionAssets == null) { return; }

            // Show screen
            var attachedPhotoForm = new AttachedPhotoForm(inspectionAssets, this._databaseService);
            // Modal; the form is disposed once the dialog returns.
            attachedPhotoForm.ShowDialog(this);
            attachedPhotoForm.Dispose();
        }

        private void documentsButton_Click(object sender, System.EventArgs e) {
            // get the selected InspectionAssets
            var inspectionAssets = assetListGridView.GetFocusedRow() as InspectionsAssets;
            if (inspectionAssets == null) { return; }

            // Show screen
            var attachedDocumentForm = new AttachedDocumentForm(inspectionAssets, this._databaseService);
            attachedDocumentForm.ShowDialog(this);
            attachedDocumentForm.Dispose();
        }

        /// <summary>
        /// When isAssigningAssets is false, the whole bottom panel is hidden, including Update.
        /// </summary>
        internal void AssignAssets(Inspection assetsInspection, bool isAssigningAssets) {
            _inspection = assetsInspection;
            assetListGridControl.DataSource = _inspection.Assets;

            ToggleEditiblityOfButtons(isAssigningAssets);
        }

        private void ToggleEditiblityOfButtons(bool isAssigningAssetsOrWorkOrder) {
            if (isAssigningAssetsOrWorkOrder) {
                assignButton.Visible = true;
                removeButton.Visible = true;
                gotoAssetButton.Visible = true;
                photosButton.Visible = true;
                documentsButton.Visible = true;
            } else {
                panelControl1.Visible = false;
            }
        }
        
        /// <summary>
        /// Only disables Assign, Remove and Update; Go To, Photos and Documents keep their state.
        /// </summary>
        internal void SetToReadOnly() {
            assignButton.Enabled = false;
            removeButton.Enabled = false;
            updateButton.Enabled = false;
        }
    }
}

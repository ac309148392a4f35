/*
 * Shows the assets of a customer request in a DevExpress grid grouped by asset category, and lets
 * the user add assets through a search dialog or remove the focused one. A caller sets the three
 * service properties, then calls AssignAssets, which binds the grid to the request's asset
 * collection and decides whether the buttons show. Adding runs from the Assign button through the
 * search form's AssetsAssigned event, which adds new assets, saves and commits. Focus and
 * selection changes in the grid reach listeners through AssetListViewFocusedRowChanged as an array
 * of assets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.Components.TreeView;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Toolkit;

namespace MyData.MyWork.Controls
{
    public class AssignedAssetsListCRUserControl : XtraUserControl
    {
        /// <summary>
        /// Set by AssignAssets; every grid and button handler reads it, so AssignAssets must run
        /// before any of them does.
        /// </summary>
        private CustomerRequest customerRequest;

        /// <summary>
        /// These services stay null until their write-only properties are set, and are handed to
        /// the search presenter when Assign is clicked.
        /// </summary>
        private IAssetRegisterService _assetRegisterService;

        private IAssetSearchService _assetSearchService;

        private IGisProductLocator _gisProductLocator;

        private System.ComponentModel.IContainer components;
        private PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl assetListGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView assetListGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetName;
        private SimpleButton removeButton;
        private SimpleButton assignButton;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetID;
        private DevExpress.XtraGrid.Columns.GridColumn colSegment;
        private DevExpress.XtraGrid.Columns.GridColumn colZone;

        /// <summary>
        /// A focus change passes a one-element array whose element may be null; a selection change
        /// passes one or more assets.
        /// </summary>
        internal delegate void AssetListViewFocusedRowChangedHandler(WorkManagementAsset[] focusedAsset);

        /// <summary>
        /// Occurs when [asset list view focused row changed].
        /// </summary>
        internal event AssetListViewFocusedRowChangedHandler AssetListViewFocusedRowChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="AssignedAssetsListCRUserControl"/> class.
        /// </summary>
        public AssignedAssetsListCRUserControl()
        {
            InitializeComponent();
        }

        public IAssetRegisterService AssetRegisterService { set { _assetRegisterService = value; } }

        public IAssetSearchService AssetSearchService { set { _assetSearchService = value; } }

        public IGisProductLocator GisProductLocator { set { _gisProductLocator = value; } }

        /// <param name="customerRequest">The CR</param>
        internal void AssignAssets(CustomerRequest customerRequest, bool isAssigningAssets)
        {
            // The grid is bound straight to the request's Assets collection, so Add and Remove on
            // it change the rows, and data-source indices from the view index into this same
            // collection.
            this.customerRequest = customerRequest;
            assetListGridControl.DataSource = customerRequest.Assets;

            UpdateButtons(isAssigningAssets);
        }

        /// <summary>
        /// True shows both buttons; false hides the whole bottom panel, leaving only the grid.
        /// </summary>
        private void UpdateButtons(bool isAssigningAssetsOrWorkOrder)
        {
            if (isAssigningAssetsOrWorkOrder)
            {
                assignButton.Visible = true;
                removeButton.Visible = true;
            }
            else
            {
                panelControl1.Visible = false;
            }
        }

        private void assignButton_Click(object sender, EventArgs e)
        {
            // The using block disposes the search form once the modal dialog returns.
            using (SearchBaseForm searchForm =
                    new AdvancedSearchFormPresenter(_assetRegisterService,
                                                   _gisProductLocator,
                                                   _assetSearchService,
                                                   null,
                                                   null)
                    .CreateSearchForm(null, true, false))
            {
                // This handler runs while the dialog is open, each time the form raises
                // AssetsAssigned.
                searchForm.AssetsAssigned += AssignedAssetsUserControl_AssetsAssigned;

                searchForm.ShowDialog(this);

                searchForm.Close();
            }
        }

        /// <summary>
        /// Resolves each picked asset in the request's unit of work and adds it unless one with the
        /// same Oid is already there. It then saves and commits; on failure it reloads the request
        /// and rethrows.
        /// </summary>
        void AssignedAssetsUserControl_AssetsAssigned(IEnumerable<AssignedSearchAsset> assets, bool isArchiveDate)
        {
            var newlyAddedAssets = new List<int>();
            int existinggAssetsCount = 0;

            // Materialises the sequence once; an array is used as is.
            var searchableAssets = assets as AssignedSearchAsset[] ?? assets.ToArray();

            foreach (var searchableAsset in searchableAssets)
            {
                var assetId = searchableAsset.AssetUniqueID;

                var workManagementAsset =
                            MyWorkUtility.GetWorkManagementAsset(customerRequest.UnitOfWork,
                                                                 searchableAsset.AssetCategoryIdentifier,
                                                                 assetId);

                // Asset already exists, just need to select it
                if (customerRequest.Assets.Lookup(workManagementAsset.Oid) != null)
                {
                    existinggAssetsCount++;
                }
                else
                {
                    // The ids are only counted, for the summary.
                    newlyAddedAssets.Add(assetId);
                    customerRequest.Assets.Add(workManagementAsset);
                }
            }

            try
            {
                customerRequest.Save();
                customerRequest.Session.CommitTransaction();

                // Makes the grid show rows added to the bound collection.
                assetListGridControl.RefreshDataSource();

                // No summary for a single new asset with no duplicates. Example: three picked, one
                // already present gives "2 asset(s) added in. And 1 asset(s) already existed".
                if (newlyAddedAssets.Count != 1 || existinggAssetsCount != 0)
                {
                    var msg = new StringBuilder();

                    msg.AppendFormat("{0} asset(s) added in. ", newlyAddedAssets.Count);

                    if (existinggAssetsCount > 0)
                    {
                        msg.AppendFormat("And {0} asset(s) already existed", existinggAssetsCount);
                    }

                    XtraMessageBox.Show(this, msg.ToString(), "Summary", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                // Reloads the request before passing the error on to the caller.
                customerRequest.Reload();
                throw;
            }
        }

        private void assetListGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The view is grouped by category, so focus can land on a group row; expanding it and
            // moving next focuses the first data row, which raises this handler again.
            if (assetListGridView.IsGroupRow(e.FocusedRowHandle))
            {
                assetListGridView.ExpandGroupRow(e.FocusedRowHandle);
                assetListGridView.MoveNext();
            }
            else
            {
                // Need to check the focused event as its possible no row has focus
                if (AssetListViewFocusedRowChanged != null)
                {
                    // Negative handles give null. The grid is sorted and grouped, so a row handle
                    // is turned into an index in Assets through GetDataSourceRowIndex.
                    var asset = e.FocusedRowHandle >= 0
                                ? customerRequest.Assets[assetListGridView.GetDataSourceRowIndex(e.FocusedRowHandle)]
                                : null;

                    AssetListViewFocusedRowChanged(new[] { asset });
                }
            }
        }

        /// <summary>
        /// Gathers the selected data rows, skipping group rows and negative handles. No event is
        /// raised when none remain.
        /// </summary>
        private void assetListGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (assetListGridView.SelectedRowsCount == 0)
            {
                return;
            }

            //any asset Category
            var linearAssets = new List<WorkManagementAsset>();

            foreach (var selectedRow in assetListGridView.GetSelectedRows())
            {
                if (!assetListGridView.IsGroupRow(selectedRow) && selectedRow >= 0)
                {
                    // GetRow returns the bound object itself, so no index mapping is needed here.
                    var asset = assetListGridView.GetRow(selectedRow) as WorkManagementAsset;
                    if (asset != null)
                    {
                        linearAssets.Add(asset);
                    }
                }
            }

            if (AssetListViewFocusedRowChanged != null && linearAssets.Count > 0)
            {
                AssetListViewFocusedRowChanged(linearAssets.ToArray());
            }
        }

        private void AssignedAssetsListUserControl_Load(object sender, EventArgs e)
        {
            // Starts with no row focused.
            assetListGridView.FocusedRowHandle = -1;
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            // The index is taken before the handle check; a negative handle makes both tests fail
            // and the method returns.
            var focusedIndex = assetListGridView.GetDataSourceRowIndex(assetListGridView.FocusedRowHandle);
            if (assetListGridView.FocusedRowHandle < 0 || focusedIndex < 0)
            {
                return;
            }

            var focused = customerRequest.Assets[focusedIndex];
            if (focused == null)
            {
                return;
            }

            // Removes the asset from the bound collection and the grid; nothing is saved here.
            customerRequest.Assets.Remove(focused);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the grid and the bottom button panel. The grid is grouped and sorted by the
        /// hidden category column, allows multi-select and no editing, and both buttons start
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new PanelControl();
            this.removeButton = new SimpleButton();
            this.assignButton = new SimpleButton();
            this.assetListGridControl = new DevExpress.XtraGrid.GridControl();
            this.assetListGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAssetCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSegment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZone = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.assetListGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetListGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.removeButton);
            this.panelControl1.Controls.Add(this.assignButton);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 179);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(609, 29);
            this.panelControl1.TabIndex = 0;
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(86, 3);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(75, 23);
            this.removeButton.TabIndex = 1;
            this.removeButton.Text = "Remove";
            this.removeButton.Visible = false;
            this.removeButton.Click += new EventHandler(this.removeButton_Click);
            // 
            // assignButton
            // 
            this.assignButton.Location = new System.Drawing.Point(5, 3);
            this.assignButton.Name = "assignButton";
            this.assignButton.Size = new System.Drawing.Size(75, 23);
            this.assignButton.TabIndex = 0;
            this.assignButton.Text = "Assign";
            this.assignButton.Visible = false;
            this.assignButton.Click += new EventHandler(this.assignButton_Click);
            // 
            // assetListGridControl
            // 
            this.assetListGridControl.Dock = DockStyle.Fill;
            this.assetListGridControl.Location = new System.Drawing.Point(0, 0);
            this.assetListGridControl.MainView = this.assetListGridView;
            this.assetListGridControl.Name = "assetListGridControl";
            this.assetListGridControl.Size = new System.Drawing.Size(609, 179);
            this.assetListGridControl.TabIndex = 1;
            this.assetListGridControl.TabStop = false;
            this.assetListGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.assetListGridView});
            // 
            // assetListGridView
            // 
            this.assetListGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAssetCategory,
            this.colAssetID,
            this.colAssetName,
            this.colSegment,
            this.colZone});
            this.assetListGridView.GridControl = this.assetListGridControl;
            this.assetListGridView.GroupCount = 1;
            this.assetListGridView.Name = "assetListGridView";
            this.assetListGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.assetListGridView.OptionsBehavior.Editable = false;
            this.assetListGridView.OptionsDetail.EnableMasterViewMode = false;
            this.assetListGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.assetListGridView.OptionsSelection.MultiSelect = true;
            this.assetListGridView.OptionsView.ShowGroupPanel = false;
            this.assetListGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAssetCategory, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.assetListGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.assetListGridView_FocusedRowChanged);
            this.assetListGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.assetListGridView_SelectionChanged);
            // 
            // colAssetCategory
            // 
            this.colAssetCategory.Caption = "Asset Category";
            this.colAssetCategory.FieldName = "AssetCategoryLabel";
            this.colAssetCategory.Name = "colAssetCategory";
            // 
            // colAssetID
            // 
            this.colAssetID.Caption = "Asset ID";
            this.colAssetID.FieldName = "AssetID";
            this.colAssetID.Name = "colAssetID";
            this.colAssetID.Visible = true;
            this.colAssetID.VisibleIndex = 1;
            // 
            // colAssetName
            // 
            this.colAssetName.Caption = "Asset Name";
            this.colAssetName.FieldName = "AssetName";
            this.colAssetName.Name = "colAssetName";
            this.colAssetName.OptionsColumn.ReadOnly = true;
            this.colAssetName.Visible = true;
            this.colAssetName.VisibleIndex = 0;
            // 
            // colSegment
            // 
            this.colSegment.Caption = "Segment/Amenity";
            this.colSegment.FieldName = "SegmentID";
            this.colSegment.Name = "colSegment";
            this.colSegment.Visible = true;
            this.colSegment.VisibleIndex = 2;
            // 
            // colZone
            // 
            this.colZone.Caption = "Zone";
            this.colZone.FieldName = "Zone";
            this.colZone.Name = "colZone";
            this.colZone.Visible = true;
            this.colZone.VisibleIndex = 3;
            // 
            // AssignedAssetsListCRUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.assetListGridControl);
            this.Controls.Add(this.panelControl1);
            this.Name = "AssignedAssetsListCRUserControl";
            this.Size = new System.Drawing.Size(609, 208);
            this.Load += new EventHandler(this.AssignedAssetsListUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.assetListGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetListGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

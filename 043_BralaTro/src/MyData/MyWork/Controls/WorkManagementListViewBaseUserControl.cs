/*
 * Hosts a read-only DevExpress grid with a toolbar (quick filter combo, column customisation,
 * expand all, export, refresh), an advanced filter panel and add, edit, remove, remove asset and
 * assign buttons, as a base for list views. Button clicks and grid events call internal virtual
 * methods with empty bodies, which derived list views override to do the actual work. The quick
 * filter combo and the filter panel share state: a panel filter disables the combo and shows a
 * marker item, and a clear restores the earlier combo index. The grid layout is saved on every
 * Layout event and loaded in Load outside design time. Services are injected through write-only
 * properties and passed on to the customer request dialog opened by the assign button.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using MyData.Components;
using MyData.Components.ApplicationCustomization;
using MyData.Components.GIS;
using MyData.Components.Layout;
using MyData.Components.Security;
using MyData.MyWork.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Cysalix.Controls.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MyData.MyWork.Entity.XPO;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using MyData.Components.Search;
using Cysalix.Controls.GridControlFilterPanel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.FilterEditor;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using MyData.Util;
using MyData.Components.Services;
using System.Collections;
using DevExpress.XtraPrinting;
using Cysalix.Data.Database;

namespace MyData.MyWork.Controls
    {
    /// <summary>
    /// Base class for WorkManagementListView control. WorkManagementListView will encapsulate all required controls to display
    /// Work Managment details such as Work Request, Work Order, Work Order Schedule or Work Order History.
    /// </summary>
    public class WorkManagementListViewBaseUserControl : DevExpress.XtraEditors.XtraUserControl
        {
        #region Members
        /// <summary>
        /// Resolved from AppToolKit in the constructor with an "as" cast, so each is null if the
        /// component is missing or has another type.
        /// </summary>
        protected AccessControlManager accessControlManager;
        protected IMyDataPackageDescriptor applicationDesciptor;
        /// <summary>
        /// Only assigned in the Load handler, and only outside design time, so it stays null before
        /// Load and in the designer.
        /// </summary>
        protected MyWorkManager myWorkManager;
        protected WorkManagementAsset _relatedAsset = null;
        /// <summary>
        /// Backing field for AssetModeEnabled; its setter also drives the hint label's visibility.
        /// </summary>
        bool assetModeEnabled;
        /// <summary>
        /// These services are set by the host through the write-only properties below and forwarded
        /// unchanged to the CustomerRequestListViewForm constructor; any not set before the assign
        /// button is used are passed as null.
        /// </summary>
        protected IAssetRegisterService _assetRegisterService;
        protected IAssetSearchService _assetSearchService;
        protected IGisProductLocator _gisProductLocator;
        protected IDatabaseService _databaseService;
        protected IVariableManagerService _variableManagerService;
        /// <summary>
        /// True from the first simple or advanced filter panel click until a clear click; it keeps
        /// DisableQuickFilter from running twice, which would append a second marker item and
        /// overwrite the saved index with the marker's index.
        /// </summary>
        private bool filterPanelFilterApplied = false;
        /// <summary>
        /// Created in the constructor so it exists for both the gridView Layout handler and the
        /// LoadLayout call in Load.
        /// </summary>
        protected Components.Layout.ViewLayoutManager viewLayoutManager;
        #endregion

        #region Boolean Functional Flags
        /// <summary>
        /// Set once by SetToReadOnly; repeated calls then return early, and derived classes can
        /// read it.
        /// </summary>
        protected bool isReadOnly = false;
        #endregion

        #region Properties

        /// <summary>
        /// Besides storing the flag, the setter shows or hides the "previous filter" hint label;
        /// SetQuickFilter hides that label on any quick filter selection, so the label can be
        /// hidden while the flag is still true.
        /// </summary>
        public bool AssetModeEnabled
            {
            set
                {
                assetModeEnabled = value;
                previousLayoutSavedInfoLayoutControlItem.SetVisibility(assetModeEnabled);
                }
            get
                {
                return assetModeEnabled;
                }
            }

        /// <summary>
        /// Write-only; the value is only reachable through the protected field.
        /// </summary>
        public IAssetRegisterService AssetRegisterService
            {
            set
                {
                _assetRegisterService = value;
                }
            }

        public IAssetSearchService AssetSearchService
            {
            set
                {
                _assetSearchService = value;
                }
            }

        public IGisProductLocator GisProductLocator
            {
            set
                {
                _gisProductLocator = value;
                }
            }

        public IDatabaseService DatabaseService
            {
            set
                {
                _databaseService = value;
                }
            }

        public IVariableManagerService VariableManagerService
            {
            set
                {
                _variableManagerService = value;
                }
            }
        #endregion

        /// <summary>
        /// InitializeComponent must run first because every later line uses designer-created
        /// fields.
        /// </summary>
        public WorkManagementListViewBaseUserControl()
            {
            InitializeComponent();

            accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;
            applicationDesciptor = AppToolKit.GetInstance().GetComponent("MyData.ApplicationCustomization.IMyDataPackageDescriptor") as IMyDataPackageDescriptor;

            viewLayoutManager = new MyData.Components.Layout.ViewLayoutManager();

            // Runs with the designer's button visibilities; Load runs it again after a host may
            // have changed them.
            CheckButtonPanelVisibility();

            // These two assignments replace the designer's values (true and false), so the
            // designer settings for them have no effect at runtime.
            gridControlFilterPanel1.ShowEnableSearch = false;
            gridControlFilterPanel1.LockColumnFilterModeToValue = true;

            // Simple and advanced filter clicks share one handler, so both put the quick filter
            // combo into its disabled state.
            gridControlFilterPanel1.SimpleFilterClicked += gridControlFilterPanel1_FilterClicked;
            gridControlFilterPanel1.AdvancedFilterClicked += gridControlFilterPanel1_FilterClicked;
            gridControlFilterPanel1.ClearFilterClicked += gridControlFilterPanel1_ClearFilterClicked;

            // hide assign buttons
            layoutControlItemAssignButton.SetVisibility(false);
            }

        #region User Control and Panel Control Action

        /// <summary>
        /// Only the first filter click after a clear disables the quick filter; later clicks return
        /// here until ClearFilterClicked resets the flag.
        /// </summary>
        private void gridControlFilterPanel1_FilterClicked(object sender, EventArgs e)
            {
            if (filterPanelFilterApplied) return;
            DisableQuickFilter();
            filterPanelFilterApplied = true;
            }



        /// <summary>
        /// A clear with no prior panel filter only resets the flag, leaving the combo and its
        /// handler untouched.
        /// </summary>
        private void gridControlFilterPanel1_ClearFilterClicked(object sender, EventArgs e)
            {

            if (filterPanelFilterApplied)
                EnableQuickFilter();

            filterPanelFilterApplied = false;
            }


        /// <summary>
        /// Edit the row that was double-clicked.
        /// </summary>
        protected void gridControl_DoubleClick(object sender, EventArgs e)
            {
            // Control.MousePosition is in screen coordinates, so it is converted to grid client
            // coordinates before hit testing; double-clicks on headers, the group panel or empty
            // space give InRow false and do nothing.
            GridHitInfo info = gridView.CalcHitInfo(gridControl.PointToClient(Control.MousePosition));
            if (!info.InRow) return;

            EditFocusedRow();
            }

        /// <summary>
        /// Toggle TopPanel visibility to show or hide on the UI.
        /// </summary>
        public bool TopPanelControlVisible
            {
            set
                {
                // True maps to Always and false to Never; no other LayoutVisibility value can be
                // set through this property.
                menuLayoutControlGroup.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            get
                {
                return menuLayoutControlGroup.Visible;
                }
            }

        /// <summary>
        /// Toggle GridView Group Panel Visibility
        /// </summary>
        public bool MainViewGroupPanelVisible
            {
            set
                {
                // Only a GridView main view has a group panel option, so for any other view the
                // setter does nothing and the getter returns false.
                if (gridControl.MainView is GridView)
                    (gridControl.MainView as GridView).OptionsView.ShowGroupPanel = value;
                }
            get
                {
                return (gridControl.MainView is GridView && (gridControl.MainView as GridView).OptionsView.ShowGroupPanel);
                }
            }

        /// <summary>
        /// Toggle Filter Control Panel Visibility
        /// </summary>
        public DevExpress.XtraLayout.Utils.LayoutVisibility FilterControlPanelVisible
            {
            set
                {
                filterControlLayoutControlItem.Visibility = value;
                }
            get
                {
                return filterControlLayoutControlItem.Visibility;
                }
            }

        private void editButton_Click(object sender, EventArgs e)
            {
            // A negative handle means no data row is focused (group rows also have negative
            // handles in the grid), so editing is skipped.
            if (gridView.FocusedRowHandle < 0) return;
            EditFocusedRow();
            }

        /// <summary>
        /// Protected so derived classes can attach it to a detail form's Disposed event; closing
        /// that form reloads the list with fullRefresh left false.
        /// </summary>
        protected void detailForm_Disposed(object sender, EventArgs e)
            {
            RefreshDataSource();
            }

        private void addNewButton_Click(object sender, EventArgs e)
            {
            // AddNew, Remove and RemoveAsset have empty bodies here, so these buttons do nothing
            // unless a derived class overrides them.
            AddNew();
            }

        private void removeButton_Click(object sender, EventArgs e)
            {
            Remove();
            }

        private void removeAssetButton_Click(object sender, EventArgs e)
            {
            RemoveAsset();
            }

        #endregion

        #region Region
        #region Virtual Methods

        /// <summary>
        /// Edit selected row in Gridview
        /// </summary>
        internal virtual void EditFocusedRow()
            {
            }

        /// <summary>
        /// A process to add new relevant row in Database
        /// </summary>
        internal virtual void AddNew()
            {
            }

        /// <summary>
        /// Remove selected row in Gridview from datasource
        /// </summary>
        internal virtual void Remove()
            {
            }

        /// <summary>
        /// Called by the remove asset button; empty here, for derived classes to override.
        /// </summary>
        internal virtual void RemoveAsset()
            {
            }

        /// <summary>
        /// Reload data source object and result in refreshed data being displayed.
        /// </summary>
        internal virtual void RefreshDataSource(bool fullRefresh = false)
            {
            }

        /// <summary>
        /// Refresh Datasource
        /// </summary>
        internal virtual void RefreshSelectedSource()
            {
            }
        #endregion virtual methods

        #region Properties

        /// <summary>
        /// Set a Add new Button Visibility value.
        /// </summary>
        public virtual DevExpress.XtraLayout.Utils.LayoutVisibility AddNewButtonVisible
            {
            set
                {
                addNewButtonLayoutControlItem.Visibility = value;
                }
            get
                {
                return addNewButtonLayoutControlItem.Visibility;
                }
            }

        /// <summary>
        /// Set a Edit Button Visibility value.
        /// </summary>
        public virtual DevExpress.XtraLayout.Utils.LayoutVisibility EditButtonVisible
            {
            set
                {
                editButtonLayoutControlItem.Visibility = value;
                }
            get
                {
                return editButtonLayoutControlItem.Visibility;
                }
            }

        /// <summary>
        /// Set a Remove Button Visibility value.
        /// </summary>
        public virtual DevExpress.XtraLayout.Utils.LayoutVisibility RemoveButtonVisible
            {
            set
                {
                removeButtonLayoutControlItem.Visibility = value;
                }
            get
                {
                return removeButtonLayoutControlItem.Visibility;
                }
            }
        #endregion

        #region Customer Request
        /// <summary>
        /// Receives the ids of the customer requests that were assigned.
        /// </summary>
        public delegate void CustomerRequestAssignHandler(IEnumerable<int> assignedCustomerRequest);
        /// <summary>
        /// Enable Associate Customer Request feature on list view form.
        /// When method get invoked the hidden assign button will get visible.
        /// </summary>
        public void EnableAssignCustomerRequestButton()
            {
            // Undoes the constructor's hiding of the assign button.
            layoutControlItemAssignButton.SetVisibility(true);
            }

        /// <summary>
        /// Event will be fired up when customer request assigned to a asset.
        /// </summary>
        public event CustomerRequestAssignHandler CustomerRequestAssigned;

        /// <summary>
        /// Set Associate Customer  Request Button for AssetRecordView Form
        /// </summary>
        public void SetAssociateCustomerRequestButtonForAssetRecordView(string assetCategory, int assetUniqueId, CustomerRequestAssignHandler customerRequestAssigned)
            {
            // Returns without changes unless the parent form is an AssetRecordView; ParentForm is
            // null until the control sits on a form, so this must be called after the control is
            // placed.
            if (this.ParentForm as AssetRecordView == null) return;
            _assetCategory = assetCategory;
            _assetUniqueId = assetUniqueId;
            if (layoutControlItemAssignButton != null && layoutControlItemAssignButton.Control != null)
                {
                layoutControlItemAssignButton.Control.Text = "Associate Existing";
                }
            EnableAssignCustomerRequestButton();
            // The event holds a wrapper around customerRequestAssigned.Invoke;
            // DetachAssociateCustomerRequestButtonForAssetRecordView removes it only when given
            // that same delegate object.
            CustomerRequestAssigned += customerRequestAssigned.Invoke;
            }

        /// <summary>
        /// Detach method to unlink associated event
        /// </summary>
        public void DetachAssociateCustomerRequestButtonForAssetRecordView(CustomerRequestAssignHandler customerRequestAssigned)
            {
            CustomerRequestAssigned -= customerRequestAssigned.Invoke;
            }

        /// <summary>
        /// Receives the event's current delegate, which is null when nothing has subscribed; the
        /// body is empty here.
        /// </summary>
        protected virtual void AssignCustomerRequests(CustomerRequestAssignHandler customerRequestAssigned)
            {
            }

        #endregion

        #region Handler event for Right Hand Side Button event

        private void simpleButtonAssign_Click(object sender, EventArgs e)
            {
            // Routing depends on the host form: inside CustomerRequestListViewForm the derived
            // class assigns directly; inside AssetRecordView a dialog opens only after
            // SetAssociateCustomerRequestButtonForAssetRecordView stored a non-empty category and
            // an id above 0; on any other form the click does nothing.
            if (this.ParentForm as CustomerRequestListViewForm != null)
                {
                AssignCustomerRequests(CustomerRequestAssigned);
                return;
                }
            if (this.ParentForm as AssetRecordView != null && !string.IsNullOrEmpty(_assetCategory) && _assetUniqueId > 0)
                {
                displayCustomerRequestListView();
                }
            }

        /// <summary>
        /// display customer requested list view
        /// </summary>
        private void displayCustomerRequestListView()
            {
            // The modal dialog is disposed when the using block ends; handlers are attached before
            // ShowDialog and detached after it returns, so only assignments made while it is open
            // reach CustomerRequestAssigned subscribers.
            using (CustomerRequestListViewForm customerRequestListViewForm = new CustomerRequestListViewForm(_assetRegisterService, _assetSearchService, _gisProductLocator, _variableManagerService, _databaseService))
                {
                // Load UI 
                customerRequestListViewForm.LoadCustomerRequests();
                // Passes the event's delegate as it is at this moment; subscribers added while the
                // dialog is open are not included.
                customerRequestListViewForm.SetWorkOrderAssignCustomerRequestEvent(CustomerRequestAssigned);
                customerRequestListViewForm.ShowDialog(this);
                customerRequestListViewForm.DetachWorkOrderAssignCustomerRequestEvent(CustomerRequestAssigned);
                customerRequestListViewForm.Close();
                }
            }
        #endregion

        /// <summary>
        /// if either button visibility changed, update emptyspaceitem's visibility as well
        /// </summary>
        private void CheckButtonPanelVisibility()
            {
            // emptySpaceItem2 is hidden only when all three buttons are Never; for example Add
            // Never, Edit Always and Remove Never gives Always.
            if (this.AddNewButtonVisible == DevExpress.XtraLayout.Utils.LayoutVisibility.Never &&
                 this.EditButtonVisible == DevExpress.XtraLayout.Utils.LayoutVisibility.Never &&
                 this.RemoveButtonVisible == DevExpress.XtraLayout.Utils.LayoutVisibility.Never)
                {
                if (this.FilterControlPanelVisible == DevExpress.XtraLayout.Utils.LayoutVisibility.Never)
                    {
                    emptySpaceItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    }
                emptySpaceItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            else
                {
                emptySpaceItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
            }

        #region Load Logic Methods

        /// <summary>
        /// Load Predefine Filters to comboBox
        /// </summary>
        internal virtual void LoadFitlersByGridView(GridViewPreDefineFilterManager gridViewPreDefineFilterManager)
            {
            // BeginUpdate and EndUpdate batch the item changes so the combo redraws once.
            quickFilterComboBoxEdit.Properties.BeginUpdate();
            quickFilterComboBoxEdit.Properties.Items.Clear();

            // A null manager leaves only the "None" entry, which becomes index 0.
            if (gridViewPreDefineFilterManager != null)
                quickFilterComboBoxEdit.Properties.Items.AddRange(gridViewPreDefineFilterManager.GetFitlersByGridView(gridView));

            // "None" is always the last item; SetQuickFilter treats any string item as "no
            // filter".
            quickFilterComboBoxEdit.Properties.Items.Add("None");
            quickFilterComboBoxEdit.Properties.EndUpdate();
            }
        #endregion

        #region Session Method
        /// <summary>
        /// Saves on every gridView Layout event, keyed by the grid, this control and the parent
        /// form, the same keys LoadLayout uses in Load.
        /// </summary>
        private void gridView_Layout(object sender, EventArgs e)
            {
            viewLayoutManager.SaveLayout(this.gridView, this, this.ParentForm);
            }

        private void WorkManagementListViewBaseUserControl_Load(object sender, EventArgs e)
            {
            // Re-checked here because hosts may have changed button visibility after construction.
            CheckButtonPanelVisibility();

            // Skipped in the designer, where the AppToolKit lookup and stored layouts are not
            // used.
            if (!Cysalix.Controls.Utilities.UIHelper.IsDesignTime(this))
                {
                myWorkManager = MyData.Util.AppToolKit.GetInstance().GetComponent("MyData.MyWork.MyWorkManager") as MyWorkManager;

                viewLayoutManager.LoadLayout(this.gridView, this, this.ParentForm);
                }
            }

        #endregion
        #endregion region

        #region Quick Filter Control

        #region Quick Filter Method

        private void quickFilterComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
            {
            SetQuickFilter();
            }

        /// <summary>
        /// A string item (the "None" entry) clears the grid filter; a PredefinedFilter applies its
        /// CriteriaOperator; any other item or no selection also clears it.
        /// </summary>
        internal virtual void SetQuickFilter()
            {
            //if None is selected in the comboboxedit control, set active filter to null
            if (quickFilterComboBoxEdit.SelectedItem is String)
                gridView.ActiveFilterCriteria = null;
            else
                {
                //select
                MyData.MyWork.Filtering.PredefinedFilter filter = quickFilterComboBoxEdit.SelectedItem as MyData.MyWork.Filtering.PredefinedFilter;
                gridView.ActiveFilterCriteria = filter == null ? null : filter.CriteriaOperator;
                }
            // Saved so EnableQuickFilter can return to this selection after a panel filter is
            // cleared.
            _previousSelectedQuickFilterIndex = quickFilterComboBoxEdit.SelectedIndex;

            // hide previou saved information
            previousLayoutSavedInfoLayoutControlItem.SetVisibility(false);
            }

        /// <summary>
        /// The handler is detached so the two index changes below do not each run SetQuickFilter;
        /// the filter is applied once by the direct call, and the handler is re-attached whether or
        /// not the list had items.
        /// </summary>
        public virtual void SetDefaultPredefineFilter()
            {
            quickFilterComboBoxEdit.SelectedIndexChanged -= quickFilterComboBoxEdit_SelectedIndexChanged;
            if (quickFilterComboBoxEdit.Properties.Items.Count > 0)
                {
                // Clears the selection before choosing index 0, which is the first predefined
                // filter, or "None" when no filters were loaded; with an empty list nothing is
                // selected or applied.
                quickFilterComboBoxEdit.SelectedIndex = -1;
                quickFilterComboBoxEdit.SelectedIndex = 0;
                SetQuickFilter();
                }
            quickFilterComboBoxEdit.SelectedIndexChanged += quickFilterComboBoxEdit_SelectedIndexChanged;

            }
        #endregion


        #endregion

        #region ExpandAll Logic
        private void expandAllGroupButton_Click(object sender, EventArgs e)
            {
            // Expands every group row of gridView through UIHelper.
            UIHelper.ExpandAllGridViewGroupColumns(gridView);
            }

        /// <summary>
        /// Group Column Format when Group Row is null
        /// </summary>
        private void gridView_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
            {
            // Only GridView senders are handled, since the GroupFormat and group summary calls
            // below need one.
            if (!(sender is GridView))
                return;

            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            GridView gridView = sender as GridView;
            //if the EditValue is null, the "(none)" text is assigned anyway.
            //this text with a summary will be inapropriate.
            //that's why we need here to generate a new text value
            if (info != null && (info.EditValue == null || info.EditValue == System.DBNull.Value))
                {
                // Rebuilds the text from GroupFormat with caption, value and summary; null and
                // DBNull both format as empty text, so with format "{0}: {1} {2}", caption
                // "Status" and summary "(Count=3)" the row shows "Status:  (Count=3)".
                info.GroupText = string.Format(gridView.GroupFormat, info.Column.Caption, info.EditValue, gridView.GetGroupSummaryText(e.RowHandle));
                }
            }
        #endregion

        #region Others

        /// <summary>
        /// Ivoke Build-in Column Customization form
        /// </summary>
        private void columnCustomizationButton_Click(object sender, EventArgs e)
            {
            // ShowCustomization opens the grid's column chooser; CustomizationForm is checked for
            // null before being positioned relative to ParentForm.
            gridView.ShowCustomization();

            if (gridView.CustomizationForm != null)
                gridView.CustomizationForm.ShowInParentCentre(this.ParentForm);
            }

        private void refreshButton_Click(object sender, EventArgs e)
            {
            // Unlike the detail form Disposed handler, the toolbar refresh requests fullRefresh
            // true.
            this.RefreshDataSource(true);
            }
        #endregion

        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
            {
            // Forwards to the virtual OnShowGridMenu so derived classes can change the grid's
            // context menu; the base version does nothing.
            OnShowGridMenu(e);
            }

        internal virtual void OnShowGridMenu(PopupMenuShowingEventArgs e)
            {

            }

        /// <summary>
        /// utility function to disable invisible button's since LayoutVisibility.Never is not working
        /// </summary>
        internal virtual void SetToReadOnly()
            {
            // Only the first call disables the buttons; they are disabled rather than hidden, and
            // nothing in this class enables them again.
            if (isReadOnly)
                return;

            addNewButton.Enabled = false;
            editButton.Enabled = false;
            removeButton.Enabled = false;

            isReadOnly = true;
            }

        /// <summary>
        /// Written by SetQuickFilter and DisableQuickFilter and read by EnableQuickFilter;
        /// _assetCategory and _assetUniqueId are set only by
        /// SetAssociateCustomerRequestButtonForAssetRecordView.
        /// </summary>
        private int _previousSelectedQuickFilterIndex;
        private string _assetCategory;
        private int _assetUniqueId;

        /// <summary>
        /// disable quick filter menu when advanced filter is active.
        /// </summary>
        private void DisableQuickFilter()
            {
            // The index is saved before the marker item is added and selected, and the handler is
            // detached first, because selecting the marker string would otherwise run
            // SetQuickFilter, clear the grid filter the panel just set, and overwrite the saved
            // index.
            quickFilterComboBoxEdit.Enabled = false;
            _previousSelectedQuickFilterIndex = quickFilterComboBoxEdit.SelectedIndex;
            quickFilterComboBoxEdit.SelectedIndexChanged -= quickFilterComboBoxEdit_SelectedIndexChanged;
            quickFilterComboBoxEdit.Properties.Items.Add("Advanced Search In Use");
            quickFilterComboBoxEdit.SelectedItem = "Advanced Search In Use";
            }

        /// <summary>
        /// enable quick filter menu when advanced filter is not active
        /// </summary>
        private void EnableQuickFilter()
            {
            // The handler is re-attached before the index is restored, so moving from the marker
            // back to, say, saved index 2 fires SelectedIndexChanged and reapplies that predefined
            // filter through SetQuickFilter; the marker item is removed only after that.
            quickFilterComboBoxEdit.Enabled = true;
            quickFilterComboBoxEdit.SelectedIndexChanged += quickFilterComboBoxEdit_SelectedIndexChanged;
            quickFilterComboBoxEdit.SelectedIndex = _previousSelectedQuickFilterIndex;

            // Guarded with Contains so a clear without a matching marker does not attempt a
            // removal.
            if (quickFilterComboBoxEdit.Properties.Items.Contains("Advanced Search In Use"))
                quickFilterComboBoxEdit.Properties.Items.Remove("Advanced Search In Use");

            }

        #region Designer Fields
        /// <summary>
        /// The components container owns the image collection and persistent repository and is
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected DevExpress.XtraGrid.GridControl gridControl;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
        protected DevExpress.XtraEditors.SimpleButton removeButton;
        protected DevExpress.XtraEditors.SimpleButton editButton;
        protected DevExpress.XtraEditors.SimpleButton addNewButton;
        protected Cysalix.Controls.FilterPanel.GridControlFilterPanel gridControlFilterPanel1;
        protected DevExpress.Utils.ImageCollection statusImageCollection1;
        protected DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        /// <summary>
        /// Held in persistentRepository1, the grid's external repository, so derived classes can
        /// assign it to status columns; its images come from statusImageCollection1.
        /// </summary>
        protected DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox statusRepositoryItemImageComboBox;
        protected DevExpress.XtraEditors.ComboBoxEdit quickFilterComboBoxEdit;
        protected DevExpress.XtraEditors.SimpleButton expandAllGroupButton;
        protected Cysalix.Controls.GridControlExport.ExportToDropDownButton exportToDropDownButton1;
        protected DevExpress.XtraEditors.SimpleButton simpleButton1;
        protected DevExpress.XtraEditors.SimpleButton refreshButton;
        protected DevExpress.XtraLayout.LayoutControl layoutControl1;
        protected DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        protected DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        protected DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        protected DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        protected DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        protected DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        protected DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        protected DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        protected DevExpress.XtraLayout.LayoutControlItem filterControlLayoutControlItem;
        protected DevExpress.XtraLayout.LayoutControlItem addNewButtonLayoutControlItem;
        protected DevExpress.XtraLayout.LayoutControlItem editButtonLayoutControlItem;
        protected DevExpress.XtraLayout.LayoutControlItem removeButtonLayoutControlItem;
        protected DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        protected DevExpress.XtraLayout.LayoutControlGroup menuLayoutControlGroup;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAssignCustomerRequest;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAssignButton;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem previousLayoutSavedInfoLayoutControlItem;
        private DevExpress.XtraEditors.SimpleButton removeAssetButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        #endregion

        #region Dispose

        /// <summary>
        /// The container is disposed only on explicit disposal, while the event detaching below
        /// runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            if (disposing && components != null)
                {
                components.Dispose();
                }

            // Each handler is removed before the field is nulled, so the filter panel no longer
            // refers back to this control.
            if (gridControlFilterPanel1 != null)
                {
                gridControlFilterPanel1.SimpleFilterClicked -= new EventHandler(gridControlFilterPanel1_FilterClicked);
                gridControlFilterPanel1.AdvancedFilterClicked -= new EventHandler(gridControlFilterPanel1_FilterClicked);
                gridControlFilterPanel1.ClearFilterClicked -= new EventHandler(gridControlFilterPanel1_ClearFilterClicked);
                }


            gridControlFilterPanel1 = null;

            // Remove events
            if (quickFilterComboBoxEdit != null)
                {
                // Detached before nulling so a late SelectedIndexChanged cannot reach
                // SetQuickFilter.
                quickFilterComboBoxEdit.SelectedIndexChanged -= new EventHandler(quickFilterComboBoxEdit_SelectedIndexChanged);
                }

            quickFilterComboBoxEdit = null;

            // base.Dispose runs last, after this class has released its own references.
            base.Dispose(disposing);
            }

        /// <summary>
        /// Builds the layout: the grid is read-only with multi-select, its own filter panel and
        /// column filtering are turned off so filtering goes through the quick filter combo and
        /// filter panel, and rows whose IsLastOfRecurrentGroup is True get a tinted background.
        /// </summary>
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkManagementListViewBaseUserControl));
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.gridControlFilterPanel1 = new Cysalix.Controls.FilterPanel.GridControlFilterPanel();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.addNewButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.removeAssetButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonAssignCustomerRequest = new DevExpress.XtraEditors.SimpleButton();
            this.editButton = new DevExpress.XtraEditors.SimpleButton();
            this.removeButton = new DevExpress.XtraEditors.SimpleButton();
            this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.exportToDropDownButton1 = new Cysalix.Controls.GridControlExport.ExportToDropDownButton();
            this.expandAllGroupButton = new DevExpress.XtraEditors.SimpleButton();
            this.quickFilterComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.statusImageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.filterControlLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.addNewButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.editButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.removeButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.menuLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemAssignButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.previousLayoutSavedInfoLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.statusRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.quickFilterComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterControlLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAssignButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previousLayoutSavedInfoLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusRepositoryItemImageComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlFilterPanel1
            // 
            this.gridControlFilterPanel1.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.gridControlFilterPanel1.Appearance.Options.UseFont = true;
            this.gridControlFilterPanel1.GridControl = this.gridControl;
            this.gridControlFilterPanel1.Location = new System.Drawing.Point(6, 442);
            this.gridControlFilterPanel1.LockColumnFilterModeToValue = false;
            this.gridControlFilterPanel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.gridControlFilterPanel1.Name = "gridControlFilterPanel1";
            this.gridControlFilterPanel1.ShowEnableSearch = true;
            this.gridControlFilterPanel1.Size = new System.Drawing.Size(905, 33);
            this.gridControlFilterPanel1.SmpType = Cysalix.Controls.GridControlFilterPanel.SmpType.All;
            this.gridControlFilterPanel1.TabIndex = 0;
            // 
            // gridControl
            // 
            this.gridControl.ExternalRepository = this.persistentRepository1;
            this.gridControl.Location = new System.Drawing.Point(6, 55);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(905, 383);
            this.gridControl.TabIndex = 2;
            this.gridControl.TabStop = false;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridControl.DoubleClick += new System.EventHandler(this.gridControl_DoubleClick);
            // 
            // gridView
            // 
            styleFormatCondition1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            styleFormatCondition1.Appearance.ForeColor = System.Drawing.Color.Black;
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition1.Expression = "[IsLastOfRecurrentGroup] == True";
            this.gridView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView_CustomDrawGroupRow);
            this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            this.gridView.Layout += new System.EventHandler(this.gridView_Layout);
            // 
            // addNewButton
            // 
            this.addNewButton.Location = new System.Drawing.Point(6, 479);
            this.addNewButton.Name = "addNewButton";
            this.addNewButton.Size = new System.Drawing.Size(92, 22);
            this.addNewButton.StyleController = this.layoutControl1;
            this.addNewButton.TabIndex = 1;
            this.addNewButton.Text = "Add New";
            this.addNewButton.Click += new System.EventHandler(this.addNewButton_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.removeAssetButton);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.simpleButtonAssignCustomerRequest);
            this.layoutControl1.Controls.Add(this.editButton);
            this.layoutControl1.Controls.Add(this.removeButton);
            this.layoutControl1.Controls.Add(this.addNewButton);
            this.layoutControl1.Controls.Add(this.gridControlFilterPanel1);
            this.layoutControl1.Controls.Add(this.refreshButton);
            this.layoutControl1.Controls.Add(this.gridControl);
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControl1.Controls.Add(this.exportToDropDownButton1);
            this.layoutControl1.Controls.Add(this.expandAllGroupButton);
            this.layoutControl1.Controls.Add(this.quickFilterComboBoxEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1254, 306, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(917, 507);
            this.layoutControl1.TabIndex = 3;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // removeAssetButton
            // 
            this.removeAssetButton.Location = new System.Drawing.Point(198, 479);
            this.removeAssetButton.Name = "removeAssetButton";
            this.removeAssetButton.Size = new System.Drawing.Size(80, 22);
            this.removeAssetButton.StyleController = this.layoutControl1;
            this.removeAssetButton.TabIndex = 13;
            this.removeAssetButton.Text = "Remove Asset";
            this.removeAssetButton.Click += new System.EventHandler(this.removeAssetButton_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(449, 13);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "Hint: Previous used filter is reserved in the list view. You can click advanced s" +
    "earch to review.";
            // 
            // simpleButtonAssignCustomerRequest
            // 
            this.simpleButtonAssignCustomerRequest.Location = new System.Drawing.Point(378, 479);
            this.simpleButtonAssignCustomerRequest.Name = "simpleButtonAssignCustomerRequest";
            this.simpleButtonAssignCustomerRequest.Size = new System.Drawing.Size(96, 22);
            this.simpleButtonAssignCustomerRequest.StyleController = this.layoutControl1;
            this.simpleButtonAssignCustomerRequest.TabIndex = 11;
            this.simpleButtonAssignCustomerRequest.Text = "Assign";
            this.simpleButtonAssignCustomerRequest.Click += new System.EventHandler(this.simpleButtonAssign_Click);
            // 
            // editButton
            // 
            this.editButton.Location = new System.Drawing.Point(282, 479);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(92, 22);
            this.editButton.StyleController = this.layoutControl1;
            this.editButton.TabIndex = 2;
            this.editButton.Text = "Edit";
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(102, 479);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(92, 22);
            this.removeButton.StyleController = this.layoutControl1;
            this.removeButton.TabIndex = 3;
            this.removeButton.Text = "Remove";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(787, 26);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(121, 22);
            this.refreshButton.StyleController = this.layoutControl1;
            this.refreshButton.TabIndex = 5;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(402, 26);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(121, 22);
            this.simpleButton1.StyleController = this.layoutControl1;
            this.simpleButton1.TabIndex = 4;
            this.simpleButton1.Text = "Column Customisation";
            this.simpleButton1.Click += new System.EventHandler(this.columnCustomizationButton_Click);
            // 
            // exportToDropDownButton1
            // 
            this.exportToDropDownButton1.GridControl = this.gridControl;
            this.exportToDropDownButton1.Location = new System.Drawing.Point(652, 26);
            this.exportToDropDownButton1.Name = "exportToDropDownButton1";
            this.exportToDropDownButton1.Orientation = false;
            this.exportToDropDownButton1.Size = new System.Drawing.Size(131, 22);
            this.exportToDropDownButton1.StyleController = this.layoutControl1;
            this.exportToDropDownButton1.TabIndex = 3;
            this.exportToDropDownButton1.Text = "Print And Export To...";
            this.exportToDropDownButton1.UseNativeFormat = false;
            // 
            // expandAllGroupButton
            // 
            this.expandAllGroupButton.Location = new System.Drawing.Point(527, 26);
            this.expandAllGroupButton.Name = "expandAllGroupButton";
            this.expandAllGroupButton.Size = new System.Drawing.Size(121, 22);
            this.expandAllGroupButton.StyleController = this.layoutControl1;
            this.expandAllGroupButton.TabIndex = 2;
            this.expandAllGroupButton.Text = "Expand All";
            this.expandAllGroupButton.Click += new System.EventHandler(this.expandAllGroupButton_Click);
            // 
            // quickFilterComboBoxEdit
            // 
            this.quickFilterComboBoxEdit.Location = new System.Drawing.Point(69, 26);
            this.quickFilterComboBoxEdit.Name = "quickFilterComboBoxEdit";
            this.quickFilterComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.quickFilterComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.quickFilterComboBoxEdit.Size = new System.Drawing.Size(249, 20);
            this.quickFilterComboBoxEdit.StyleController = this.layoutControl1;
            this.quickFilterComboBoxEdit.TabIndex = 1;
            this.quickFilterComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.quickFilterComboBoxEdit_SelectedIndexChanged);
            // 
            // statusImageCollection1
            // 
            this.statusImageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("statusImageCollection1.ImageStream")));
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.filterControlLayoutControlItem,
            this.addNewButtonLayoutControlItem,
            this.editButtonLayoutControlItem,
            this.removeButtonLayoutControlItem,
            this.emptySpaceItem2,
            this.menuLayoutControlGroup,
            this.layoutControlItemAssignButton,
            this.previousLayoutSavedInfoLayoutControlItem,
            this.layoutControlItem7});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(917, 507);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.gridControl;
            this.layoutControlItem6.CustomizationFormText = "List Grid View";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 49);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(909, 387);
            this.layoutControlItem6.Text = "List Grid View";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // filterControlLayoutControlItem
            // 
            this.filterControlLayoutControlItem.Control = this.gridControlFilterPanel1;
            this.filterControlLayoutControlItem.CustomizationFormText = "Advanced Search";
            this.filterControlLayoutControlItem.Location = new System.Drawing.Point(0, 436);
            this.filterControlLayoutControlItem.MaxSize = new System.Drawing.Size(0, 37);
            this.filterControlLayoutControlItem.MinSize = new System.Drawing.Size(104, 37);
            this.filterControlLayoutControlItem.Name = "filterControlLayoutControlItem";
            this.filterControlLayoutControlItem.Size = new System.Drawing.Size(909, 37);
            this.filterControlLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.filterControlLayoutControlItem.Text = "Advanced Search";
            this.filterControlLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.filterControlLayoutControlItem.TextVisible = false;
            // 
            // addNewButtonLayoutControlItem
            // 
            this.addNewButtonLayoutControlItem.Control = this.addNewButton;
            this.addNewButtonLayoutControlItem.CustomizationFormText = "layoutControlItem8";
            this.addNewButtonLayoutControlItem.Location = new System.Drawing.Point(0, 473);
            this.addNewButtonLayoutControlItem.MaxSize = new System.Drawing.Size(96, 26);
            this.addNewButtonLayoutControlItem.MinSize = new System.Drawing.Size(96, 26);
            this.addNewButtonLayoutControlItem.Name = "addNewButtonLayoutControlItem";
            this.addNewButtonLayoutControlItem.ShowInCustomizationForm = false;
            this.addNewButtonLayoutControlItem.Size = new System.Drawing.Size(96, 26);
            this.addNewButtonLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.addNewButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.addNewButtonLayoutControlItem.TextVisible = false;
            // 
            // editButtonLayoutControlItem
            // 
            this.editButtonLayoutControlItem.Control = this.editButton;
            this.editButtonLayoutControlItem.CustomizationFormText = "layoutControlItem9";
            this.editButtonLayoutControlItem.Location = new System.Drawing.Point(96, 473);
            this.editButtonLayoutControlItem.MaxSize = new System.Drawing.Size(96, 26);
            this.editButtonLayoutControlItem.MinSize = new System.Drawing.Size(96, 26);
            this.editButtonLayoutControlItem.Name = "editButtonLayoutControlItem";
            this.editButtonLayoutControlItem.ShowInCustomizationForm = false;
            this.editButtonLayoutControlItem.Size = new System.Drawing.Size(96, 26);
            this.editButtonLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.editButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.editButtonLayoutControlItem.TextVisible = false;
            // 
            // removeButtonLayoutControlItem
            // 
            this.removeButtonLayoutControlItem.Control = this.removeButton;
            this.removeButtonLayoutControlItem.CustomizationFormText = "layoutControlItem10";
            this.removeButtonLayoutControlItem.Location = new System.Drawing.Point(276, 473);
            this.removeButtonLayoutControlItem.MaxSize = new System.Drawing.Size(96, 26);
            this.removeButtonLayoutControlItem.MinSize = new System.Drawing.Size(96, 26);
            this.removeButtonLayoutControlItem.Name = "removeButtonLayoutControlItem";
            this.removeButtonLayoutControlItem.ShowInCustomizationForm = false;
            this.removeButtonLayoutControlItem.Size = new System.Drawing.Size(96, 26);
            this.removeButtonLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.removeButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.removeButtonLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(472, 473);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 26);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(437, 26);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // menuLayoutControlGroup
            // 
            this.menuLayoutControlGroup.CustomizationFormText = "Menu Group";
            this.menuLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.emptySpaceItem1});
            this.menuLayoutControlGroup.Location = new System.Drawing.Point(0, 17);
            this.menuLayoutControlGroup.Name = "menuLayoutControlGroup";
            this.menuLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.menuLayoutControlGroup.Size = new System.Drawing.Size(909, 32);
            this.menuLayoutControlGroup.Text = "Menu Group";
            this.menuLayoutControlGroup.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.quickFilterComboBoxEdit;
            this.layoutControlItem1.CustomizationFormText = "Quick Filter:";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(313, 26);
            this.layoutControlItem1.Text = "Quick Filter:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(57, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.refreshButton;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(778, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(125, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(125, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.ShowInCustomizationForm = false;
            this.layoutControlItem5.Size = new System.Drawing.Size(125, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.exportToDropDownButton1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(643, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(135, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(135, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.ShowInCustomizationForm = false;
            this.layoutControlItem4.Size = new System.Drawing.Size(135, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.expandAllGroupButton;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(518, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(125, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(125, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.ShowInCustomizationForm = false;
            this.layoutControlItem3.Size = new System.Drawing.Size(125, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButton1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(393, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(125, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(125, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.ShowInCustomizationForm = false;
            this.layoutControlItem2.Size = new System.Drawing.Size(125, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(313, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 26);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(80, 26);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemAssignButton
            // 
            this.layoutControlItemAssignButton.Control = this.simpleButtonAssignCustomerRequest;
            this.layoutControlItemAssignButton.CustomizationFormText = "Assign";
            this.layoutControlItemAssignButton.Location = new System.Drawing.Point(372, 473);
            this.layoutControlItemAssignButton.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItemAssignButton.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItemAssignButton.Name = "layoutControlItemAssignButton";
            this.layoutControlItemAssignButton.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItemAssignButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAssignButton.Text = "Assign";
            this.layoutControlItemAssignButton.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItemAssignButton.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAssignButton.TextToControlDistance = 0;
            this.layoutControlItemAssignButton.TextVisible = false;
            // 
            // previousLayoutSavedInfoLayoutControlItem
            // 
            this.previousLayoutSavedInfoLayoutControlItem.AppearanceItemCaption.BackColor = System.Drawing.SystemColors.Info;
            this.previousLayoutSavedInfoLayoutControlItem.AppearanceItemCaption.Options.UseBackColor = true;
            this.previousLayoutSavedInfoLayoutControlItem.Control = this.labelControl1;
            this.previousLayoutSavedInfoLayoutControlItem.CustomizationFormText = "previousLayoutSavedInfoLayoutControlItem";
            this.previousLayoutSavedInfoLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.previousLayoutSavedInfoLayoutControlItem.Name = "previousLayoutSavedInfoLayoutControlItem";
            this.previousLayoutSavedInfoLayoutControlItem.Size = new System.Drawing.Size(909, 17);
            this.previousLayoutSavedInfoLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.previousLayoutSavedInfoLayoutControlItem.TextVisible = false;
            this.previousLayoutSavedInfoLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.removeAssetButton;
            this.layoutControlItem7.Location = new System.Drawing.Point(192, 473);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(84, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // statusRepositoryItemImageComboBox
            // 
            this.statusRepositoryItemImageComboBox.Name = "statusRepositoryItemImageComboBox";
            this.statusRepositoryItemImageComboBox.SmallImages = this.statusImageCollection1;
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.statusRepositoryItemImageComboBox});
            // 
            // WorkManagementListViewBaseUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "WorkManagementListViewBaseUserControl";
            this.Size = new System.Drawing.Size(917, 507);
            this.Load += new System.EventHandler(this.WorkManagementListViewBaseUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.quickFilterComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterControlLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAssignButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previousLayoutSavedInfoLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusRepositoryItemImageComboBox)).EndInit();
            this.ResumeLayout(false);

            }

        #endregion
        }
    }

/*
 * Lists work orders in a DevExpress grid and lets the user add, edit and remove them, detach them
 * from their asset, or start a case from them. Each LoadWorkOrders overload picks a source
 * collection and stores it in _xpCollection before binding it to gridControl. The source can be
 * every WorkOrder in the control's UnitOfWork, one asset's WorkOrders, an inspection's WorkOrders,
 * or a criteria query. EditFocusedRow, Remove, RemoveAsset and RefreshDataSource all work on that
 * field, so a load has to come first. Once NavigationService is set, the control follows the
 * presenter's current record and reloads that asset's tickets according to Filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.Components;
using MyData.Components.ApplicationCustomization;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Interfaces;
using MyData.MyWork.Toolkit;
using MyData.Util;
using Cysalix.Controls.Utilities;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using MyData.MyWork.DataIntegration;
using MyData.MyWork.DataIntegration.Focus;
using MyWorkServiceCenter = MyData.MyWork.MyWorkManager;
using System.Windows.Forms;
using Cysalix.Data.Database.XPO.Entity;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// Grid list of WorkOrder objects built on the list-view base class, which supplies the grid,
    /// the buttons, accessControlManager and _relatedAsset used throughout.
    /// </summary>
    public class WorkOrderListViewUserControl : WorkManagementListViewBaseUserControl
    {     
        /// <summary>
        /// Resolved by interface name in the constructor; the `as` cast leaves it null when the
        /// lookup gives no matching component, and OnShowGridMenu then shows no menu.
        /// </summary>
        private readonly IMyDataPackageDescriptor _applicationDescriptor;

        /// <summary>
        /// Last ticket opened by EditFocusedRow or created by AddNew; RefreshDataSource re-reads it
        /// by Oid so edits made in the detail form show up.
        /// </summary>
        private WorkOrder _selectedWorkOrder = null;
        /// <summary>
        /// Chooses the Remove path (inspection collection versus a separate UnitOfWork delete) and
        /// whether RefreshDataSource reloads the related asset's WorkOrders.
        /// </summary>
        private WorkOrderListViewType _listViewType = WorkOrderListViewType.WorkOrder;

        /// <summary>
        /// Collection currently bound to the grid; grid row handles are mapped back into it by
        /// data-source index.
        /// </summary>
        private XPCollection<WorkOrder> _xpCollection;
        /// <summary>
        /// Created in the constructor but replaced by the inspection's UnitOfWork in
        /// LoadWorkOrders(inspection, assets), so later queries and GetObjectByKey calls run in
        /// that session.
        /// </summary>
        private UnitOfWork _unitOfWork;
        /// <summary>
        /// When set, AddNew creates the ticket in this inspection's UnitOfWork and adds it to its
        /// WorkOrders.
        /// </summary>
        private IInspection _inspection;

        private System.ComponentModel.IContainer components = null;
        private GridColumn colWorkOrderID;
        private GridColumn colStatus;
        private GridColumn colNexDueDate;
        private GridColumn colCompleteDate;
        private GridColumn colIsCompleted;
        private GridColumn colTimeOfCreate;
        private GridColumn colWorkDetails;
        private GridColumn colCheckListName;
        private GridColumn colAuthorizedOfficer;
        private GridColumn colNextScheduledDate;
        private GridColumn colAssetCategory;
        private GridColumn colAssetID;
        private GridColumn colAssetName;
        private GridColumn colAuthorizedOfficerContactNumber;
        private GridColumn colQAOfficer;
        private GridColumn colQAOfficerContactNumber;
        private GridColumn colSegmentID;
        private GridColumn colZone;
        private GridColumn colCreatedBy;
        private GridColumn colRoadNumber;
        private GridColumn colLink;
        private GridColumn colExternalType;
        private GridColumn colExternalID;
        private GridColumn colInvoiceNumber;
        private GridColumn colCRMNumber;
        private GridColumn colCustomStatus;
        private GridColumn colSuburb;
        private GridColumn colLocality;

        public WorkOrderListViewType ListViewType
        {
            set { _listViewType = value; }
            get { return _listViewType; }
        }

        private MyData.Components.Services.IAssetNavigationService _navigationService;
        private string _filter;
        /// <summary>
        /// Subscribes only at assignment and only if the presenter and its DataManager already
        /// exist; the cast throws if the presenter is not an XmlBasedFormPresenter.
        /// </summary>
        public MyData.Components.Services.IAssetNavigationService NavigationService
        {
            set
            {
                _navigationService = value;
                if (_navigationService.CurrentFormPresenter != null && ((XmlBasedFormPresenter)_navigationService.CurrentFormPresenter).DataManager != null)
                    ((XmlBasedFormPresenter)_navigationService.CurrentFormPresenter).DataManager.CurrentRecordChanged += DataManager_CurrentRecordChanged;

            }
        }

        /// <summary>
        /// Only "Outstanding" and "RecentlyClosedTop3" trigger a reload on record change; any other
        /// value, including null, leaves the grid as it is.
        /// </summary>
        public string Filter
        {
            set { _filter = value; }
        }

        /// <summary>
        /// Reads the record from the presenter instead of the event args, then pairs the navigation
        /// service's current category with the row's unique ID to find the asset.
        /// </summary>
        void DataManager_CurrentRecordChanged(object sender, Cysalix.Common.Util.SimplePropertyChangedEventArgs<System.Data.DataRowView> e)
        {
            System.Data.DataRowView currentRecord = ((XmlBasedFormPresenter)_navigationService.CurrentFormPresenter).DataManager.CurrentRecord;
            if (currentRecord == null)
                return;
            string assetCategory = _navigationService.CurrentAssetCategoryName;
            int uniqueID = Components.AssetRegister.AssetDataRowHelper.GetUniqueID(currentRecord.Row);
            if (_filter == "Outstanding")
                refreshOutstandingWorkTickets(assetCategory, uniqueID);
            else if (_filter == "RecentlyClosedTop3")
                refreshPreviousClosedTop3WorkTickets(assetCategory, uniqueID);
        }

        /// <summary>
        /// Load the outstanding WorkTickets. The filter description is there is no complete date.
        /// </summary>
        private void refreshOutstandingWorkTickets(string assetCategory, int uniqueID)
        {
            // Passed as Filter on the asset's WorkOrders, so only tickets without a CompleteDate
            // stay after the reload.
            CriteriaOperator filter = CriteriaOperator.Parse("CompleteDate is null");
            LoadWorkOrders(assetCategory, uniqueID, filter);
        }


        /// <summary>
        /// Select top 3 WorkTicket. The sort order is descending. The filter description is there is completeDate.
        /// </summary>
        private void refreshPreviousClosedTop3WorkTickets(string assetCategory, int uniqueID)
        {
            CriteriaOperator filter = CriteriaOperator.Parse("CompleteDate is not null");
            // With 3, CompleteDate and Descending, the result is the three most recently completed
            // tickets of the asset.
            LoadWorkOrders(assetCategory, uniqueID, filter,
                3,
                "CompleteDate",
                DevExpress.Data.ColumnSortOrder.Descending);
        }

        /// <summary>
        /// InitializeComponent must run before gridView and the buttons are touched; the permission
        /// checks then disable buttons for the current user.
        /// </summary>
        public WorkOrderListViewUserControl()
        {
            _unitOfWork = new UnitOfWork();

            _applicationDescriptor = AppToolKit.GetInstance().GetComponent("MyData.ApplicationCustomization.IMyDataPackageDescriptor") as IMyDataPackageDescriptor;

            InitializeComponent();

            gridView.ViewCaption = "Work Order Grid View";
            // Maps status values to display text and image index; Reopen uses image 1, the same
            // image as In Process.
            statusRepositoryItemImageComboBox.Items.AddRange(new ImageComboBoxItem[]
                                                                 {
                                                                     new ImageComboBoxItem("Created",
                                                                                           WorkManagementProcessStatus.
                                                                                               WorkOrderCreated, 0),
                                                                     new ImageComboBoxItem(
                                                                         "In Process",
                                                                         WorkManagementProcessStatus.
                                                                             WorkOrderInprocess, 1),
                                                                     new ImageComboBoxItem(
                                                                         "Closed",
                                                                         WorkManagementProcessStatus.
                                                                             WorkOrderClosed, 2),

                                                                    new ImageComboBoxItem(
                                                                         "Reopen",
                                                                         WorkManagementProcessStatus.
                                                                             WorkOrderReopen, 1),
                                                                 });

            // Each permission check is skipped when accessControlManager is null, leaving the
            // buttons enabled.
            if (accessControlManager != null)
                if (!accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", ApplicationIdentities.WorkTicketDescriptor.Identifier, AccessRight.Delete))
                {
                    removeButton.Enabled = false;
                }


            if (accessControlManager != null)
                if (!accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", ApplicationIdentities.WorkTicketDescriptor.Identifier, AccessRight.Add))
                {
                    addNewButton.Enabled = false;
                }

            // Edit is disabled only when the user lacks both Modify and Read, so Read alone is
            // enough to open the detail form.
            if (accessControlManager != null)
                if (!accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", ApplicationIdentities.WorkTicketDescriptor.Identifier, AccessRight.Modify)
                    && !accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", ApplicationIdentities.WorkTicketDescriptor.Identifier, AccessRight.Read))
                {
                    editButton.Enabled = false;
                }
            gridControlFilterPanel1.SmpType = Cysalix.Controls.GridControlFilterPanel.SmpType.WorkTicket;
        }

        /// <summary>
        /// Passes straight through to the grid, replacing the caption set in the constructor.
        /// </summary>
        public string GridViewViewCaption
        {
            set
            {
                gridView.ViewCaption = value;
            }
            get
            {
                return gridView.ViewCaption;
            }
        }

        /// <summary>
        /// Queries every WorkOrder in _unitOfWork with no criteria; a full refresh uses this when
        /// there is no related asset.
        /// </summary>
        internal void LoadWorkOrders()
        {
            _xpCollection = new XPCollection<WorkOrder>(_unitOfWork);
            setGridDataSrouce();
        }


        /// <summary>
        /// Sets _relatedAsset as well, which AddNew and RefreshDataSource later rely on.
        /// </summary>
        internal void LoadWorkOrders(string assetCategory, int assetUniqueID)
        {
            _relatedAsset = MyWorkUtility.GetWorkManagementAsset(_unitOfWork, assetCategory, assetUniqueID);
            _xpCollection = _relatedAsset.WorkOrders;
            setGridDataSrouce();
        }

        public void LoadWorkOrders(string assetCategory, int assetUniqueID, CriteriaOperator criteriaOperator)
        {
            _relatedAsset = MyWorkUtility.GetWorkManagementAsset(_unitOfWork, assetCategory, assetUniqueID);
            _xpCollection = _relatedAsset.WorkOrders;
            // Filter narrows the asset's collection and Reload fetches it again before binding.
            _xpCollection.Filter = criteriaOperator;
            _xpCollection.Reload();
            setGridDataSrouce();
        }

        /// <summary>
        /// Load the WorkOrder collection by the given criteria, sorting, and top number information
        /// </summary>
        /// <param name="assetCategory">Asset Catergory</param>
        /// <param name="assetUniqueID">Asset Unique ID</param>
        /// <param name="criteriaOperator">Criteria log</param>
        /// <param name="topLoadNumber">The maximum number to return</param>
        /// <param name="sortColumn">Which column to sort</param>
        /// <param name="sortOrder">Descending or Ascending</param>
        public void LoadWorkOrders(string assetCategory, int assetUniqueID, CriteriaOperator criteriaOperator, int topLoadNumber, string sortColumn, DevExpress.Data.ColumnSortOrder sortOrder)
        {
            // Unlike the other asset overloads, this one also sets sorting and a top count before
            // the reload.
            _relatedAsset = MyWorkUtility.GetWorkManagementAsset(_unitOfWork, assetCategory, assetUniqueID);
            _xpCollection = _relatedAsset.WorkOrders;

            //Sorting
            DevExpress.Xpo.DB.SortingDirection sortDirection = sortOrder == DevExpress.Data.ColumnSortOrder.Ascending
                                                                   ? DevExpress.Xpo.DB.SortingDirection.Ascending
                                                                   : DevExpress.Xpo.DB.SortingDirection.Descending;

            // Sorting.Add appends to any sort properties already on the collection, and the top
            // count caps how many objects the reload returns.
            _xpCollection.Sorting.Add(new SortProperty(sortColumn, sortDirection));

            //TopReturnedObjects
            _xpCollection.TopReturnedObjects = topLoadNumber;

            //Filtering
            _xpCollection.Filter = criteriaOperator;

            //Reload
            _xpCollection.Reload();


            // Replaces the grid's own sort so the rows show in the same order as the query;
            // "CompleteDate" resolves to colCompleteDate, and an unknown field name gives null and
            // leaves the grid unsorted.
            gridView.SortInfo.Clear();
            GridColumn sortColumnItem = gridView.Columns[sortColumn];
            if (sortColumnItem != null)
            {
                gridView.SortInfo.Add(sortColumnItem, sortOrder);
            }

            setGridDataSrouce();
        }

        /// <summary>
        /// Adopts the inspection's UnitOfWork. Add is enabled only when the button is always
        /// visible, the user has Add permission, there is exactly one asset and the control is not
        /// read-only; with two assets it is disabled.
        /// </summary>
        internal void LoadWorkOrders(IInspection inspection, WorkManagementAsset[] assets)
        {
            _unitOfWork = inspection.UnitOfWork;
            _inspection = inspection;
            if (assets == null || assets.Length == 0)
            {
                _relatedAsset = null;
                if (AddNewButtonVisible == LayoutVisibility.Always)
                {
                    addNewButton.Enabled = false;
                }
            }
            else
            {
                // The first asset becomes the one AddNew links new tickets to.
                _relatedAsset = assets[0];
                if (AddNewButtonVisible == LayoutVisibility.Always)
                {
                    if (accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", ApplicationIdentities.WorkTicketDescriptor.Identifier, AccessRight.Add))
                    {
                        if (assets.Length == 1 && !isReadOnly)
                        {
                            addNewButton.Enabled = true;
                        }
                        else
                        {
                            addNewButton.Enabled = false;
                        }
                    }
                    else
                    {
                        addNewButton.Enabled = false;
                    }
                }
            }

            // Builds one OR operand per asset. For example, assets (X, 5) and (Y, 7) give
            // (Asset.AssetCategory = X AND Asset.UniqueID = 5) OR (Asset.AssetCategory = Y AND
            // Asset.UniqueID = 7), applied as Criteria to the collection an earlier load left in
            // _xpCollection.
            if (assets != null)
            {
                GroupOperator filter = new GroupOperator(GroupOperatorType.Or);
                foreach (WorkManagementAsset asset in assets)
                {
                    filter.Operands.Add(CriteriaOperator.Parse("(Asset.AssetCategory = ? AND Asset.UniqueID =?)", asset.AssetCategory, asset.UniqueID));
                }
                _xpCollection.Criteria = filter;
            }
            setGridDataSrouce();
        }

        public void LoadWorkOrders(CriteriaOperator criteriaOperator)
        {
            // The criteria is applied to the query in _unitOfWork, not as a Filter on an existing
            // collection.
            _xpCollection = new XPCollection<WorkOrder>(_unitOfWork, criteriaOperator);
            setGridDataSrouce();
        }

        /// <summary>
        /// Binds the inspection's own collection, so tickets added or removed there show in the
        /// grid.
        /// </summary>
        internal void LoadWorkOrders(IInspection inspection)
        {
            _inspection = inspection;
            _xpCollection = _inspection.WorkOrders;
            gridControl.DataSource = _xpCollection;
        }

        /// <summary>
        /// Group rows and an empty grid have negative handles, which give null. A valid handle is
        /// turned into a data-source index because grid sorting changes the visible order.
        /// </summary>
        internal override void EditFocusedRow()
        {
            base.EditFocusedRow();
            if ((!accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", ApplicationIdentities.WorkTicketDescriptor.Identifier, AccessRight.Modify))
                && (!accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", ApplicationIdentities.WorkTicketDescriptor.Identifier, AccessRight.Read)))
                return;
            _selectedWorkOrder = null;

            _selectedWorkOrder = gridView.FocusedRowHandle >= 0 ? _xpCollection[gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle)] : null;
            if (_selectedWorkOrder == null)
                return;

            WorkOrderDetailForm f = MyWorkServiceCenter.CreateWorkTicketDetailForm(_selectedWorkOrder);
            // detailForm_Disposed is the base hook that runs once the detail form closes.
            f.Disposed += detailForm_Disposed;
            f.ShowInParentCentre(this.ParentForm);
        }

        /// <summary>
        /// Picks the session for the new ticket so that its Asset, Checklist and collection links
        /// all stay in the same UnitOfWork.
        /// </summary>
        internal override void AddNew()
        {
            base.AddNew();
            _selectedWorkOrder = null;
            if (_inspection != null)
            {
                _selectedWorkOrder = new WorkOrder(_inspection.UnitOfWork);
                _inspection.WorkOrders.Add(_selectedWorkOrder);

                if (_relatedAsset != null)
                {
                    _selectedWorkOrder.Asset = _relatedAsset;
                }

                if (_inspection is Inspection)
                {
                    _selectedWorkOrder.Checklist = ((Inspection)_inspection).Checklist;
                }
                // For a customer request, copies the CRM number and composes WorkDetails as "
                // description", a blank line, then the Location, Request Type and Request Sub-Type
                // lines.
                if (_inspection is CustomerRequest)
                {
                    CustomerRequest customerRequest = (CustomerRequest)_inspection;
                    _selectedWorkOrder.CRMNumber = customerRequest.CRMNumber;
                    _selectedWorkOrder.WorkDetails = string.Format(" {0}\r\n\r\n Location : {1}\r\n Request Type : {2}\r\n Request Sub-Type : {3}",
                        customerRequest.RequestDescription, customerRequest.DefectLocation,
                        customerRequest.RequestType, customerRequest.RequestSubType
                        );
                }
            }
            else if (_inspection == null && _relatedAsset != null)
            {
                // Uses the asset's own UnitOfWork because an XPO reference must point to an object
                // in the same session.
                _selectedWorkOrder = new WorkOrder(_relatedAsset.UnitOfWork);
                _selectedWorkOrder.Asset = _relatedAsset;
            }
            else {
                _selectedWorkOrder = new WorkOrder(_unitOfWork);
            }
            WorkOrderDetailForm f = MyWorkServiceCenter.CreateWorkTicketDetailForm(_selectedWorkOrder);
            f.Disposed += detailForm_Disposed;
            f.ShowInParentCentre(this.ParentForm);
        }

        /// <summary>
        /// BeginUpdate and EndUpdate hold back grid repaints while the collections reload.
        /// </summary>
        internal override void RefreshDataSource(bool fullRefresh = false)
        {
            gridView.BeginUpdate();
            if (_listViewType == WorkOrderListViewType.Asset)
            {
                if (_relatedAsset != null)
                {
                    _relatedAsset.WorkOrders.Reload();
                }
            }
            if (_xpCollection != null)
            {
                // A full refresh goes through the parameterless or two-argument asset load,
                // neither of which sets Filter, sorting or a top count; otherwise the current
                // collection is just reloaded.
                if (fullRefresh)
                {
                    if (_relatedAsset != null)
                    {
                        LoadWorkOrders(_relatedAsset.AssetCategory, _relatedAsset.UniqueID);
                    }
                    else
                    {
                        LoadWorkOrders();
                    }
                }
                else
                {
                    _xpCollection.Reload();
                }
            }
            if (_selectedWorkOrder != null)
            {
                // Looks the ticket up in _unitOfWork by Oid; if it is not found there, nothing is
                // reloaded.
                WorkOrder workOrder = _unitOfWork.GetObjectByKey<WorkOrder>(_selectedWorkOrder.Oid);
                if (workOrder != null)
                {
                    workOrder.WorkItems.Reload();
                    workOrder.Reload();
                }
            }
            gridView.EndUpdate();
        }

        /// <summary>
        /// The single place where _xpCollection is bound to the grid.
        /// </summary>
        private void setGridDataSrouce()
        {
            gridControl.DataSource = _xpCollection;
        }

        internal override void Remove()
        {
            base.Remove();

            string msg;
            // Asks for confirmation only when rows are selected; answering No cancels the whole
            // removal.
            if (gridView.SelectedRowsCount > 0)
            {
                msg = string.Format("Are you sure to remove selected record(s)?");
                DialogResult result = XtraMessageBox.Show(this, msg, "Confirm remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    return;
                }
            }
            // OfType keeps only WorkOrder rows, so group rows and nulls are dropped.
            List<WorkOrder> selectedWorkOrders = gridView.GetSelectedRows().Select(index => gridView.GetRow(index)).OfType<WorkOrder>().ToList();
            foreach (WorkOrder workOrder in selectedWorkOrders)
            {
                if (applicationDesciptor != null)
                {
                    if (applicationDesciptor.IsFocusIntegrationOn)
                    {
                        // When IsFocusIntegrationOn is set, a ticket with either ExternalID or
                        // ExternalType is skipped with a message, and the loop goes on with the
                        // rest.
                        if (!string.IsNullOrEmpty(workOrder.ExternalID) || !string.IsNullOrEmpty(workOrder.ExternalType))
                        {
                            string message2Show = string.Format("The work ticket is linked with Focus. Can not remove the inspection (id:{0})", workOrder.ID);
                            XtraMessageBox.Show(this, message2Show, "Can not remove", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            continue;
                        }
                    }

                }

                // In the inspection view the ticket is only taken out of the inspection's
                // collection after OnRemovingWorkTicket approves; nothing is committed here.
                if (_listViewType == WorkOrderListViewType.Inspection)
                {
                    WorkOrder removingTarget = _inspection.WorkOrders.Lookup(workOrder.Oid);
                    if (myWorkManager.OnRemovingWorkTicket(this, removingTarget))
                    {
                        _inspection.WorkOrders.Remove(removingTarget);
                    }
                }
                else if (_listViewType == WorkOrderListViewType.WorkOrder || _listViewType == WorkOrderListViewType.Asset)
                {
                    // A fresh UnitOfWork deletes and commits each ticket on its own, so one
                    // failure does not undo earlier removals.
                    UnitOfWork unit = new UnitOfWork();
                    WorkOrder removingTarget = unit.GetObjectByKey<WorkOrder>(workOrder.Oid);
                    if (removingTarget != null)
                    {
                        // Any exception from the delete or the commit is reported as linked data,
                        // and the loop goes on.
                        try
                        {
                            if (myWorkManager.OnRemovingWorkTicket(this, removingTarget))
                            {
                                removingTarget.Delete();
                                unit.CommitTransaction();
                                _xpCollection.Reload();
                            }
                        }
                        catch (Exception)
                        {
                            string message2Show = string.Format("There are other data linked with the work ticket. Can not remove the work ticket (id:{0})", workOrder.ID);
                            XtraMessageBox.Show(this, message2Show, "Can not remove", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set gridview visible to true by column view type
        /// </summary>
        /// <param name="type"></param>
        public void SetGridViewColumnList(WorkOrderListColumnViewType type)
        {
            // Only Closed changes anything. The next dates are hidden and CompleteDate gets
            // VisibleIndex equal to the column count, 28 with the columns added here, which places
            // it last.
            if (type == WorkOrderListColumnViewType.Closed)
            {
                this.colNextScheduledDate.Visible = false;
                this.colNexDueDate.Visible = false;
                this.colCompleteDate.Visible = true;
                this.colCompleteDate.VisibleIndex = this.gridView.Columns.Count;
            }

        }

        internal override void OnShowGridMenu(PopupMenuShowingEventArgs e)
        {
            // The menu appears only when the descriptor is present and IsFocusIntegrationOn is
            // true; a click outside any row shows nothing.
            if (_applicationDescriptor == null || !_applicationDescriptor.IsFocusIntegrationOn)
            {
                return;
            }
            GridHitInfo info = gridView.CalcHitInfo(e.Point);
            if (info.InRow)
            {
                // Focuses the clicked row so the action targets it even when the click did not
                // select it.
                gridView.FocusedRowHandle = info.RowHandle;

                ContextMenu m = new ContextMenu();
                var menuAdd2Favourit = new MenuItem("Create Case", createCaseMenuItem_Click);
                m.MenuItems.Add(menuAdd2Favourit);
                m.Show(gridView.GridControl, e.Point);
            }
        }


        private void createCaseMenuItem_Click(object sender, EventArgs e)
        {
            // Uses all selected rows, not just the focused one, and keeps only non-null tickets
            // with at least one work item; the array passed to the form may be empty.
            WorkOrder[] workOrders = gridView.GetSelectedRows().Select(rowIndex => gridView.GetRow(rowIndex) as WorkOrder).ToArray();
            WorkOrder[] workOrdersWithItem = workOrders.Where(workTicket => workTicket != null && workTicket.WorkItems.Count > 0).ToArray();
            using (CreateCaseXtraForm f = new CreateCaseXtraForm(workOrdersWithItem, _variableManagerService))
            {
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog(this);
            }
        }


        internal override void RemoveAsset()
        {
            base.RemoveAsset();
            string msg;
            if (gridView.SelectedRowsCount > 0)
            {
                msg = string.Format("Are you sure to remove current asset from all selected work order record(s)?");
                DialogResult result = XtraMessageBox.Show(this, msg, "Confirm remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    return;
                }
            }
            List<WorkOrder> selectedWorkOrders = gridView.GetSelectedRows().Select(index => gridView.GetRow(index)).OfType<WorkOrder>().ToList();

            // One UnitOfWork and one commit cover every selected ticket; tickets that are missing
            // or already have no asset are skipped.
            using (UnitOfWork unit = new UnitOfWork())
            {
                foreach (WorkOrder workOrder in selectedWorkOrders)
                {
                    WorkOrder removingTarget = unit.GetObjectByKey<WorkOrder>(workOrder.Oid);
                    if (removingTarget != null && removingTarget.Asset != null)
                    {
                        removingTarget.Asset = null;
                        removingTarget.Save();
                    }
                }
                unit.CommitTransaction();
                _xpCollection.Reload();
            }


        }

        /// <summary>
        /// Disposes the designer container, then lets the base dispose its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup of controls mostly inherited from the base, run between BeginInit and
        /// EndInit. The grid is read-only and multi-select, as Remove and Create Case need, and its
        /// filter panel is hidden. Only ID, Status, Authorized Officer, Next Scheduled Date, Next
        /// Due Date, QA Officer and Work Details start visible, at indexes 0 to 6. Field names such
        /// as "Asset.AssetID" follow the Asset reference of each ticket.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkOrderListViewUserControl));
            this.colWorkOrderID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAuthorizedOfficer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNexDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompleteDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsCompleted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTimeOfCreate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkDetails = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckListName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNextScheduledDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQAOfficer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAuthorizedOfficerContactNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQAOfficerContactNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSegmentID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRoadNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExternalType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExternalID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCRMNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSuburb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLocality = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterControlLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusRepositoryItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quickFilterComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Size = new System.Drawing.Size(654, 197);
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWorkOrderID,
            this.colStatus,
            this.colCreatedBy,
            this.colAuthorizedOfficer,
            this.colAuthorizedOfficerContactNumber,
            this.colNextScheduledDate,
            this.colNexDueDate,
            this.colCompleteDate,
            this.colIsCompleted,
            this.colTimeOfCreate,
            this.colWorkDetails,
            this.colCheckListName,
            this.colAssetCategory,
            this.colAssetID,
            this.colAssetName,
            this.colSegmentID,
            this.colZone,
            this.colRoadNumber,
            this.colLink,
            this.colQAOfficer,
            this.colQAOfficerContactNumber,
            this.colExternalType,
            this.colExternalID,
            this.colInvoiceNumber,
            this.colCRMNumber,
            this.colCustomStatus,
            this.colSuburb,
            this.colLocality});
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowIndicator = false;
            // 
            // gridControlFilterPanel1
            // 
            this.gridControlFilterPanel1.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.gridControlFilterPanel1.Appearance.Options.UseFont = true;
            this.gridControlFilterPanel1.Size = new System.Drawing.Size(647, 39);
            // 
            // statusImageCollection1
            // 
            this.statusImageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("statusImageCollection1.ImageStream")));
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.statusRepositoryItemImageComboBox});
            // 
            // colWorkOrderID
            // 
            this.colWorkOrderID.Caption = "ID";
            this.colWorkOrderID.FieldName = "WorkOrderID";
            this.colWorkOrderID.Name = "colWorkOrderID";
            this.colWorkOrderID.OptionsColumn.ReadOnly = true;
            this.colWorkOrderID.Visible = true;
            this.colWorkOrderID.VisibleIndex = 0;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.ColumnEdit = this.statusRepositoryItemImageComboBox;
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 1;
            // 
            // colAuthorizedOfficer
            // 
            this.colAuthorizedOfficer.Caption = "Authorized Officer";
            this.colAuthorizedOfficer.FieldName = "AuthorizedOfficerName";
            this.colAuthorizedOfficer.Name = "colAuthorizedOfficer";
            this.colAuthorizedOfficer.Visible = true;
            this.colAuthorizedOfficer.VisibleIndex = 2;
            // 
            // colNexDueDate
            // 
            this.colNexDueDate.Caption = "Next Due Date";
            this.colNexDueDate.FieldName = "NextDueDate";
            this.colNexDueDate.Name = "colNexDueDate";
            this.colNexDueDate.OptionsColumn.ReadOnly = true;
            this.colNexDueDate.Visible = true;
            this.colNexDueDate.VisibleIndex = 4;
            // 
            // colCompleteDate
            // 
            this.colCompleteDate.Caption = "Complete Date";
            this.colCompleteDate.FieldName = "CompleteDate";
            this.colCompleteDate.Name = "colCompleteDate";
            // 
            // colIsCompleted
            // 
            this.colIsCompleted.Caption = "Completed";
            this.colIsCompleted.FieldName = "IsCompleted";
            this.colIsCompleted.Name = "colIsCompleted";
            this.colIsCompleted.OptionsColumn.ReadOnly = true;
            // 
            // colTimeOfCreate
            // 
            this.colTimeOfCreate.Caption = "Created Date";
            this.colTimeOfCreate.FieldName = "TimeOfCreate";
            this.colTimeOfCreate.Name = "colTimeOfCreate";
            // 
            // colWorkDetails
            // 
            this.colWorkDetails.Caption = "Work Details";
            this.colWorkDetails.FieldName = "WorkDetails";
            this.colWorkDetails.Name = "colWorkDetails";
            this.colWorkDetails.Visible = true;
            this.colWorkDetails.VisibleIndex = 6;
            // 
            // colCheckListName
            // 
            this.colCheckListName.Caption = "Checklist Name";
            this.colCheckListName.FieldName = "Checklist.Name";
            this.colCheckListName.Name = "colCheckListName";
            // 
            // colNextScheduledDate
            // 
            this.colNextScheduledDate.Caption = "Next Scheduled Date";
            this.colNextScheduledDate.DisplayFormat.FormatString = "g";
            this.colNextScheduledDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colNextScheduledDate.FieldName = "NextScheduledDate";
            this.colNextScheduledDate.Name = "colNextScheduledDate";
            this.colNextScheduledDate.Visible = true;
            this.colNextScheduledDate.VisibleIndex = 3;
            // 
            // colAssetCategory
            // 
            this.colAssetCategory.Caption = "Asset Category";
            this.colAssetCategory.FieldName = "Asset.AssetCategoryLabel";
            this.colAssetCategory.Name = "colAssetCategory";
            // 
            // colAssetID
            // 
            this.colAssetID.Caption = "Asset ID";
            this.colAssetID.FieldName = "Asset.AssetID";
            this.colAssetID.Name = "colAssetID";
            // 
            // colAssetName
            // 
            this.colAssetName.Caption = "Asset Name";
            this.colAssetName.FieldName = "Asset.AssetName";
            this.colAssetName.Name = "colAssetName";
            // 
            // colQAOfficer
            // 
            this.colQAOfficer.Caption = "QA Officer";
            this.colQAOfficer.FieldName = "QAOfficerName";
            this.colQAOfficer.Name = "colQAOfficer";
            this.colQAOfficer.Visible = true;
            this.colQAOfficer.VisibleIndex = 5;
            // 
            // colAuthorizedOfficerContactNumber
            // 
            this.colAuthorizedOfficerContactNumber.Caption = "Authorized Officer Contact Number";
            this.colAuthorizedOfficerContactNumber.FieldName = "AuthorizedOfficerContact";
            this.colAuthorizedOfficerContactNumber.Name = "colAuthorizedOfficerContactNumber";
            // 
            // colQAOfficerContactNumber
            // 
            this.colQAOfficerContactNumber.Caption = "QA Officer Contact Number";
            this.colQAOfficerContactNumber.FieldName = "QAOfficerContact";
            this.colQAOfficerContactNumber.Name = "colQAOfficerContactNumber";
            // 
            // colZone
            // 
            this.colZone.Caption = "Zone";
            this.colZone.FieldName = "Asset.Zone";
            this.colZone.Name = "colZone";
            // 
            // colSegmentID
            // 
            this.colSegmentID.Caption = "Segment/Amenity";
            this.colSegmentID.FieldName = "Asset.SegmentID";
            this.colSegmentID.Name = "colSegmentID";
            // 
            // colCreatedBy
            // 
            this.colCreatedBy.Caption = "Created By";
            this.colCreatedBy.FieldName = "CreatedByName";
            this.colCreatedBy.Name = "colCreatedBy";
            // 
            // colLink
            // 
            this.colLink.Caption = "Link";
            this.colLink.FieldName = "Asset.Link";
            this.colLink.Name = "colLink";
            // 
            // colRoadNumber
            // 
            this.colRoadNumber.Caption = "Road Number";
            this.colRoadNumber.FieldName = "Asset.RoadNumber";
            this.colRoadNumber.Name = "colRoadNumber";
            // 
            // colExternalType
            // 
            this.colExternalType.Caption = "ExternalType";
            this.colExternalType.FieldName = "ExternalType";
            this.colExternalType.Name = "colExternalType";
            // 
            // colExternalID
            // 
            this.colExternalID.Caption = "External ID";
            this.colExternalID.FieldName = "ExternalID";
            this.colExternalID.Name = "colExternalID";
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.Caption = "Invoice Number";
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            // 
            // colCRMNumber
            // 
            this.colCRMNumber.Caption = "CRM Number";
            this.colCRMNumber.FieldName = "CRMNumber";
            this.colCRMNumber.Name = "colCRMNumber";
            // 
            // colCustomStatus
            // 
            this.colCustomStatus.Caption = "Custom Status";
            this.colCustomStatus.FieldName = "CustomStatus";
            this.colCustomStatus.Name = "colCustomStatus";
            // 
            // colSuburb
            // 
            this.colSuburb.Caption = "Suburb";
            this.colSuburb.FieldName = "Asset.Suburb";
            this.colSuburb.Name = "colSuburb";
            // 
            // colLocality
            // 
            this.colLocality.Caption = "Locality";
            this.colLocality.FieldName = "Asset.Locality";
            this.colLocality.Name = "colLocality";
            // 
            // WorkOrderListViewUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WorkOrderListViewUserControl";
            this.Size = new System.Drawing.Size(917, 507);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterControlLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusRepositoryItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quickFilterComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

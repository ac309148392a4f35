/*
 * Lists CustomerRequest objects in a grid, with a detail level that shows each request's Assets.
 * The grid is bound to an XPCollection held in _xpCollection, which belongs to a control-wide
 * UnitOfWork. That collection holds all requests, a criteria-filtered set, or one asset's
 * CustomerRequests association, depending on which LoadCustomerRequests overload was called last.
 * Adding and editing open CustomerRequestDetailForm and hook its Disposed event. Removing a
 * request or unlinking an asset commits through a separate UnitOfWork and then reloads the grid's
 * collection. Assigning passes the selected request IDs to a handler and closes the hosting form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using MyData.Components;
using MyData.Components.ApplicationCustomization;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;
using MyData.MyWork.Toolkit;

namespace MyData.MyWork.Controls
{
    internal partial class CustomerRequestListViewUserControl : WorkManagementListViewBaseUserControl
    {
        /// <summary>
        /// Owns the grid's collection and every object loaded into it. New requests created in
        /// AddNew also live here.
        /// </summary>
        private readonly UnitOfWork _unitOfWork;
        /// <summary>
        /// Holds the last edited or newly created request, so RefreshDataSource can reload it from
        /// the database.
        /// </summary>
        private CustomerRequest _selectedCr;
        private XPCollection<CustomerRequest> _xpCollection;
        /// <summary>
        /// Together with _assetUniqueId, this identifies the asset whose link RemoveAsset strips
        /// from the selected requests. Both are set only by the asset-based LoadCustomerRequests
        /// overload.
        /// </summary>
        private string _assetCategory;
        private int _assetUniqueId;

        public CustomerRequestListViewUserControl()
        {
            _unitOfWork = new UnitOfWork();
            InitializeComponent();

            gridView.ViewCaption = string.Format("Customer Request Grid View");
            // Inspection-related captions take their wording from the terminology provider at
            // runtime, which replaces the designer's fixed text.
            colReactiveInspectionComments.Caption = string.Format("Reactive {0} Comments", SMPTerminologyProvider.TerminologySource.Inspection);
            colInspectionDate.Caption = string.Format("{0} Date", SMPTerminologyProvider.TerminologySource.Inspection);
            // Maps each WorkManagementProcessStatus value to a display caption and an image index.
            // In Process, Reopen and No Action Required all share image 1.
            statusRepositoryItemImageComboBox.Items.AddRange(new ImageComboBoxItem[]{
                new ImageComboBoxItem("Created", WorkManagementProcessStatus.CustomerRequestCreated, 0),
                new ImageComboBoxItem("In Process", WorkManagementProcessStatus.CustomerRequestInprocess, 1),
                new ImageComboBoxItem("Closed", WorkManagementProcessStatus.CustomerRequestClosed, 2),
                new ImageComboBoxItem("Reopen", WorkManagementProcessStatus.CustomerRequestReopen, 1),
                new ImageComboBoxItem("No Action Required", WorkManagementProcessStatus.ActionNotRequired, 1)
            });

            // Turns on master-detail again after the designer disabled it, so the Assets level
            // defined in the designer actually shows.
            gridView.OptionsDetail.EnableMasterViewMode = true;

            // Without an access control manager, each guarded button is disabled.
            if (accessControlManager == null ||
               !accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning",
                   ApplicationIdentities.CustomerRequestDescriptor.Identifier, Components.Security.AccessRight.Delete))
            {
                removeButton.Enabled = false;
            }

            if (accessControlManager == null ||
                !accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning",
                    ApplicationIdentities.CustomerRequestDescriptor.Identifier, Components.Security.AccessRight.Add))
            {
                addNewButton.Enabled = false;
            }

            // Edit stays enabled if the user has either Modify or Read, because the detail form
            // also serves for viewing.
            if (accessControlManager == null ||
                !(accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning",
                    ApplicationIdentities.CustomerRequestDescriptor.Identifier, Components.Security.AccessRight.Modify) ||
                accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning",
                    ApplicationIdentities.CustomerRequestDescriptor.Identifier, Components.Security.AccessRight.Read)))
            {
                editButton.Enabled = false;
            }
        }

        #region Interface

        internal void LoadCustomerRequests()
        {
            // Binds to every CustomerRequest without criteria.
            _xpCollection = new XPCollection<CustomerRequest>(_unitOfWork);
            gridControl.DataSource = _xpCollection;
        }

        internal void LoadCustomerRequests(string assetCategory, int assetInternalId)
        {
            _assetCategory = assetCategory;
            _assetUniqueId = assetInternalId;
            // The grid then shows that asset's association collection, so _relatedAsset becomes
            // non-null and marks asset mode for RefreshDataSource.
            _relatedAsset = MyWorkUtility.GetWorkManagementAsset(_unitOfWork, assetCategory, assetInternalId);

            SetGridDataSource();
        }

        private void SetGridDataSource()
        {
            _xpCollection = _relatedAsset.CustomerRequests;
            gridControl.DataSource = _xpCollection;
        }

        internal void LoadCustomerRequests(CriteriaOperator criteriaOperator)
        {
            _xpCollection = new XPCollection<CustomerRequest>(_unitOfWork, criteriaOperator);
            gridControl.DataSource = _xpCollection;
        }

        internal override void EditFocusedRow()
        {
            base.EditFocusedRow();

            if (!(accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning",
                    ApplicationIdentities.CustomerRequestDescriptor.Identifier, Components.Security.AccessRight.Modify) ||
                    accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning",
                        ApplicationIdentities.CustomerRequestDescriptor.Identifier,
                        Components.Security.AccessRight.Read)))
            {
                return;
            }

            // A negative handle means no data row is focused, for example a group row or an empty
            // grid.
            if (gridView.FocusedRowHandle < 0) return;
            // The row handle is turned into a data-source index before indexing _xpCollection.
            // Sorting or grouping makes row handles differ from positions in the collection.
            _selectedCr = _xpCollection[gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle)];
            var editForm = new CustomerRequestDetailForm(_assetRegisterService, _assetSearchService,
                _gisProductLocator, _selectedCr, _databaseService, _variableManagerService);
            editForm.Disposed += detailForm_Disposed;
            UIHelper.ShowInParentCentre(editForm, ParentForm);
        }

        internal override void AddNew()
        {
            base.AddNew();

            CustomerRequestDetailForm addForm;

            // In asset mode the form receives the related asset rather than a request.
            if (AssetModeEnabled)
            {
                addForm = new CustomerRequestDetailForm(_assetRegisterService, _assetSearchService, _gisProductLocator,
                    _relatedAsset, _databaseService, _variableManagerService);
            }
            else
            {
                // The new request is created in the shared UnitOfWork and remembered, so the
                // refresh after the form closes can reload it.
                _selectedCr = new CustomerRequest(_unitOfWork);
                addForm = new CustomerRequestDetailForm(_assetRegisterService, _assetSearchService, _gisProductLocator, _selectedCr, _databaseService, _variableManagerService);
            }
            addForm.Disposed += detailForm_Disposed;
            UIHelper.ShowInParentCentre(addForm, ParentForm);
        }

        internal override void RefreshDataSource(bool fullRefresh = false)
        {
            // BeginUpdate and EndUpdate bracket all reloads, so the grid repaints once.
            gridView.BeginUpdate();
            if (_xpCollection != null)
            {
                if (fullRefresh)
                {
                    // For example, after LoadCustomerRequests("X", 5), the association is reloaded
                    // and then re-fetched by that asset's category and UniqueID. Otherwise the
                    // global, unfiltered collection is rebuilt.
                    if (_relatedAsset != null)
                    {
                        // refresh association collection
                        _relatedAsset.CustomerRequests.Reload();
                        LoadCustomerRequests(_relatedAsset.AssetCategory, _relatedAsset.UniqueID);
                    }
                    else
                    {
                        // refresh global collection
                        LoadCustomerRequests();
                    }
                }
                else
                {
                    _xpCollection.Reload();
                }
            }

            // refresh the record in case changed
            if (_selectedCr != null)
            {
                // The request is looked up again by Oid in the control's UnitOfWork and reloaded,
                // so changes committed elsewhere appear in the grid.
                var cr = _unitOfWork.GetObjectByKey<CustomerRequest>(_selectedCr.Oid);
                if (cr != null) cr.Reload();
            }
            gridView.EndUpdate();
        }

        internal override void Remove()
        {
            base.Remove();

            // The confirmation appears only when rows are selected. With no selection, the loop
            // below does nothing.
            if (gridView.SelectedRowsCount > 0)
            {
                var deleteMessage = string.Format("Are you sure to remove selected record(s)?");
                var dr = XtraMessageBox.Show(this, deleteMessage, "Confirm remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.No) return;
            }

            foreach (var rowHandle in gridView.GetSelectedRows())
            {
                var cr = gridView.GetRow(rowHandle) as CustomerRequest;

                if (cr != null)
                {
                    // Each request is deleted and committed in its own UnitOfWork. One failing
                    // delete then shows its message and the loop moves on to the rest.
                    UnitOfWork uow = new UnitOfWork();
                    var customerRequest = uow.GetObjectByKey<CustomerRequest>(cr.Oid);
                    if (customerRequest != null)
                    {
                        try
                        {
                            customerRequest.Delete();
                            uow.CommitTransaction();
                        }
                        catch (Exception)
                        {
                            // Any exception from the delete or the commit is reported as linked
                            // data blocking removal, citing the request's ID.
                            var messgage = string.Format("There are other data linked with the customer request. Can not remove the customer request (id:{0})", cr.ID);
                            XtraMessageBox.Show(this, messgage, "Can not remove", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
            RefreshDataSource();
        }

        internal override void RemoveAsset()
        {
            base.RemoveAsset();
            if (gridView.SelectedRowsCount > 0)
            {
                var deleteMessage = string.Format("Are you sure to remove current asset from all selected customer request record(s)?");
                var dr = XtraMessageBox.Show(this, deleteMessage, "Confirm remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.No) return;
            }
            using (var uow = new UnitOfWork())
            {
                foreach (var rowHandle in gridView.GetSelectedRows())
                {
                    var selectedCustomerRequest = gridView.GetRow(rowHandle) as CustomerRequest;
                    if (selectedCustomerRequest != null)
                    {
                        var customerRequest = uow.GetObjectByKey<CustomerRequest>(selectedCustomerRequest.Oid);

                        if (customerRequest != null)
                        {
                            // The asset is matched on both UniqueID and category, as stored by the
                            // asset-based load. Requests that don't link that asset stay
                            // unchanged.
                            var asset = customerRequest.Assets.FirstOrDefault(a => a.UniqueID == _assetUniqueId && a.AssetCategory == _assetCategory);
                            if (asset != null)
                            {
                                customerRequest.Assets.Remove(asset);
                            }
                        }
                    }
                }
                // All unlinkings across the selected rows are committed together in one
                // transaction.
                uow.CommitTransaction();

                _xpCollection.Reload();
            }

            RefreshDataSource();
        }

        protected override void AssignCustomerRequests(CustomerRequestAssignHandler customerRequestAssigned)
        {
            if (customerRequestAssigned == null) return;
            if (gridView.SelectedRowsCount != 0)
            {
                var selectedRows = gridView.GetSelectedRows();
                var idList = new List<int>();

                foreach (int rowHandle in selectedRows)
                {
                    // For example, selected rows holding requests 4 and 9 yield the array [4, 9]
                    // for the handler.
                    var cs = (CustomerRequest)gridView.GetRow(rowHandle);

                    if (cs != null)
                    {
                        idList.Add(cs.ID);
                    }
                }

                customerRequestAssigned.Invoke(idList.ToArray());
                RefreshDataSource();
                // When this control is hosted in CustomerRequestListViewForm, that form closes
                // once the assignment is done.
                if (ParentForm != null) ParentForm.Close();
            }
            else
            {
                MessageBox.Show("No customer request selected. Please select a customer request first.");
            }
        }

        #endregion
    }
}

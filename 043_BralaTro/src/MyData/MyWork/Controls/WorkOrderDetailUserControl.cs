/*
 * Part of the work order detail control that handles checklist selection, layout loading, report
 * lookup and linking customer requests to the current work order. Applying or resetting a
 * checklist toggles the checklist buttons and refills the defect group combo with the checklist's
 * groups, sorted by name. Assigning customer requests goes through a modal list form. Its callback
 * drops requests that are already linked, adds the new links in the work order's unit of work and
 * commits them. It then saves and reloads the work order and opens a comment view for the newly
 * linked requests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Cysalix.Common.ApplicationCustomization;
using Cysalix.Data.Database;
using Cysalix.Data.Database.XPO.Entity;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;
using MyData.Util;
using MyData.MyWork.Reports.WorkOrderReport;

namespace MyData.MyWork.Controls
{
    using MyData.Controls;

    public partial class WorkOrderDetailUserControl : XtraUserControl
  {
        /// <summary>
        /// Switches the checklist area between the "checklist applied" state (selected true) and
        /// the "no checklist" state. When the control is read-only nothing changes, so read-only
        /// views keep their editors as they are.
        /// </summary>
        private void SetChecklistButtonsEnabled(bool selected)
        {
            if (!_isReadonly)
            {
                SetAddNewDefectItemLayoutEnable(selected);

                addNewDefectItemLayoutControlGroup.Expanded = selected;

                // While a checklist is applied its combo is locked, so Reset is the only way to
                // change it; the Set and Reset buttons are always enabled opposite to each other.
                checklistNameComboBoxEdit.Properties.BeginUpdate();
                checklistNameComboBoxEdit.Properties.ReadOnly = selected;
                setCheckListButton.Enabled = !selected;
                resetChecklistButton.Enabled = selected;
                checklistNameComboBoxEdit.Properties.EndUpdate();


                // The cast gives null when nothing is selected, and then the defect group list
                // below stays empty.
                var checklist = checklistNameComboBoxEdit.SelectedItem as Checklist;

                defectGroupComboBox.Properties.BeginUpdate();
                // The list is cleared in both states, so deselecting a checklist also leaves no
                // defect groups to choose.
                defectGroupComboBox.Properties.Items.Clear();
                if (selected && checklist != null)
                {
                    //Order defect group by name.
                    var sorting = new SortingCollection();
                    sorting.Add(new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending));
                    // The sorting is set on the collection before AddRange, so the groups enter
                    // the combo already in name order.
                    checklist.DefectGroups.Sorting = sorting;

                    defectGroupComboBox.Properties.Items.AddRange(checklist.DefectGroups);
                    // A single group is preselected; with several groups the user must pick one.
                    if (checklist.DefectGroups.Count == 1)
                    {
                        defectGroupComboBox.SelectedIndex = 0;
                    }
                }
                defectGroupComboBox.Properties.EndUpdate();
            }
        }

    /// <summary>
    /// Enables or disables every editor and button of the add-defect-item group together.
    /// </summary>
    private void SetAddNewDefectItemLayoutEnable(bool enabled)
        {
            defectGroupComboBox.Enabled = enabled;
            defectTypeComboBox.Enabled = enabled;
            locationTextEdit.Enabled = enabled;
            startChainageTextEdit.Enabled = enabled;
            endChainageTextEdit.Enabled = enabled;
            addNewDefectItemButton.Enabled = enabled;
            resetDefectItemButton.Enabled = enabled;
    }

    private void LoadLayout()
    {
      //Unsubscribe the LayoutUpdate event to prevent subscribing it more than once.
      workOrderLayoutControl.LayoutUpdate -= workOrderLayoutControl_LayoutUpdate;
        // Saved layouts are looked up per asset category; a work order without an asset loads the
        // layout stored under a null category.
        if (_currentWorkOrder.Asset != null)
        {
            _layoutControlLayoutManager.LoadLayout(workOrderLayoutControl
                                                , _currentWorkOrder.Asset.AssetCategory
                                                , this
                                                , ParentForm);
        }
        else
        {
            _layoutControlLayoutManager.LoadLayout(workOrderLayoutControl
                                                , null
                                                , this
                                                , ParentForm);
        }

        // The add-defect group is collapsed after every load, whatever expanded state the loaded
        // layout had.
        if (addNewDefectItemLayoutControlGroup.Visible)
        {
            addNewDefectItemLayoutControlGroup.Expanded = false;
        }

      // The handler is attached again only when layout customization is allowed or the control is
      // read-only; in every other case later layout changes go unhandled.
      if(!_isLayoutCustomizationDisabled || _isReadonly)
      {
        workOrderLayoutControl.LayoutUpdate += workOrderLayoutControl_LayoutUpdate;
      }
    }

    /// <summary>
    /// Does nothing when no checklist is set. Otherwise it clears the work order's checklist and
    /// the combo selection, then returns the buttons to the unselected state, which also empties
    /// the defect groups.
    /// </summary>
    private void ResetChecklist()
    {
        if (_currentWorkOrder.Checklist == null)
        {
            return;
        }

        _currentWorkOrder.Checklist = null;

        checklistNameComboBoxEdit.SelectedIndex = -1;
            SetChecklistButtonsEnabled(false);
        }

        /// <summary>
        /// Returns null for any customization type other than these two, so callers must handle a
        /// missing report.
        /// </summary>
        private XtraReport GetSinglePrintWorkOrderReport()
        {
            if (_applicationResourceDescriptor.ReportCustomizationType == ReportCustomizationType.CustomerSpecific)
            {
                return new WorkOrderSinglePageReport(SMPTerminologyProvider.TerminologySource.WorkTicket, _currentWorkOrder);
            }

            if (_applicationResourceDescriptor.ReportCustomizationType == ReportCustomizationType.WorkOrderLinkLandscape)
            {
                return new WorkOrderSinglePageReportLinkLandscape(SMPTerminologyProvider.TerminologySource.WorkTicket, _currentWorkOrder);
            }

            return null;
        }

        /// <summary>
        /// Example: reportName "WorkOrder" with asset category "Pipe" gives the report directory,
        /// then "Pipe", then "WorkOrder.repx", joined by the platform separator; without an asset
        /// the category folder is left out.
        /// </summary>
        private string GetReportPath(string reportName)
        {
            var reportFilePath = new StringBuilder(MDUtilities.MDReportDirPath);

            if (_currentWorkOrder.Asset != null)
            {
                reportFilePath.Append(Path.DirectorySeparatorChar).Append(_currentWorkOrder.Asset.AssetCategory);
            }

            reportFilePath.Append(Path.DirectorySeparatorChar)
                          .Append(reportName + ".repx");

            return reportFilePath.ToString();
        }

        private void assignToCustomerRequestButton_Click(object sender, EventArgs e)
        {
            // The prompt appears for unsaved changes or a new work order (WorkOrderID -1). OK only
            // continues; the work order is saved later by the assignment callback, and only if
            // requests are assigned.
            if(_currentWorkOrder.IsDirty || _currentWorkOrder.WorkOrderID == -1)
            {
                var dialogResult = XtraMessageBox.Show("Confirm saving changes before proceed ?", "Save Changes", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if(dialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }
            DisplayCustomerRequestListView();
        }

        private void DisplayCustomerRequestListView()
        {
            // The assignment callback is attached only while the dialog is shown and detached
            // before closing. Afterwards the parent form is closed whether or not anything was
            // assigned.
            using (var crView = new CustomerRequestListViewForm(_assetRegisterService, _assetSearchService,
                                                                _gisProductLocator, _variableManagerService, _databaseService))
            {
                crView.LoadCustomerRequests();
                crView.SetWorkOrderAssignCustomerRequestEvent(CustomerRequestListViewControl_CustomerRequestAssigned);
                crView.ShowDialog(this);

                crView.DetachWorkOrderAssignCustomerRequestEvent(CustomerRequestListViewControl_CustomerRequestAssigned);
                crView.Close();

                if (ParentForm != null)
                {
                    ParentForm.Close();
                }
            }
        }

        /// <summary>
        /// Receives the ids chosen in the customer request list form.
        /// </summary>
        private void CustomerRequestListViewControl_CustomerRequestAssigned(IEnumerable<int> selectedCustomerRequestIds)
        {
            if(selectedCustomerRequestIds == null || !selectedCustomerRequestIds.Any())
            {
                return;
            }

            //No way to associate customerRequest and workOrder when the user selected a work order that is not saved yet.
            if(_currentWorkOrder.ID == -1)
            {
                return;
            }

            var toBeAddedCustomerRequests = new List<int>();
            // Example: with requests 3 and 5 already linked and 3 and 4 selected, only 4 is kept
            // for adding.
            if(_currentWorkOrder.CustomerRequests != null)
            {
                toBeAddedCustomerRequests.AddRange(
                    selectedCustomerRequestIds.Where(
                        selectedCrId =>
                        _currentWorkOrder.CustomerRequests.All(existingCr => existingCr.ID != selectedCrId)));
            }
            else
            {
                toBeAddedCustomerRequests = selectedCustomerRequestIds.ToList();
            }

            // Only new ids are passed, so an existing request is never linked to this work order
            // twice.
            SaveAssignedCustomerRequests(toBeAddedCustomerRequests);

            //Save the current work order for safety. If any error occurred when attempting to
            //associate the work order in the asset with a customer request, the changes of the 
            //work order will not associated with any customer request. i.e The work order
            //will remain unsaved if we don't save it manually here.
            SaveCurrentWorkOrder();

            //Reload the latest associated customer requests
            _currentWorkOrder.Reload();

            // The comment view is shown only for the newly linked requests, not for ones already
            // linked.
            DisplayCommentViewForMultipleCustomerRequest(toBeAddedCustomerRequests);
        }

    /// <summary>
    /// All links are made in the work order's own unit of work and committed once after the loop. A
    /// failure for one id is shown in a message box and the loop goes on, and the other links are
    /// still committed. An id with no matching request is one such failure, because the lookup
    /// returns null.
    /// </summary>
    private void SaveAssignedCustomerRequests(IEnumerable<int> toBeAddedCustomerRequests)
    {
      var uow = _currentWorkOrder.UnitOfWork;

      foreach (var customerRequestId in toBeAddedCustomerRequests)
      {
        try
        {
          var customerRequest = uow.FindObject<CustomerRequest>(CriteriaOperator.Parse("CustomerRequestID=?", customerRequestId));
          customerRequest.WorkOrders.Add(_currentWorkOrder);
          
          var existingWoAsset = _currentWorkOrder.Asset;

          if(existingWoAsset != null)
          {
            // Assets are matched by UniqueId, so the work order's asset is added to a request only
            // when it is not already among that request's assets.
            var hasExistingAssetAssociatedWithCustomerRequest = customerRequest.Assets.Any(a => a.UniqueId == existingWoAsset.UniqueId);
            if(!hasExistingAssetAssociatedWithCustomerRequest)
            {
              customerRequest.Assets.Add(existingWoAsset);
            }
          }
        }
        catch (Exception ex)
        {
          var ssMsg = string.Format("Error occur when trying to associate work order with selected customer request (id:{0}). Error : {1}", customerRequestId, ex.Message);
          XtraMessageBox.Show(this, ssMsg, "Can not associate", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

      uow.CommitTransaction();
    }

        /// <summary>
        /// Ids that match no CustomerRequest in the unit of work are dropped without a message
        /// before the comment view opens.
        /// </summary>
        private void DisplayCommentViewForMultipleCustomerRequest(IEnumerable<int> customerRequestIds)
        {
            if (customerRequestIds == null || !customerRequestIds.Any())
            {
                return;
            }

            var selectedCustomerRequests = new List<CustomerRequest>();

            var uow = _currentWorkOrder.UnitOfWork;

            selectedCustomerRequests = customerRequestIds.Select(
                crId =>
                uow.FindObject<CustomerRequest>(CriteriaOperator.Parse("CustomerRequestID=?", crId))).Where(customerRequest => customerRequest != null).ToList();

            ShowCommentView(selectedCustomerRequests.ToArray());
        }

        /// <summary>
        /// Disposes the designer-created components together with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
  }
}

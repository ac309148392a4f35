/*
 * Holds the event handlers and setup routines of the work order detail control, all acting on the
 * shared _currentWorkOrder field. AssignWorkOrder is the entry point: it stores the work order,
 * injects the asset info and aggregate containers, loads checklists, binds the editors to work
 * order properties, restores the layout, loads the work items and applies the read-only rules. The
 * handlers depend on that call having run first, because they dereference _currentWorkOrder
 * directly. They validate and add new defect work items, open linked customer request and
 * inspection forms, print or design reports, and commit through the work order's unit of work,
 * handling locking conflicts from other users.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Layout;
using MyData.Controls;
using MyData.MyWork.Entity;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;
using MyData.MyWork.Toolkit;
using MyData.Util;
using MyData.Components.Component;
using Cysalix.Controls.Utilities;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using System.IO;
using System.Net.Mail;
using System.Data;
using Cysalix.Common.WebService;
using MyData.MyWork.Reports;
using MyData.MyWork.Reports.WorkActivityActionReport;
using MyData.MyWork.Reports.ResourceReport;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// The work order control
    /// </summary>
    public partial class WorkOrderDetailUserControl : XtraUserControl
    {
        #region Event Handling

        /// <summary>
        /// Handles the Click event of the addNewDefectItemButton control.
        /// The workFlow for adding new defect item:
        /// 1.Check if the user select the defectGroup and defectType;
        /// 2.Check if the input start/end chainage is within the valid range;
        /// 3.If all data are valid input, Show a WorkItemDetailForm to input the text for new Defect Item.
        /// (Since bindings have issues when using text in the text box directly, 
        /// use a form to collect description and comment data input)
        /// 4.Property change sequence: user input in WorkItem Detail form -> trigger 
        /// WorkItemDetailForm_Disposed() event -> triggers ItemListView reload
        ///  -> triggers workItem_PropertyChanged()
        /// </summary>
        private void addNewDefectItemButton_Click(object sender, EventArgs e)
        {
            //1. Check if the defectGroup is selected
            var currentDefectGroup = defectGroupComboBox.SelectedItem as DefectGroup;
            // The selected item is cast with 'as', so both "nothing selected" and "an item of
            // another type" give null and stop here before anything is created.
            if (currentDefectGroup == null)
            {
                XtraMessageBox.Show(this, "Please select a defect group", "Value not selected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //1. Check if the defectType is selected
            var selectedDefectItem = defectTypeComboBox.SelectedItem as ChecklistDefectItem;
            // Same check for the defect type; the ChecklistDefectItem found here becomes the
            // template of the new InspectionDefectItem below.
            if (selectedDefectItem == null)
            {
                XtraMessageBox.Show(this, "Please select a defect type", "Value not selected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //2. Check if the input start/end chainage is within the valid range;
            if (!string.IsNullOrEmpty(startChainageTextEdit.Text) || !string.IsNullOrEmpty(endChainageTextEdit.Text))
            {
                // Range checking runs only when at least one chainage box has text. TryParse
                // leaves 0 on failure, so non-numeric text is checked as 0 here, while
                // ParseChainage later stores it as null.
                double startChainageInput;
                double endChainageInput;
                double.TryParse(startChainageTextEdit.Text, out startChainageInput);
                double.TryParse(endChainageTextEdit.Text, out endChainageInput);

                // A missing asset bound is widened to double.MinValue or MaxValue, so that side
                // never fails. Example: asset range 100 to 500, start input 50 fails because 50 <
                // 100; with no EndChainage, an end input of 9000 passes.
                double minValidChainage = _currentWorkOrder.Asset.StartChainage != null ? (double)_currentWorkOrder.Asset.StartChainage : double.MinValue;
                double maxValidChainage = _currentWorkOrder.Asset.EndChainage != null ? (double)_currentWorkOrder.Asset.EndChainage : double.MaxValue;
                // A side whose editor has a null EditValue is skipped, so one chainage can be
                // entered without the other.
                if ((startChainageTextEdit.EditValue != null && (startChainageInput < minValidChainage || startChainageInput > maxValidChainage))
                    || (endChainageTextEdit.EditValue != null && (endChainageInput > maxValidChainage || endChainageInput < minValidChainage)))
                {
                    var dialogResult = XtraMessageBox.Show(this, String.Format("The start chainage or the end chainage value is not within the valid range. "
                        + "\r\nDo you want to continue?"),
                                                           "Invalidate start / end chainage input",
                                                           MessageBoxButtons.YesNo,
                                                           MessageBoxIcon.Warning);
                    // Answering Yes keeps the out-of-range values and carries on; No returns
                    // before any work item or defect item is created.
                    if (dialogResult == DialogResult.No)
                    {
                        return;
                    }
                }
            }
            //3. Show a WorkItemDetailForm to input the text for new Defect Item.
            var inspectionDefectItem = new InspectionDefectItem(_currentWorkOrder.UnitOfWork, selectedDefectItem);

            var newWorkItem = new WorkItem(_currentWorkOrder.UnitOfWork)
            {
                DefectItem = inspectionDefectItem,
                DefectLocation = locationTextEdit.Text
            };

            //Update LocalPriorityFactor and WorkRequireDesribed values
            if (localPriorityFactorMdComboBox.EditValue != null)
            {
                // The displayed Text is stored rather than the EditValue object.
                newWorkItem.LocalPriorityFactor = localPriorityFactorMdComboBox.Text;
            }
            if (causeMdComboBox.EditValue != null)
            {
                newWorkItem.Cause = causeMdComboBox.Text;
            }

            // These run after validation has been passed or overridden. Empty or non-numeric
            // text leaves the chainage unset.
            newWorkItem.StartChainage = ParseChainage(startChainageTextEdit.Text);
            newWorkItem.EndChainage = ParseChainage(endChainageTextEdit.Text);

            //Set the response time of the new work item
            ServiceLevelResponseTime responseTime = responseTimeTextEdit.EditValue as ServiceLevelResponseTime;

            // The response time was put into responseTimeTextEdit by
            // calculateResponseTimeEdit_EditValueChanged; if nothing has been calculated, the new
            // item gets no response time span.
            if (responseTime != null)
            {
                newWorkItem.ResponseTimeTimeSpan = responseTime.TimeSpan;
            }
            // The item is added to the work order before the form opens, so the form edits an item
            // that is already in the collection.
            _currentWorkOrder.WorkItems.Add(newWorkItem);

            var workItemDetailForm = new WorkItemDetailForm(_assetRegisterService, _assetSearchService, _gisProductLocator, _databaseService, newWorkItem, _variableManagerService);
            // A modal form is not disposed when it closes, so the explicit Dispose after
            // ShowDialog is what raises Disposed and starts the reload chain described in the
            // summary.
            workItemDetailForm.Disposed += workItemDetailForm_Disposed;
            workItemDetailForm.ShowDialog(this);
            workItemDetailForm.Dispose();


        }

        /// <summary>
        /// Uses the current culture's number format; any text that fails to parse maps to null
        /// instead of 0.
        /// </summary>
        private static double? ParseChainage(string text)
        {
            double value;
            return double.TryParse(text, out value) ? value : (double?)null;
        }
        /// <summary>
        /// Handles the GoToAssetClicked event of the InfoContainer control that showing the work ticket asset info.
        /// </summary>
        /// <param name="assetCategory">The asset category.</param>
        /// <param name="uniqueID">The unique ID.</param>
        private void assetInfoContainer_GoToAssetClicked(string assetCategory, int uniqueID)
        {
            // Navigation needs a work order asset whose category is registered. The target is the
            // category and ID passed by the container, not the work order's own asset.
            if (_currentWorkOrder.Asset == null)
                return;

            if (!_assetRegisterService.ContainsAsset(_currentWorkOrder.Asset.AssetCategory))
                return;

            // Navigation is skipped without an error when no navigation service is available.
            if (_assetNavigationService != null)
            {
                _assetNavigationService.GoToAsset(assetCategory, uniqueID);
            }
        }

        /// <summary>
        /// Handles the Click event of the printResourcesButton control.
        /// </summary>
        private void printResourcesButton_Click(object sender, EventArgs e)
        {
            // The resources report is built from the current in-memory work order; nothing is
            // saved first.
            var report = new WorkOrderResourcesReport(_currentWorkOrder);
            report.ShowPreviewDialog();
        }

        private void calculateResponseTimeEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Without an asset there is no category or hierarchy to look up, so the response time
            // editor is left unchanged.
            if (_currentWorkOrder.Asset == null)
                return;

            string assetType = _currentWorkOrder.Asset.AssetCategory;
            string roadHierarchy = _currentWorkOrder.Asset.Hierarchy;
            // A null or non-ChecklistDefectItem value gives a null defect, and a null priority is
            // passed as null, so GetResponseTime must handle partial inputs.
            ChecklistDefectItem defect = defectTypeComboBox.EditValue == null ? null : defectTypeComboBox.EditValue as ChecklistDefectItem;
            string priority = localPriorityFactorMdComboBox.EditValue == null ? null : localPriorityFactorMdComboBox.EditValue.ToString();
            ServiceLevelResponseTime responseTime = MyWorkUtility.GetResponseTime(assetType, defect, roadHierarchy, priority);
            // Storing the result here is what lets addNewDefectItemButton_Click copy its TimeSpan
            // onto the next new work item.
            responseTimeTextEdit.EditValue = responseTime;

        }

        #endregion

        private void customerRequestHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Only the first customer request is ever opened; with none linked, the link does
            // nothing.
            if (_currentWorkOrder.CustomerRequests.Count == 0)
            {
                return;
            }

            var form = new CustomerRequestDetailForm(_assetRegisterService,
                                                     _assetSearchService,
                                                     _gisProductLocator,
                                                     _currentWorkOrder.CustomerRequests[0],
                                                     _databaseService,
                                                     _variableManagerService);

            form.ShowInParentCentre(ParentForm);
        }

        private void inspectionHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Without a linked inspection, clicking the link does nothing.
            if (_currentWorkOrder.Inspection == null)
            {
                return;
            }

            var inspectionDetailForm = MyWorkManager.CreateInspectionDetailForm(_currentWorkOrder.Inspection);
            inspectionDetailForm.ShowInParentCentre(ParentForm);
        }

        private void workOrderLayoutControl_LayoutUpdate(object sender, EventArgs e)
        {
            // The handler unsubscribes itself while saving, so a LayoutUpdate raised during
            // SaveLayout does not re-enter it, and then subscribes again.
            workOrderLayoutControl.LayoutUpdate -= workOrderLayoutControl_LayoutUpdate;
            // Layouts are saved per asset category; a work order without an asset saves under a
            // null category.
            _layoutControlLayoutManager.SaveLayout(workOrderLayoutControl, _currentWorkOrder.Asset != null ? _currentWorkOrder.Asset.AssetCategory : null, this, ParentForm);
            workOrderLayoutControl.LayoutUpdate += workOrderLayoutControl_LayoutUpdate;
        }

        private void workOrderNextDueDateDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            ((Binding)workOrderNextDueDateDateEdit.DataBindings[0]).WriteValue();
            workOrderNextDueDateDateEdit.Properties.Appearance.ForeColor = _currentWorkOrder.IsOverDue ? Color.Red : Color.Black;
        }

        private void printActionsButton_Click(object sender, EventArgs e)
        {
            // An asset-specific "WorkActivityAction" report is tried first; the generic actions
            // report is used when there is no asset or the manager returns none.
            XtraReport report = null;

            if (_currentWorkOrder.Asset != null)
            {
                report = _myWorkManager.GetAssetSpecificReport(_currentWorkOrder.Asset.AssetCategory, "WorkActivityAction", _currentWorkOrder);
            }

            if (report == null)
            {
                report = new WorkOrderActionsReport(_currentWorkOrder);
            }

            report.ShowPreviewDialog();
        }

        private void editReportButton_Click(object sender, EventArgs e)
        {
            // The work order is saved first, so the report being designed works on committed data.
            SaveCurrentWorkOrder();
            XtraReport report = GetSinglePrintWorkOrderReport();
            string reportPath = GetReportPath(report.Name);

            // A saved layout file, if one exists for this report name, replaces the built-in
            // layout before the designer opens.
            if (File.Exists(reportPath))
            {
                report.LoadLayout(reportPath);
            }

            // The using block disposes the design form once the modal designer closes.
            using (XRDesignFormEx designForm = XtraReportHelper.GetDesignForm(report, reportPath))
            {
                designForm.ShowDialog(this);
            }
        }

        #region Public Properties

        /// <summary>
        /// Assign the work order
        /// </summary>
        /// <param name="workOrder">The workOrder.</param>
        internal void AssignWorkOrder(WorkOrder workOrder)
        {
            // Layout is suspended for the whole setup and resumed once at the end, so the many
            // binding and visibility changes are laid out in one pass.
            SuspendLayout();

            // CreatedBy is set only for unsaved work orders when the current user has a contact
            // ID. Convert.ToInt32 throws if that ID is not numeric.
            if (workOrder.Session.IsNewObject(workOrder) && _accessControlManager.CurrentUser != null && !String.IsNullOrEmpty(_accessControlManager.CurrentUser.ContactID))
            {
                workOrder.CreatedBy = Convert.ToInt32(_accessControlManager.CurrentUser.ContactID);
            }

            _currentWorkOrder = workOrder;
            // Containers and checklists are prepared before binding, because later steps read
            // _assetInfoContainer and the checklist combo.
            InjectUserControl();
            LoadChecklists();

            // DataBinding
            woIDTextEdit.DataBindings.Add("Text", _currentWorkOrder, "WorkOrderID");
            // Bindings are added without clearing existing ones, unlike StatusUpdate. Those given
            // DataSourceUpdateMode.OnPropertyChanged write each change to the work order
            // immediately; the rest use the default mode and write back on validation.
            statusImageComboBoxEdit.DataBindings.Add("EditValue", _currentWorkOrder, "Status");
            createdByButtonEdit.DataBindings.Add("EditValue", _currentWorkOrder, "CreatedBy");
            woTimeOfReceivedDateEdit.DataBindings.Add("EditValue", _currentWorkOrder, "TimeOfCreate");
            // The date editor and the time editor both bind to TimeOfCreate, each showing its own
            // part of the same value.
            woTimeOfReceivedTimeEdit.DataBindings.Add("EditValue", _currentWorkOrder, "TimeOfCreate");
            authorizedOfficerButtonEdit.DataBindings.Add("EditValue", _currentWorkOrder, "AuthorizedOfficer", true, DataSourceUpdateMode.OnPropertyChanged);
            nextScheduledDateDateEdit.DataBindings.Add("EditValue", _currentWorkOrder, "NextScheduledDate", true, DataSourceUpdateMode.OnPropertyChanged);
            workOrderNextDueDateDateEdit.DataBindings.Add("EditValue", _currentWorkOrder, "NextDueDate", true, DataSourceUpdateMode.OnPropertyChanged);
            completedDateDateEdit.DataBindings.Add("EditValue", _currentWorkOrder, "CompleteDate", true, DataSourceUpdateMode.OnPropertyChanged);
            workDetailsMemoEdit.DataBindings.Add("EditValue", _currentWorkOrder, "WorkDetails");
            qaOfficerButtonEdit1.DataBindings.Add("EditValue", _currentWorkOrder, "QAOfficer", true, DataSourceUpdateMode.OnPropertyChanged);
            generalLedgerCodeTextEdit.DataBindings.Add("EditValue", _currentWorkOrder, "GeneralLedgerCode", true, DataSourceUpdateMode.OnPropertyChanged);
            totalEstimatedCostTextEdit.DataBindings.Add("EditValue", _currentWorkOrder, "TotalEstimatedCost", true, DataSourceUpdateMode.OnPropertyChanged);
            totalActualCostTextEdit.DataBindings.Add("EditValue", _currentWorkOrder, "TotalActualCost", true, DataSourceUpdateMode.OnPropertyChanged);
            externalTypeTextEdit.DataBindings.Add("EditValue", _currentWorkOrder, "ExternalType");
            externalIDTextEdit.DataBindings.Add("EditValue", _currentWorkOrder, "ExternalID");
            invoiceNumberTextEdit.DataBindings.Add("EditValue", _currentWorkOrder, "InvoiceNumber");
            CRMNumbertextEdit.DataBindings.Add("EditValue", _currentWorkOrder, "CRMNumber");
            mdComboBoxCustomStatus.DataBindings.Add("EditValue", _currentWorkOrder, "CustomStatus", true, DataSourceUpdateMode.OnPropertyChanged);

            // The saved layout is loaded after the bindings, once the editors it arranges are in
            // place.
            LoadLayout();

            // InjectUserControl never leaves _assetInfoContainer null, so this effectively runs
            // whenever the work order has an asset. LinkedWorkOrderID is set before AssignAsset so
            // the aggregate container already knows the work order when it loads.
            if (_assetInfoContainer != null && _currentWorkOrder.Asset != null)
            {
                _assetInfoContainer.AssignAsset(_currentWorkOrder.Asset.AssetCategory, _currentWorkOrder.Asset.UniqueID);
                _assetAggregateInfoContainer.LinkedWorkOrderID = _currentWorkOrder.Oid;
                _assetAggregateInfoContainer.AssignAsset(_currentWorkOrder.Asset.AssetCategory, _currentWorkOrder.Asset.UniqueID);
            }

            workItemListViewUserControl.LoadWorkItems(_currentWorkOrder);
            // Both closing a work item's detail form and removing a work item go to the same
            // handler, so either one refreshes the view.
            workItemListViewUserControl.DetailFormDisposed += workItemDetailForm_Disposed;
            workItemListViewUserControl.WorkItemRemoved += workItemDetailForm_Disposed;

            // Adding defect items is enabled only once the work order has a checklist.
            SetAddNewDefectItemLayoutEnable(workOrder.Checklist != null);
            UpdateLayoutForAddingDefectItem();

            //Set CustomerRequest info
            if (_currentWorkOrder.CustomerRequests.Count > 0)
            {
                // Example result: the customer request term followed by ": [42]" for request ID
                // 42.
                customerRequestHyperLinkEdit.Text = string.Format("{0}: [{1}]", SMPTerminologyProvider.TerminologySource.CustomerRequest,
                    _currentWorkOrder.CustomerRequests[0].ID);
            }

            // The link row is hidden whenever the link text is empty, which is the case when no
            // customer request was formatted into it.
            customerRequestLayoutControlItem.Visibility = string.IsNullOrEmpty(customerRequestHyperLinkEdit.Text) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            //Set Inspection Info
            if (_currentWorkOrder.Inspection != null)
            {
                inspectionHyperLinkEdit.Text = string.Format("{0}: [{1}]", SMPTerminologyProvider.TerminologySource.Inspection,
                    _currentWorkOrder.Inspection.ID);
            }
            inspectionLayoutControlItem.Visibility = string.IsNullOrEmpty(inspectionHyperLinkEdit.Text) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // Read-only comes either from the control's own flag or from focus integration when
            // the external type matches the lock expression; either path calls SetReadOnly.
            if (_isReadonly)
            {
                SetReadOnly();
            }

            //Work Item Focus Integration would make this work order ticket have a read only status when it was accessed through External Type (eg.InfoAsset)

            if (_bralaTroPackageDescriptor != null && _bralaTroPackageDescriptor.IsFocusIntegrationOn && IsMatchLockOnExternalType())
            {
                SetReadOnly();
            }

            if (_isLayoutCustomizationDisabled)
            {
                DisableLayoutControlCustomization();
            }

            // Chainage validation text is refreshed last, after the asset and layout are in place.
            updateChainageValidationText();
            ResumeLayout(true);
        }

        /// <summary>
        /// This function just update the status editor. designed as a fast way to refresh the user control.
        /// </summary>
        internal void StatusUpdate(WorkOrder workOrder)
        {
            // Only the status editor is rebound, to the given work order, so a status change shows
            // without repeating the full AssignWorkOrder setup.
            statusImageComboBoxEdit.DataBindings.Clear();
            statusImageComboBoxEdit.DataBindings.Add("EditValue", workOrder, "Status");
        }

        private bool IsMatchLockOnExternalType()
        {
            // The lock pattern is read from the "SMP.WorkItem.LockOnExternalType" variable.
            // Without a pattern or without an ExternalID, the work order is never locked.
            string lockOnMatchExpression = _variableManagerService.GetValue("SMP.WorkItem.LockOnExternalType");
            if (!String.IsNullOrEmpty(lockOnMatchExpression) && !String.IsNullOrEmpty(_currentWorkOrder.ExternalID))
            {
                // The pattern is matched case-insensitively anywhere in the text; a pattern that
                // is not valid regex makes the Regex constructor throw.
                var regex = new Regex(lockOnMatchExpression, RegexOptions.IgnoreCase);

                // A null, empty or whitespace ExternalType is tested as an empty string, so a
                // pattern such as ".*" still matches it.
                string inputText = string.IsNullOrEmpty(_currentWorkOrder.ExternalType) || string.IsNullOrWhiteSpace(_currentWorkOrder.ExternalType) ? string.Empty : _currentWorkOrder.ExternalType;

                // Any successful match locks the ticket. Example: pattern "info" against
                // "InfoAsset" matches, because case is ignored.
                return regex.Matches(inputText).Cast<Match>().Any(myMatch => myMatch.Success);
            }
            return false;
        }

        /// <summary>
        /// Default Asset Information
        /// </summary>
        internal void InjectUserControl()
        {
            // Containers come from the manager for the asset's category; a work order without an
            // asset gets the default containers.
            if (_currentWorkOrder.Asset != null)
            {
                //Get IAssetInfoContainer
                InjectUserControl(_myWorkManager.GetAssetInfoContainer(_currentWorkOrder.Asset.AssetCategory));
                InjectUserControl(_myWorkManager.GetAssetAggregateInfoContainer(_currentWorkOrder.Asset.AssetCategory));
            }
            else
            {
                InjectUserControl(new DefaultAssetInfoContainterUserControl(_assetRegisterService, _assetSearchService, _gisProductLocator, _databaseService));
                InjectUserControl(new DefaultAggregateInfoContainerUserControl());
            }
        }

        /// <summary>
        /// Inject a controller to show the asset information
        /// </summary>
        /// <param name="assetInfoContainer">A interface of the container containing all the information about a specific asset. This container will be added to work ticket.</param>
        /// <remarks>
        /// We don't send the EAV runtime to plugin as we may need to close PIS database context to load/save the data to 
        /// work ticket database context. We just send the asset-category parameter and let the container to find the 
        /// EAV runtime itself.
        /// We don't send the controller as we need to control the UserConctrol's ResumeLayout() function.
        /// </remarks>
        internal void InjectUserControl(IAssetInfoContainer assetInfoContainer)
        {
            // The old container is unsubscribed and its control removed and disposed before
            // replacement, so no events arrive from a control that is gone.
            if (_assetInfoContainer != null)
            {
                UserControl oldControl = _assetInfoContainer.AssetInfoUserControl;

                _assetInfoContainer.AssetSelected -= assetInfoContainer_AssetSelected;
                _assetInfoContainer.AssetRemoved -= assetInfoContainer_AssetRemoved;
                _assetInfoContainer.GoToAssetClicked -= assetInfoContainer_GoToAssetClicked;

                assetInfoPanelControl.Controls.Remove(_assetInfoContainer.AssetInfoUserControl);

                //Dispose the old one.
                oldControl.Dispose();
            }

            // A null container from the manager falls back to the default, so _assetInfoContainer
            // is never null after this.
            _assetInfoContainer = assetInfoContainer ?? new DefaultAssetInfoContainterUserControl(_assetRegisterService, _assetSearchService, _gisProductLocator, _databaseService);

            // The new container's control fills the panel and its events are wired to this
            // control's handlers.
            UserControl newControl = _assetInfoContainer.AssetInfoUserControl;
            newControl.Dock = DockStyle.Fill;
            assetInfoPanelControl.Controls.Add(newControl);

            _assetInfoContainer.AssetSelected += assetInfoContainer_AssetSelected;
            _assetInfoContainer.AssetRemoved += assetInfoContainer_AssetRemoved;
            _assetInfoContainer.GoToAssetClicked += assetInfoContainer_GoToAssetClicked;
        }

        /// <summary>
        /// Inject a controller to show the asset aggregate information
        /// </summary>
        /// <param name="assetAggregateInfoContainer"></param>
        internal void InjectUserControl(IAssetAggregateInfoContainer assetAggregateInfoContainer)
        {
            // Unlike the asset info container, the old aggregate control is only removed from the
            // panel, not disposed, and no events are wired.
            if (_assetAggregateInfoContainer != null)
            {
                assetAggregateInfoPanelControl.Controls.Remove(_assetAggregateInfoContainer.AssetAggregateInfoContainerUserControl);
            }

            // A null aggregate container falls back to the default one.
            _assetAggregateInfoContainer = assetAggregateInfoContainer ?? new DefaultAggregateInfoContainerUserControl();

            var newControl = _assetAggregateInfoContainer.AssetAggregateInfoContainerUserControl;
            newControl.Dock = DockStyle.Fill;
            assetAggregateInfoPanelControl.Controls.Add(newControl);
        }

        #endregion

        private void CloseForm()
        {
            // When the control is not hosted in a form, nothing is closed.
            if (ParentForm != null)
            {
                ParentForm.Close();
            }
        }


        private void SaveCurrentWorkOrder()
        {
            try
            {
                // The status is updated from the work items before committing, so it is saved
                // along with the other changes.
                _currentWorkOrder.UpdateStatusByWorkItems();
                // The comment view is shown for the first customer request only when the work
                // order or the asset selection has unsaved changes.
                if (_currentWorkOrder.CustomerRequests.Count > 0 &&
                    (_currentWorkOrder.IsDirty || (_currentWorkOrder.CustomerRequests.Count > 0 && _assetSelectedIsDirty)))
                {
                    ShowCommentView(new[] { _currentWorkOrder.CustomerRequests[0] });
                }

                // One commit saves the work order together with the work items and defect items
                // created in the same unit of work.
                _currentWorkOrder.UnitOfWork.CommitChanges();
            }
            catch (LockingException)
            {
                // A fresh UnitOfWork reads the stored record, so the current session's cached copy
                // does not hide what other users did.
                var uow = new UnitOfWork();
                var wo = uow.GetObjectByKey<WorkOrder>(_currentWorkOrder.Oid);
                // A missing record means it was deleted elsewhere: OK closes the form, Cancel
                // returns to it with changes kept but unsaved.
                if (wo == null)
                {
                    DialogResult dialogResult = XtraMessageBox.Show(this, "This work ticket can not be saved. It has been deleted by other users. \n\r Please click OK to close the form or click cancel to go back to the form.", "Can not be saved", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (dialogResult == DialogResult.OK)
                    {
                        CloseForm();
                    }
                }
                else
                {
                    // The record still exists, so it was changed elsewhere: OK reloads the work
                    // order and drops local edits, Cancel keeps them. The commit is not retried in
                    // either case.
                    DialogResult dialogResult = XtraMessageBox.Show(this, "This work ticket can not be saved. It has been modified by other users. \n\r Please click OK to reload or click cancel to go back to the form.", "Can not be saved", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (dialogResult == DialogResult.OK)
                    {
                        _currentWorkOrder.Reload();
                    }
                }
            }
        }


        private void UpdateLayoutForAddingDefectItem()
        {
            // With no asset, the visibility of the chainage rows is left as it was.
            if (_currentWorkOrder.Asset != null)
            {
                SuspendLayout();
                // The chainage rows are shown only when the asset category is registered and its
                // metadata contains a "startChainage" field; otherwise all three are hidden
                // together.
                if (_assetRegisterService.ContainsAsset(_currentWorkOrder.Asset.AssetCategory))
                {
                    var assetCategory = _assetRegisterService.GetAssetCategoryByIdentifier(_currentWorkOrder.Asset.AssetCategory);

                    if (!assetCategory.DataMetadata.ContainsField("startChainage"))
                    {
                        validationRangeLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        startChLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        endChLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    }
                    else
                    {
                        validationRangeLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        startChLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        endChLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                }
                else
                {
                    validationRangeLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    startChLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    endChLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                ResumeLayout(true);
            }
        }



        /// <summary>
        /// Load the checklists of the work order's asset category to the combo box, sorted by name.
        /// When the work order has no checklist, the first default checklist is selected.
        /// </summary>
        private void LoadChecklists()
        {

            // BeginUpdate and EndUpdate bracket the reload, so clearing and refilling the items is
            // applied as one update.
            checklistNameComboBoxEdit.Properties.BeginUpdate();
            checklistNameComboBoxEdit.Properties.Items.Clear();
            if (_currentWorkOrder.Asset != null)
            {
                var asset = _currentWorkOrder.Asset;
                string assetCategory = asset.AssetCategory;
                // Only checklists whose AssetCategory equals the asset's category are loaded, in
                // ascending name order.
                var criteria = CriteriaOperator.Parse("AssetCategory = ?", assetCategory);
                var sortProperty = new SortProperty("Name", SortingDirection.Ascending);
                // The collection is loaded in the work order's own session, so the work order's
                // Checklist can be found and selected among these items.
                var checklists = new XPCollection<Checklist>(_currentWorkOrder.Session, criteria, sortProperty);
                checklistNameComboBoxEdit.Properties.Items.AddRange(checklists);


                if (_currentWorkOrder.Checklist != null)
                {
                    checklistNameComboBoxEdit.SelectedItem = _currentWorkOrder.Checklist;
                    // An assigned checklist is selected and the checklist buttons are enabled.
                    SetChecklistButtonsEnabled(true);
                }
                else
                {

                    // Without an assigned checklist, the first default checklist in name order is
                    // selected, but the buttons stay disabled. If no default exists, nothing is
                    // selected.
                    foreach (var checklist in checklists.Where((checklist) => checklist.IsDefault))
                    {
                        checklistNameComboBoxEdit.SelectedItem = checklist;
                        break;
                    }
                    SetChecklistButtonsEnabled(false);

                }
            }
            checklistNameComboBoxEdit.Properties.EndUpdate();
        }
    }
}

/*
 * Binds one work item to a detail editor inside a layout control and handles the editor's buttons
 * and value changes. AssignWorkItem has to run first: it stores the item in _currentWorkItem,
 * which the handlers below then read and change. Edits flow from the controls into the item
 * through WinForms data bindings. Values the code computes, such as costs, response time and due
 * date, are shown again by re-reading the matching binding. Changes to a work activity or the
 * contact refresh the valid contractors and rate lists through a ContractorAssignService created
 * for each assignment. Saving updates the work ticket's status, commits the unit of work and
 * counts an approved job for a newly assigned contact, while printing, report editing and
 * e-mailing share a report layout file chosen by asset category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MyData.MyWork.Entity.XPO;
using System.Windows.Forms;
using MyData.Components.Contact.Contractor;
using MyData.MyWork.Toolkit;
using Cysalix.Controls.Utilities;
using Cysalix.Data;
using Cysalix.Data.ComboBox.Data;
using MyData.MyWork.WorkActivityContactConfig;
using MyData.MyWork.Reports;
using Cysalix.Plugin;
using MyData.MyWork.Reports.WorkOrderReport;

namespace MyData.MyWork.Controls
{
    public partial class WorkItemDetailUserControl : XtraUserControl,
                                                    Cysalix.Controls.Utilities.IDataControlContainer
    {
        /// <summary>
        /// Loads a work item into the editor: it checks the work ticket, fills labels and combo box
        /// sources, adds one binding per field, restores the saved layout and then locks the editor
        /// if needed. It adds bindings without clearing earlier ones, so it is meant to be called
        /// once per control instance.
        /// </summary>
        internal void AssignWorkItem(WorkItem workItem)
        {
            // Layout changes are suspended until EndUpdate at the end, so the many visibility and
            // layout changes below are applied together.
            workItemDetailLayoutControl.BeginUpdate();

            // Only a new (unsaved) item without a work ticket is rejected here, but the rest of
            // the method reads WorkOrder unconditionally, so any item passed in needs one.
            bool isNew = workItem.Session.IsNewObject(workItem);
            if (isNew && workItem.WorkOrder == null)
            {
                throw new NullReferenceException("Work Ticket can not be null");
            }

            // A new service is built for each assignment. RefreshValidContractorList, the rate
            // refreshes and SaveCurrentWorkItem all use it, so it must exist before any binding
            // can raise a change.
            this._contractorAssignService = new
                ContractorAssignService(
                    new WorkActivityContactConfigService(),
                    new ContractorService());
            _currentWorkItem = workItem;

            SetValidateChainageRange();
            // The combo box collections are keyed by asset category, so the failure codes and
            // statuses offered depend on the work ticket's asset category.
            string collectionIdentifier = string.Format("{0}_{1}", "WorkItem",
                    _currentWorkItem.WorkOrder.AssetCategoryLabel);
            failureCodeMdComboBox.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier(collectionIdentifier, "defectCodeMDCB",
                                                            true);
            statusMdComboBox.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier(collectionIdentifier, "workItemStatusMDCB",
                                                                              true);

            if (_currentWorkItem.WorkOrder.Inspection != null)
            {

                // Setting this text also decides, further down, whether the inspection link is
                // shown, because visibility is derived from whether the text is empty.
                inspectionHyperLinkEdit.Text = string.Format("{0}: [{1}]", Terminology.SMPTerminologyProvider.TerminologySource.Inspection, _currentWorkItem.WorkOrder.Inspection.ID);

                //auto populate Inspection Date for Work Items
                XPCollection<InspectionsAssets> collection = _currentWorkItem.WorkOrder.Inspection.Assets;
                
                // Among the inspection's assets, only the one matching the work ticket's asset and
                // having a date counts. If several match, the last one enumerated wins; if none
                // match, the item's own InspectionDate is left unchanged.
                foreach (InspectionsAssets asset in collection.Where(asset => _currentWorkItem.WorkOrder.Asset.AssetID == asset.Assets.AssetID).Where(asset => asset.InspectionDate.HasValue))
                {
                    _currentWorkItem.InspectionDate = asset.InspectionDate;
                }

            }
            
            // oldContact records the contact as loaded, so SaveCurrentWorkItem can tell whether
            // the assignment changed and count an approved job only then.
            oldContact = _currentWorkItem.Contact;

            // Bindings without a mode use the default, which writes to the item when the control
            // validates. Those with OnPropertyChanged write as soon as the value changes, so
            // handlers that read the item right away (priority, inspection date, due date, costs)
            // see the new value.
            idTextBox.DataBindings.Add("EditValue", _currentWorkItem, "ID");
            assignToButtonEdit.DataBindings.Add("EditValue", _currentWorkItem, "Contact");
            additionalServiceNoTextEdit.DataBindings.Add("Text", _currentWorkItem, "AdditionalServiceNumber");
            checkListNameTextEdit.DataBindings.Add("Text", _currentWorkItem, "ChecklistName");
            defectGroupTextEdit.DataBindings.Add("Text", _currentWorkItem, "DefectGroupName");
            defectTypeTextEdit.DataBindings.Add("Text", _currentWorkItem, "DefectName");
            locationTextEdit.DataBindings.Add("Text", _currentWorkItem, "DefectLocation", true, DataSourceUpdateMode.OnPropertyChanged);
            startChainageTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "StartChainage");
            endChainageTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "EndChainage");
            inspectionDateDateEdit.DataBindings.Add("EditValue", _currentWorkItem, "InspectionDate", true, DataSourceUpdateMode.OnPropertyChanged);
            defectPriorityMdComboBox.DataBindings.Add("EditValue", _currentWorkItem, "LocalPriorityFactor", true, DataSourceUpdateMode.OnPropertyChanged);
            causeMdComboBox.DataBindings.Add("EditValue", _currentWorkItem, "Cause", true, DataSourceUpdateMode.OnPropertyChanged);
            hierarchyTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "Hierarchy");
            responseTimeTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "ResponseTimeString");
            scheduleStartDateEdit.DataBindings.Add("EditValue", _currentWorkItem, "ScheduledDate", true, DataSourceUpdateMode.OnPropertyChanged);
            scheduledEndDateTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "ScheduledEndDate");
            durationSpinEdit.DataBindings.Add("EditValue", _currentWorkItem, "Duration", true, DataSourceUpdateMode.OnPropertyChanged);
            dueDateTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "DueDate", true, DataSourceUpdateMode.OnPropertyChanged);
            plannedWorkActivityLookUpEdit.DataBindings.Add("EditValue", _currentWorkItem, "PlannedWorkActivity!", true, DataSourceUpdateMode.OnPropertyChanged);
            plannedWARateTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "PlannedRate", true, DataSourceUpdateMode.OnPropertyChanged);
            plannedWAUnitTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "PlannedUnit");
            plannedQuantitySpinEdit.DataBindings.Add("EditValue", _currentWorkItem, "PlannedQuantity");
            // The cost and rate bindings are reached elsewhere by index 0
            // (DataBindings[0].ReadValue), so each of these controls must keep exactly this one
            // binding first.
            estimatedCostCalcEdit.DataBindings.Add("EditValue", _currentWorkItem, "EstimatedCost", true, DataSourceUpdateMode.OnPropertyChanged);
            workInstructionsMemoEdit.DataBindings.Add("EditValue", _currentWorkItem, "WorkInstructions");
            actualLocationTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "ActualLocation");
            actualStartChainageTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "ActualStartChainage");
            actualEndChainageTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "ActualEndChainage");
            actualWorkActivityLookUpEdit.DataBindings.Add("EditValue", _currentWorkItem, "ActualWorkActivity!", true, DataSourceUpdateMode.OnPropertyChanged);
            actualWARateTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "ActualRate", true, DataSourceUpdateMode.OnPropertyChanged);
            actualWAUnitTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "ActualUnit");
            actualQuantitySpinEdit.DataBindings.Add("EditValue", _currentWorkItem, "ActualQuantity");
            actualCostCalcEdit.DataBindings.Add("EditValue", _currentWorkItem, "ActualCost", true, DataSourceUpdateMode.OnPropertyChanged);
            completeDateEdit.DataBindings.Add("EditValue", _currentWorkItem, "CompleteDate");
            fieldCommentsMemoEdit.DataBindings.Add("EditValue", _currentWorkItem, "FieldComments");
            purchaseOrderIDTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "PurchaseOrderID");
            puchaseRequiredheckEdit.DataBindings.Add("EditValue", _currentWorkItem, "PurchaseRequired");
            pensonHoursSpinEdit.DataBindings.Add("EditValue", _currentWorkItem, "PersonHour");

            gisCoordinateXTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "GisCoordinateX");
            gisCoordinateYTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "GisCoordinateY");
            externalHyperLinkEdit.DataBindings.Add("EditValue", _currentWorkItem, "ExternalUrlLink");

            serviceInterruptionStartDateEdit.DataBindings.Add("EditValue", _currentWorkItem, "ServiceInterruptionStart");
            serviceInterruptionEndDateEdit.DataBindings.Add("EditValue", _currentWorkItem, "ServiceInterruptionEnd");
            noOfAffectedServicesSpinEdit.DataBindings.Add("EditValue", _currentWorkItem, "NoOfAffectedServices");

            externalTypeTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "ExternalType");
            externalIDTextEdit.DataBindings.Add("EditValue", _currentWorkItem, "ExternalID");
            meterReadingSpinEdit.DataBindings.Add("EditValue", _currentWorkItem, "MeterReading");

            qualityCheckMdComboBox.DataBindings.Add("EditValue", _currentWorkItem, "QualityCheck");
            invoiceNumberTextBox.DataBindings.Add("EditValue", _currentWorkItem, "InvoiceNumber");
            invoiceDateDateEdit.DataBindings.Add("EditValue", _currentWorkItem, "InvoiceDate");
            quoteNumberTextBox.DataBindings.Add("EditValue", this._currentWorkItem, "QuoteNumber");
            jobStartDateEdit.DataBindings.Add("EditValue", this._currentWorkItem, "StartTimeOfJob");
            JobEndDateEdit.DataBindings.Add("EditValue", this._currentWorkItem, "EndTimeOfJob");

            statusMdComboBox.DataBindings.Add("EditValue", this._currentWorkItem, "Status", true, DataSourceUpdateMode.OnPropertyChanged);
            failureCodeMdComboBox.DataBindings.Add("EditValue", this._currentWorkItem, "FailureCode", true, DataSourceUpdateMode.OnPropertyChanged);
            
            // Caps the external link editor at 100 characters.
            TextControlMaxLengthHelper.SetMaxLength(this.externalHyperLinkEdit, 100);

            // The activity lists must be set before the layout loads; the attachment labels read
            // counts from the database by the item's ID.
            LoadDefectItemWorkActivities();
            UpdateAttachedButtonText("photo");
            UpdateAttachedButtonText("document");

            // The saved layout is looked up per asset category (null when the work ticket has no
            // asset). It is loaded before LayoutUpdate is subscribed at the next step, so loading
            // does not immediately trigger a save.
            _layoutControlLayoutManager.LoadLayout(workItemDetailLayoutControl, _currentWorkItem.WorkOrder.Asset != null ? _currentWorkItem.WorkOrder.Asset.AssetCategory : null, this, ParentForm);

            // The tab is selected only when both the tab group and that page are visible and the
            // page actually belongs to the group; otherwise the layout's own selected page stays.
            if (tabbedControlGroup1.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                && layoutControlGroup3.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                && tabbedControlGroup1.TabPages.Count > 0
                && tabbedControlGroup1.TabPages.Contains(layoutControlGroup3))
            {
                tabbedControlGroup1.SelectedTabPage = layoutControlGroup3;
            }

            // From here on, each layout change made by the user is saved through
            // workItemDetailLayoutControl_LayoutUpdate.
            workItemDetailLayoutControl.LayoutUpdate += new EventHandler(workItemDetailLayoutControl_LayoutUpdate);

            UpdateLayoutForAddingDefectItem();

            // Only the first customer request of the work ticket is linked, and
            // customerRequestHyperLinkEdit_OpenLink opens that same first one.
            if (_currentWorkItem.WorkOrder.CustomerRequests.Count > 0)
            {
                customerRequestHyperLinkEdit.Text = string.Format("{0}: [{1}]", Terminology.SMPTerminologyProvider.TerminologySource.CustomerRequest, _currentWorkItem.WorkOrder.CustomerRequests[0].ID);
            }

            customerRequestLayoutControlItem.Visibility = String.IsNullOrEmpty(customerRequestHyperLinkEdit.Text)
                                                       ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                                                       : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            inspectionLayoutControlItem.Visibility = String.IsNullOrEmpty(inspectionHyperLinkEdit.Text)
                                                     ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                                                     : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // The editor goes read-only only when the package descriptor exists, its integration
            // flag is on and the item's external type matches the configured lock expression.
            if(_bralaTroPackageDescriptor != null && _bralaTroPackageDescriptor.IsFocusIntegrationOn &&
                IsMatchLockOnExternalType())
            {
                SetReadOnly();
            }

            workItemDetailLayoutControl.EndUpdate();
        }

        /// <summary>
        /// Narrows the contacts the assign-to editor accepts to contractors valid for the activity,
        /// the attached asset's hierarchy and zone, and today's date. A null activity or one with
        /// ID -1 leaves the current list as it is.
        /// </summary>
        private void RefreshValidContractorList(WorkActivity workActivity)
        {
            if (null != workActivity && workActivity.ID != -1)
            {
                List<int> validContractorList = _contractorAssignService.GetValidContractorIdList(workActivity.ID, this._currentWorkItem.AttachedAsset.Hierarchy, this._currentWorkItem.AttachedAsset.Zone, System.DateTime.Today);
                assignToButtonEdit.ValidContactIdList = validContractorList;
            }
        }

        private void customerRequestHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            if (_currentWorkItem.WorkOrder.CustomerRequests.Count == 0)
                return;

            // As with the link text, only the first customer request is opened.
            CustomerRequestDetailForm detailForm = new CustomerRequestDetailForm(_assetRegisterService, this._assetSearchService, _gisProductLocator, _currentWorkItem.WorkOrder.CustomerRequests[0], _databaseService, _variableManagerService);
            UIHelper.ShowInParentCentre(detailForm, this.ParentForm);
        }

        private void inspectionHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            if (_currentWorkItem.WorkOrder.Inspection == null)
            {
                return;
            }

            InspectionDetailForm detailForm = MyWorkManager.CreateInspectionDetailForm(_currentWorkItem.WorkOrder.Inspection);

            UIHelper.ShowInParentCentre(detailForm, this.ParentForm);
        }

        /// <summary>
        /// Shows a preview of the work ticket's report, using the saved .repx layout when one
        /// exists for it and the default layout otherwise. Nothing happens when the report
        /// customization yields no report.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            XtraReport report = GetSinglePrintWorkItemReport();

            if (report != null)
            {
                string reportPath = GetReportPath(report.Name);

                if (System.IO.File.Exists(reportPath))
                    report.LoadLayout(reportPath);

                report.ShowPreview();
            }
        }

        /// <summary>
        /// Opens the report designer on the same layout file that printing and e-mailing load, so
        /// changes saved there to reportPath take effect for them.
        /// </summary>
        private void editReportButton_Click(object sender, EventArgs e)
        {
            XtraReport report = GetSinglePrintWorkItemReport();
            if (report == null)
                return;

            string reportPath = GetReportPath(report.Name);
            if (System.IO.File.Exists(reportPath))
                report.LoadLayout(reportPath);

            // The design form is disposed when the dialog closes.
            using (DevExpress.XtraReports.UserDesigner.XRDesignFormEx designForm =
                XtraReportHelper.GetDesignForm(report, reportPath))
            {
                designForm.ShowDialog(this);
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            SaveCurrentWorkItem();
        }

        /// <summary>
        /// Reload replaces the item's in-memory changes with the stored values before the form
        /// closes, so edits made in this editor are dropped.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            _currentWorkItem.Reload();
            if (this.ParentForm != null)
            {
                this.ParentForm.Close();
            }
        }

        /// <summary>
        /// In read-only mode nothing is saved. Otherwise the form closes only after a successful
        /// save, so the user stays on the editor after a warning from SaveCurrentWorkItem.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (_isReadonly)
            {
                if (this.ParentForm != null)
                {
                    this.ParentForm.Close();
                }
                return;
            }
            if (SaveCurrentWorkItem())
            {
                if (this.ParentForm != null)
                {
                    this.ParentForm.Close();
                }
            }
        }

        /// <summary>
        /// DoValidate commits the choice to the binding, and BeginInvoke defers the refresh until
        /// the current event has been handled, when the editor's value is settled. Before the
        /// handle exists BeginInvoke cannot be used, so no refresh happens then.
        /// </summary>
        private void plannedWorkActivityLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            plannedWorkActivityLookUpEdit.DoValidate();
            if (this.IsHandleCreated)
            {
                BeginInvoke((MethodInvoker) (EndCurrentEditForPlannedWorkActivity));
            }
        }

        /// <summary>
        /// A changed planned activity affects both which contractors are valid and which rates
        /// apply to the current contact.
        /// </summary>
        private void EndCurrentEditForPlannedWorkActivity()
        {
            var workActivity = plannedWorkActivityLookUpEdit.EditValue as WorkActivity;

            RefreshValidContractorList(workActivity);

            if (null != workActivity)
            {
                this.RefreshPlannedWARateDataSource( workActivity);
            }
        }

        /// <summary>
        /// Same deferred pattern as the planned activity, but the actual activity only refreshes
        /// its rate list and leaves the valid contractor list alone.
        /// </summary>
        private void actualWorkActivityLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            actualWorkActivityLookUpEdit.DoValidate();
            if (this.IsHandleCreated)
            {
                BeginInvoke((MethodInvoker) (EndCurrentEditForActualWorkActivity));
            }
        }

        private void EndCurrentEditForActualWorkActivity()
        {
            var workActivity = actualWorkActivityLookUpEdit.EditValue as WorkActivity;
            if (null != workActivity)
            {
                RefreshActualWARateDataSource(workActivity);
            }
        }

        /// <summary>
        /// Rates are looked up per contact and activity, so a new contact refreshes the rate lists
        /// of both activities that are set.
        /// </summary>
        private void assignToButtonEdit_EditValueChanged(object sender, EventArgs e)
        {
            var workActivity = actualWorkActivityLookUpEdit.EditValue as WorkActivity;
            if (null != workActivity)
            {
                RefreshActualWARateDataSource(workActivity);
            }

            var plannedWorkActivity = plannedWorkActivityLookUpEdit.EditValue as WorkActivity;
            if (null != plannedWorkActivity)
            {
                RefreshPlannedWARateDataSource(plannedWorkActivity);
            }
        }

        /// <summary>
        /// The item is changed in code, not through the control, so the binding is re-read to show
        /// the new cost.
        /// </summary>
        private void calculateEstimatedCostButton_Click(object sender, EventArgs e)
        {
            _currentWorkItem.CalculateEstimateCost();
            estimatedCostCalcEdit.DataBindings[0].ReadValue();
        }

        private void calculateActualCostButton_Click(object sender, EventArgs e)
        {
            _currentWorkItem.CalculateActualCost();
            actualCostCalcEdit.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// The recalculation runs only when a cost is already shown, and it is deferred so the rate
        /// has been written to the item first.
        /// </summary>
        private void actualWARateTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(actualCostCalcEdit.Text) && this.IsHandleCreated)
            {
                BeginInvoke((MethodInvoker) (EndCurrentEditActualCost));
            }
        }

        private void EndCurrentEditActualCost()
        {
            _currentWorkItem.CalculateActualCostOnLoad();
        }

        private void plannedWARateTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(estimatedCostCalcEdit.Text) && this.IsHandleCreated)
            {
                BeginInvoke((MethodInvoker) (EndCurrentEditEstimatedCost));
            }
        }

        private void EndCurrentEditEstimatedCost()
        {
            _currentWorkItem.CalculateEstimateCost();
        }

        /// <summary>
        /// Copies the planned location, chainages, activity, quantity, rate and estimated cost into
        /// their actual counterparts on the item.
        /// </summary>
        private void autoFillButton_Click(object sender, EventArgs e)
        {
            _currentWorkItem.ActualLocation = _currentWorkItem.DefectLocation;
            _currentWorkItem.ActualStartChainage = _currentWorkItem.StartChainage;
            _currentWorkItem.ActualEndChainage = _currentWorkItem.EndChainage;
            _currentWorkItem.ActualWorkActivity = _currentWorkItem.PlannedWorkActivity;
            _currentWorkItem.ActualQuantity = _currentWorkItem.PlannedQuantity;
            _currentWorkItem.ActualRate = _currentWorkItem.PlannedRate;
            _currentWorkItem.ActualCost = _currentWorkItem.EstimatedCost;
        }

        private void estimatedBOQButton_Click(object sender, EventArgs e)
        {
            Modules.FinancialIntegration.BillOfQuantityForm form = 
                new Modules.FinancialIntegration.BillOfQuantityForm(_currentWorkItem, BillOfQuantityType.Planned);

            form.ShowDialog(this);
        }

        private void actualBOQButton_Click(object sender, EventArgs e)
        {
            Modules.FinancialIntegration.BillOfQuantityForm form =
                new Modules.FinancialIntegration.BillOfQuantityForm(_currentWorkItem, BillOfQuantityType.Actual);

            form.ShowDialog(this);
        }

        /// <summary>
        /// The value is pushed into the item first, because CalculateResponseTime reads
        /// InspectionDate from the item and not from the control.
        /// </summary>
        private void inspectionDateDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            this.inspectionDateDateEdit.DataBindings[0].WriteValue();
            CalculateResponseTime();
        }

        /// <summary>
        /// Writes the priority to the item and then looks up the service level response time for
        /// the asset category, hierarchy, source checklist defect item (null without a defect item)
        /// and that priority. Without a match, the response time is cleared, which also clears the
        /// due date.
        /// </summary>
        private void defectPriorityMdComboBox_EditValueChanged(object sender, EventArgs e)
        {
            this.defectPriorityMdComboBox.DataBindings[0].WriteValue();
            string assetCategory = _currentWorkItem.WorkOrder.Asset.AssetCategory;
            string hierarchy = _currentWorkItem.WorkOrder.Asset.Hierarchy;
            ChecklistDefectItem defectItem = _currentWorkItem.DefectItem == null ? null : _currentWorkItem.DefectItem.SourceDefectItem;
            ServiceLevelResponseTime serviceLevelResponseTime = MyWorkUtility.GetResponseTime(assetCategory, defectItem, hierarchy, _currentWorkItem.LocalPriorityFactor);

            if (serviceLevelResponseTime == null)
            {
                _currentWorkItem.ResponseTimeTimeSpan = null;
            }
            else
            {
                _currentWorkItem.ResponseTimeTimeSpan = serviceLevelResponseTime.TimeSpan;
            }

            CalculateResponseTime();
        }

        /// <summary>
        /// These handlers are subscribed on Load, so value changes made by AssignWorkItem's
        /// bindings before Load do not run the priority, inspection-date or rate logic. The error
        /// provider reports the item's own validation errors.
        /// </summary>
        private void WorkItemDetailUserControl_Load(object sender, EventArgs e)
        {
            this.defectPriorityMdComboBox.EditValueChanged += new EventHandler(defectPriorityMdComboBox_EditValueChanged);
            this.inspectionDateDateEdit.EditValueChanging += new ChangingEventHandler(inspectionDateDateEdit_EditValueChanging);
            this.inspectionDateDateEdit.EditValueChanged += new EventHandler(inspectionDateDateEdit_EditValueChanged);
            this.errorProvider1.DataSource = _currentWorkItem;
            this.errorManager1.ManagerAllErrors();

            this.plannedWARateTextEdit.EditValueChanged += new EventHandler(plannedWARateTextEdit_EditValueChanged);
            this.actualWARateTextEdit.EditValueChanged += new EventHandler(actualWARateTextEdit_EditValueChanged);
        }

        /// <summary>
        /// Saves the layout after each change. The handler is detached during the save, so a
        /// LayoutUpdate raised by saving does not call it again, and then it is attached again.
        /// </summary>
        private void workItemDetailLayoutControl_LayoutUpdate(object sender, EventArgs e)
        {
            this.workItemDetailLayoutControl.LayoutUpdate -= new EventHandler(workItemDetailLayoutControl_LayoutUpdate);

            _layoutControlLayoutManager.SaveLayout(workItemDetailLayoutControl, _currentWorkItem.WorkOrder.Asset != null ? _currentWorkItem.WorkOrder.Asset.AssetCategory : null, this, ParentForm);

            this.workItemDetailLayoutControl.LayoutUpdate += new EventHandler(workItemDetailLayoutControl_LayoutUpdate);
        }
        
        /// <summary>
        /// The item's IsOverDue is read after the new due date is written, so the colour matches
        /// the value just entered: red when overdue, black otherwise.
        /// </summary>
        private void dueDateTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            dueDateTextEdit.DataBindings[0].WriteValue();
            this.dueDateTextEdit.Properties.Appearance.ForeColor = (_currentWorkItem.IsOverDue) ? System.Drawing.Color.Red : System.Drawing.Color.Black;
        }

        /// <summary>
        /// On the first date given (old value null or DBNull) the current time of day is added to
        /// the picked day. For example, picking a day at 14:30 stores that day at 14:30. Later
        /// changes keep the time as entered, and clearing the value is passed through.
        /// </summary>
        private void inspectionDateDateEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue == null)
            {
                return;
                                }
            if (e.OldValue == null || e.OldValue == DBNull.Value)
            {
                // first time updating
                DateTime selectedDateTime = Convert.ToDateTime(e.NewValue);
                e.NewValue = selectedDateTime.Add(DateTime.Now.TimeOfDay);
            }
        }

        /// <summary>
        /// Attachments are keyed by the item's ID, so an item not yet saved is refused. After the
        /// modal dialog closes it is disposed explicitly, which raises Disposed and refreshes the
        /// count label.
        /// </summary>
        private  void attachPhotosButton_Click(object sender, EventArgs e)
        {
            if (_currentWorkItem.UnitOfWork.IsNewObject(_currentWorkItem))
            {
                XtraMessageBox.Show(this,"This work item is not saved. Please save first.", "Work item not saved", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                AttachedPhotoForm photoForm = new AttachedPhotoForm(_currentWorkItem, this._databaseService);
                photoForm.Disposed += new EventHandler(photoForm_Disposed);
                photoForm.ShowDialog(this);

                photoForm.Dispose();
            }
        }

        /// <summary>
        /// Same flow as for photos, refreshing the document count label through
        /// documentForm_Disposed.
        /// </summary>
        private void attachDocumentsButton_Click(object sender, EventArgs e)
        {
            if (_currentWorkItem.UnitOfWork.IsNewObject(_currentWorkItem))
            {
                XtraMessageBox.Show(this, "This work item is not saved. Please save first.", "Work item not saved", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                AttachedDocumentForm documentForm = new AttachedDocumentForm(_currentWorkItem, this._databaseService);
                documentForm.Disposed += new EventHandler(documentForm_Disposed);
                documentForm.ShowDialog(this);

                documentForm.Dispose();
            }
        }

        private void photoForm_Disposed(object sender, EventArgs e)
        {
            UpdateAttachedButtonText("photo");
        }

        private void documentForm_Disposed(object sender, EventArgs e)
        {
            UpdateAttachedButtonText("document");
        }
            private XtraReport GetSinglePrintWorkItemReport()
        {
            // A work item prints on its work ticket's single page report, under the same report
            // customization; other customizations have none (null).
            var workOrder = _currentWorkItem.WorkOrder;
            // Without the application descriptor or a work ticket there is no report, and the
            // callers then do nothing.
            if (_applicationResourceDescriptor == null || workOrder == null) return null;
            if (_applicationResourceDescriptor.ReportCustomizationType == Cysalix.Common.ApplicationCustomization.ReportCustomizationType.CustomerSpecific)
            {
                return new WorkOrderSinglePageReport(Terminology.SMPTerminologyProvider.TerminologySource.WorkTicket, workOrder);
            }
            if (_applicationResourceDescriptor.ReportCustomizationType == Cysalix.Common.ApplicationCustomization.ReportCustomizationType.WorkOrderLinkLandscape)
            {
                return new WorkOrderSinglePageReportLinkLandscape(Terminology.SMPTerminologyProvider.TerminologySource.WorkTicket, workOrder);
            }
            return null;
        }

        /// <summary>
        /// The report's .repx, under the asset category's folder when the work ticket has an asset.
        /// </summary>
        private string GetReportPath(string reportName)
        {
            // For example, report name R with asset category C gives MDReportDirPath/C/R.repx;
            // with no asset it is MDReportDirPath/R.repx.
            var asset = _currentWorkItem.WorkOrder == null ? null : _currentWorkItem.WorkOrder.Asset;
            string folder = asset == null ? MyData.Util.MDUtilities.MDReportDirPath : System.IO.Path.Combine(MyData.Util.MDUtilities.MDReportDirPath, asset.AssetCategory);
            return System.IO.Path.Combine(folder, reportName + ".repx");
        }

        /// <summary>
        /// The due date follows the inspection date and the response time (none without either).
        /// </summary>
        private void CalculateResponseTime()
        {
            // For example, an inspection at 09:00 with a 48 hour response time gives a due date
            // two days later at 09:00. A missing date, a missing response time or a zero span
            // clears the due date.
            TimeSpan? responseTime = _currentWorkItem.ResponseTimeTimeSpan;
            _currentWorkItem.DueDate = _currentWorkItem.InspectionDate.HasValue && responseTime.HasValue && responseTime.Value != TimeSpan.Zero
                ? _currentWorkItem.InspectionDate.Value.Add(responseTime.Value)
                : (DateTime?)null;
            // Both values were set on the item in code, so their bindings are re-read to show
            // them.
            responseTimeTextEdit.DataBindings[0].ReadValue();
            dueDateTextEdit.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Shows how many photos or documents ("photo", "document") the saved work item has.
        /// </summary>
        private void UpdateAttachedButtonText(string attachmentKind)
        {
            // Any kind other than "photo" counts documents and updates the document label.
            bool isPhoto = attachmentKind == "photo";
            int count = isPhoto
                ? MyWorkUtility.GetWorkItemAttachedPhotosCountByWorkItemID(_currentWorkItem.ID, _databaseService)
                : MyWorkUtility.GetWorkItemAttachedDocumentsCountByWorkItemID(_currentWorkItem.ID, _databaseService);
            LabelControl label = isPhoto ? attachedPhotoLabelControl : attachedDocLabelControl;
            // For example, 0 gives "No photo attached" and 3 gives "3 photo(s) attached".
            label.Text = count == 0 ? string.Format("No {0} attached", attachmentKind) : string.Format("{0} {1}(s) attached", count, attachmentKind);
        }

        /// <summary>
        /// Commits the work item (with its ticket's unit of work); false when the job dates are
        /// invalid or the item was changed or deleted by another user meanwhile.
        /// </summary>
        private bool SaveCurrentWorkItem()
        {
            // Validate raises Validating on the focused control, so a job date still being edited
            // is checked by ValidateJobDates before _isValidJobDate is read.
            Validate();
            if (!_isValidJobDate)
            {
                XtraMessageBox.Show(this, "The end time of the job can not be before its start time.", "Work item not saved", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                // The work ticket's status is updated from its work items before the commit, so
                // the status change and the item are committed in the same unit of work.
                if (_currentWorkItem.WorkOrder != null) _currentWorkItem.WorkOrder.UpdateStatusByWorkItems();
                _currentWorkItem.Save();
                _currentWorkItem.UnitOfWork.CommitChanges();
                // An approved job is counted once, only when the contact differs from the one last
                // saved, a contact is set and an actual activity is chosen. Updating oldContact
                // afterwards keeps a second save of the same assignment from counting again.
                if (oldContact != _currentWorkItem.Contact && _currentWorkItem.Contact.HasValue && _currentWorkItem.ActualWorkActivity != null)
                {
                    _contractorAssignService.UpdateContractorNoOfApprovedJobs(_currentWorkItem.Contact.Value, _currentWorkItem.ActualWorkActivity.ID, 1);
                }
                oldContact = _currentWorkItem.Contact;
                return true;
            }
            catch (DevExpress.Xpo.DB.Exceptions.LockingException)
            {
                XtraMessageBox.Show(this, "This work item can not be saved. It has been modified or deleted by other users; it is reloaded.", "Can not be saved",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _currentWorkItem.Reload();
                return false;
            }
        }

        private void RefreshPlannedWARateDataSource(WorkActivity workActivity)
        {
            // The rates depend on both the assigned contact (which may be empty) and the activity,
            // and the result is materialized into a list for the editor's data source.
            plannedWARateTextEdit.Properties.DataSource = _contractorAssignService.GetContractorServiceRates(_currentWorkItem.Contact, workActivity.ID).ToList();
        }

        private void RefreshActualWARateDataSource(WorkActivity workActivity)
        {
            actualWARateTextEdit.Properties.DataSource = _contractorAssignService.GetContractorServiceRates(_currentWorkItem.Contact, workActivity.ID).ToList();
        }

        /// <summary>
        /// Whether the item's external type matches the expression of SMP.WorkItem.LockOnExternalType
        /// (case-insensitive), which locks items that come from another system.
        /// </summary>
        private bool IsMatchLockOnExternalType()
        {
            // Without the variable service or an expression, or when the item has no external ID,
            // nothing is locked. A null external type is matched as an empty string.
            string expression = _variableManagerService == null ? null : _variableManagerService.GetValue("SMP.WorkItem.LockOnExternalType");
            if (string.IsNullOrEmpty(expression) || string.IsNullOrEmpty(_currentWorkItem.ExternalID)) return false;
            return new System.Text.RegularExpressions.Regex(expression, System.Text.RegularExpressions.RegexOptions.IgnoreCase)
                .IsMatch(_currentWorkItem.ExternalType ?? string.Empty);
        }

        /// <summary>
        /// The planned and actual work activities to choose from: those the defect item lists, or
        /// else every work activity of the asset category.
        /// </summary>
        private void LoadDefectItemWorkActivities()
        {
            var session = _currentWorkItem.Session;
            var asset = _currentWorkItem.WorkOrder.Asset;
            // All activities of the asset category, ordered by name; with no asset, the criteria
            // parameter is null.
            var all = new XPCollection<WorkActivity>(session, DevExpress.Data.Filtering.CriteriaOperator.Parse("AssetCategory = ?", asset == null ? null : asset.AssetCategory))
                .OrderBy(wa => wa.WorkActivityName).ToList();
            var source = _currentWorkItem.DefectItem == null ? null : _currentWorkItem.DefectItem.SourceDefectItem;
            // The planned and actual lists fall back to all activities separately: a defect item
            // listing only planned activities still offers every activity for the actual choice.
            var planned = source == null || source.PlanningWorkActivites.Count == 0 ? all : source.PlanningWorkActivites.OrderBy(wa => wa.WorkActivityName).ToList();
            var actual = source == null || source.ActualWorkActivites.Count == 0 ? all : source.ActualWorkActivites.OrderBy(wa => wa.WorkActivityName).ToList();
            plannedWorkActivityLookUpEdit.Properties.DataSource = planned;
            actualWorkActivityLookUpEdit.Properties.DataSource = actual;
        }

        /// <summary>
        /// Shows the chainage range the asset allows.
        /// </summary>
        private void SetValidateChainageRange()
        {
            var asset = _currentWorkItem.WorkOrder == null ? null : _currentWorkItem.WorkOrder.Asset;
            // A missing asset or chainage value shows as "N/A" on either side.
            validatedRangeInfoTextEdit.Text = string.Format("Validated Chainage Range From {0} to {1}",
                asset != null && asset.StartChainage != null ? asset.StartChainage.ToString() : "N/A",
                asset != null && asset.EndChainage != null ? asset.EndChainage.ToString() : "N/A");
        }

        /// <summary>
        /// The chainage fields show only for an asset category that has chainages.
        /// </summary>
        private void UpdateLayoutForAddingDefectItem()
        {
            var asset = _currentWorkItem.WorkOrder == null ? null : _currentWorkItem.WorkOrder.Asset;
            // Without an asset or the asset register service the chainage fields keep the
            // visibility the layout gave them.
            if (asset == null || _assetRegisterService == null) return;
            // Chainage fields count as supported only when the register knows the category and its
            // metadata has a "startChainage" field.
            bool hasChainage = _assetRegisterService.ContainsAsset(asset.AssetCategory)
                && _assetRegisterService.GetAssetCategoryByIdentifier(asset.AssetCategory).DataMetadata.ContainsField("startChainage");
            var visibility = hasChainage ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            foreach (Control control in new Control[] { validatedRangeInfoTextEdit, startChainageTextEdit, endChainageTextEdit, actualStartChainageTextEdit, actualEndChainageTextEdit })
            {
                // A control without a layout item is skipped.
                var item = workItemDetailLayoutControl.GetItemByControl(control);
                if (item != null) item.Visibility = visibility;
            }
        }

        /// <summary>
        /// The work activity editors' buttons: Clear empties the choice, the plus button edits the
        /// asset category's work activities and lists them again.
        /// </summary>
        private void workActivityLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var editor = (LookUpEdit)sender;
            if (e.Button.Kind == ButtonPredefines.Clear)
            {
                editor.EditValue = null;
                return;
            }
            // The plus button does nothing without the work manager or an asset. The lists are
            // loaded again after the work activity form returns, so new activities can be chosen
            // at once.
            if (e.Button.Kind == ButtonPredefines.Plus && _myWorkManager != null && _currentWorkItem.WorkOrder.Asset != null)
            {
                _myWorkManager.OpenWorkActivityForm(_currentWorkItem.WorkOrder.Asset.AssetCategory);
                LoadDefectItemWorkActivities();
            }
        }

        private void jobStartDateEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateJobDates();
        }

        private void JobEndDateEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateJobDates();
        }

        /// <summary>
        /// The dates are valid unless both are set and the end is before the start; for example,
        /// start 10:00 and end 09:00 on the same day is invalid. The result is kept in
        /// _isValidJobDate for SaveCurrentWorkItem, and the error is shown on the end date editor.
        /// </summary>
        private void ValidateJobDates()
        {
            var start = jobStartDateEdit.EditValue as DateTime?;
            var end = JobEndDateEdit.EditValue as DateTime?;
            _isValidJobDate = !start.HasValue || !end.HasValue || start.Value <= end.Value;
            JobEndDateEdit.ErrorText = _isValidJobDate ? null : "The end of the job can not be before its start.";
        }

        /// <summary>
        /// An entry that cannot be parsed shows this message on the editor instead of an exception.
        /// </summary>
        private void JobEndDateEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ExceptionMode = ExceptionMode.DisplayError;
            e.ErrorText = "Please enter a valid date and time.";
        }

        /// <summary>
        /// E-mails the work item (its work ticket's report as a PDF) to the contact it is assigned to.
        /// </summary>
        private void sendToContactButton_Click(object sender, EventArgs e)
        {
            // The item is saved first, and nothing is sent when the save fails or no report is
            // configured.
            if (!SaveCurrentWorkItem()) return;
            XtraReport report = GetSinglePrintWorkItemReport();
            if (report == null) return;
            string reportPath = GetReportPath(report.Name);
            if (System.IO.File.Exists(reportPath)) report.LoadLayout(reportPath);
            // For example, item 42 gives Work_Item_42_ followed by today's date in ddMMyy form.
            string fileName = "Work_Item_" + _currentWorkItem.ID + "_" + DateTime.Now.ToString("ddMMyy");
            string fileString = MyWorkUtility.GetExportToPdfFileString(report, fileName);
            // The contact is looked up by its ID as a string; without a contact or a matching
            // record, the address is empty and the name null.
            var recipient = _currentWorkItem.Contact == null ? null : MyData.Components.Contact.MyDataContactLocator.Instance.FindRecordById(_currentWorkItem.Contact.ToString());
            string body = _variableManagerService == null ? null : _variableManagerService.GetValue("SMP.WORKTITEM.EMAIL.BODY");
            // The body comes from SMP.WORKTITEM.EMAIL.BODY and falls back to a generic sentence
            // naming the work item term.
            if (string.IsNullOrEmpty(body)) body = string.Format("Please check the attached {0}.", Terminology.SMPTerminologyProvider.TerminologySource.WorkItem);
            MyWorkUtility.SendEmail(recipient == null ? string.Empty : recipient.EmailAddress, recipient == null ? null : recipient.Firstname, fileName, body, fileString);
        }

        /// <summary>
        /// Returns the layout item's customization text as the label, or the control's name when
        /// the control is not in the layout.
        /// </summary>
        string IDataControlContainer.GetControlLabel(Control control)
        {
            var item = workItemDetailLayoutControl.GetItemByControl(control);
            return item == null ? control.Name : item.CustomizationFormText;
        }
    }
}

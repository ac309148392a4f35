/*
 * Edits one Inspection object through a DevExpress layout form whose editors are bound field by
 * field to its properties. The host injects services through the write-only properties and calls
 * AssignInspection; the WinForms Load event then fills asset categories and wires validation, so
 * Load relies on the inspection already being assigned. Checklist Set and Reset create or delete
 * InspectionDefectItem rows, and changing the asset category reloads the checklists on offer.
 * Saves commit the inspection's UnitOfWork, may prompt for a new recurrence, and handle concurrent
 * edits by reloading or closing. Print, Send and Edit Report share one report factory and one
 * layout-file path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.Xpo;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.XtraScheduler;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Layout;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Components.ApplicationCustomization;
using MyData.Components.Contact;
using MyData.MyWork.DataIntegration.Focus;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules.SchedulerAndReminder;
using MyData.MyWork.Reports;
using MyData.MyWork.Toolkit;
using MyData.MyWork.Terminology;
using MyData.Util;
using Cysalix.Common.ApplicationCustomization;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Plugin;
using Cysalix.Controls.Utilities;
using MyData.MyWork.Reports.InspectionReport;

namespace MyData.MyWork.Controls
{
    [RegisterKey("SMP.INSPECTION.EMAIL.BODY", "Inspection Email Template", false, false)]
    public partial class InspectionDetailUserControl : XtraUserControl
    {
        #region Properties and variables
        /// <summary>
        /// The inspection being edited, set by AssignInspection; almost every handler dereferences
        /// it.
        /// </summary>
        private Inspection _currentInspection;
        private readonly AccessControlManager _accessControlManager;
        private readonly IApplicationResourceDescriptor _applicationResourceDescriptor;
        private readonly IMyDataPackageDescriptor _bralaTroPackageDescriptor;
        private bool _isLayoutCustomizationDisabled;
        /// <summary>
        /// Becomes true once SetReadOnly has run; it stops SetChecklistButtonsEnabled and OK-button
        /// saves from acting afterwards.
        /// </summary>
        private bool _isReadonly = false;
        private MyData.Components.Services.IAssetRegisterService _assetRegisterService;
        private Cysalix.Data.Database.IDatabaseService _databaseService;
        private IVariableManagerService _variableManagerService;
        /// <summary>
        /// Loads and saves the user's layout of inspectionLayoutControl; LoadLayout and the
        /// LayoutUpdate handler are its only callers.
        /// </summary>
        private readonly LayoutControlLayoutManager _layoutControlLayoutManager;
        /// <summary>
        /// Set by createRecurrenceButton_Click and never cleared, so after the first recurrence the
        /// end-of-chain prompt in IsLastRecurrenceItemInChain is no longer shown for this control.
        /// </summary>
        private bool isRecurrentCreated = false;

        /// <summary>
        /// Write-only; the value is kept for the Load event and also passed on to the embedded
        /// assets and work orders control.
        /// </summary>
        public IAssetRegisterService AssetRegisterService
        {
            set
            {
                _assetRegisterService = value;
                // Load returns early without categories or validation wiring if this setter has
                // not been called first.
                assetsWorkOrdersUserControl.AssetRegisterService = _assetRegisterService;
            }
        }

        public MyData.Components.Search.IAssetSearchService AssetSearchService
        {
            set { assetsWorkOrdersUserControl.AssetSearchService = value; }
        }

        public MyData.Components.GIS.IGisProductLocator GisProductLocator
        {
            set { assetsWorkOrdersUserControl.GisProductLocator = value; }
        }

        public MyData.Components.Services.IAssetNavigationService AssetNavigationService
        {
            set { assetsWorkOrdersUserControl.AssetNavigationService = value; }
        }

        /// <summary>
        /// Stored here and also forwarded to the embedded assets control.
        /// </summary>
        public Cysalix.Data.Database.IDatabaseService DatabaseService
        {
            set
            {
                _databaseService = value;
                assetsWorkOrdersUserControl.DatabaseService = value;
            }
        }

        /// <summary>
        /// Needed before Send or Create Case is used: Send reads the email body template through
        /// it, and Create Case passes it to the case form.
        /// </summary>
        public IVariableManagerService VariableManagerService
        {
            set
            {
                _variableManagerService = value;
            }
        }
        #endregion

        #region Events
        public InspectionDetailUserControl()
        {
            InitializeComponent();
            // Captions are rebuilt from the terminology source, so the text typed in the designer
            // is replaced at run time.
            colRelatedWorkOrderID.Caption = String.Format("Assigned {0}", SMPTerminologyProvider.TerminologySource.WorkTicket);
            inspectionTypeMdComboBox.Properties.ShortDescription = String.Format("{0} Type", SMPTerminologyProvider.TerminologySource.Inspection);
            layoutControlItem9.CustomizationFormText = String.Format("{0} Type", SMPTerminologyProvider.TerminologySource.Inspection);
            layoutControlItem9.Text = String.Format("{0} Type:", SMPTerminologyProvider.TerminologySource.Inspection);
            item3.CustomizationFormText = String.Format("{0} Date", SMPTerminologyProvider.TerminologySource.Inspection);
            item3.Text = String.Format("{0} Date", SMPTerminologyProvider.TerminologySource.Inspection);
            layoutControlItem17.CustomizationFormText = String.Format("{0} Start Date", SMPTerminologyProvider.TerminologySource.Inspection);
            layoutControlItem17.Text = String.Format("{0} Start Date:", SMPTerminologyProvider.TerminologySource.Inspection);
            layoutControlItem23.CustomizationFormText = String.Format("{0} Close Date", SMPTerminologyProvider.TerminologySource.Inspection);
            layoutControlItem23.Text = String.Format("{0} Close Date:", SMPTerminologyProvider.TerminologySource.Inspection);
            layoutControlItem22.CustomizationFormText = String.Format("{0} Comments", SMPTerminologyProvider.TerminologySource.Inspection);
            layoutControlItem22.Text = String.Format("{0} Comments:", SMPTerminologyProvider.TerminologySource.Inspection);
            layoutControlItem16.CustomizationFormText = String.Format("{0} Name", SMPTerminologyProvider.TerminologySource.Inspection);
            layoutControlItem16.Text = String.Format("{0} Name:", SMPTerminologyProvider.TerminologySource.Inspection);
            layoutControlGroup4.CustomizationFormText = String.Format("{0} Details", SMPTerminologyProvider.TerminologySource.Inspection);

            // Read-only styling is applied inside BeginUpdate/EndUpdate so the layout recalculates
            // once, not once per editor.
            inspectionLayoutControl.BeginUpdate();
            this.SetReadOnlyControlStyle();
            inspectionLayoutControl.EndUpdate();

            // Components are looked up by string key and cast with as, so a missing or mismatched
            // component gives null; only the package descriptor is null-checked before use here.
            _accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;
            _applicationResourceDescriptor = AppToolKit.GetInstance().GetComponent("Cysalix.Common.ApplicationCustomization.IApplicationResourceDescriptor") as IApplicationResourceDescriptor;
            _bralaTroPackageDescriptor = AppToolKit.GetInstance().GetComponent("MyData.ApplicationCustomization.IMyDataPackageDescriptor") as IMyDataPackageDescriptor;
            // Create Case is shown only when the package descriptor exists and reports Focus
            // integration on; otherwise it stays hidden.
            if (_bralaTroPackageDescriptor != null && _bralaTroPackageDescriptor.IsFocusIntegrationOn)
            {
                lciCreateCaseButton.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                lciCreateCaseButton.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            //initialize MDComboboxes
            this.inspectionTypeMdComboBox.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier("inspectionTypeMDCB", true);
            // Each MD combo draws its values from a named collection; the three equipment combos
            // share one collection, so they offer the same list.
            this.weatherConditionMdComboBox.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier("inspectionWeatherConditionMDCB", true);
            this.equipmentUsedMdComboBox1.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier("inspectionEquipmentMDCB", true);
            this.equipmentUsedMdComboBox2.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier("inspectionEquipmentMDCB", true);
            this.equipmentUsedMdComboBox3.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier("inspectionEquipmentMDCB", true);

             _layoutControlLayoutManager = new LayoutControlLayoutManager();
        }

        /// <summary>
        /// Runs on the WinForms Load event, after AssignInspection, because it reads
        /// _currentInspection.
        /// </summary>
        private void InspectionDetailUserControl_Load(object sender, EventArgs e)
        {
            // Without the asset register service the category list and validation wiring are
            // skipped entirely.
            if (_assetRegisterService == null)
            {
                return;
            }

            assetCategoryComboBoxEdit.Properties.BeginUpdate();
            // Categories are added once inside BeginUpdate/EndUpdate so the combo repaints once.
            assetCategoryComboBoxEdit.Properties.Items.AddRange(_assetRegisterService.GetAllAssetCategories().ToArray());
            assetCategoryComboBoxEdit.Properties.EndUpdate();

            // The error provider watches the inspection, and ManagerAllErrors makes errorManager1
            // track its errors; SaveCurrentInspection checks HasErrors before committing.
            errorProvider1.DataSource = _currentInspection;
            errorManager1.ManagerAllErrors();

            //disable recurrent button if inspection is first create
            if (_currentInspection.IsNewObject)
            {
                // A new inspection has no saved ID yet, so Create Recurrence stays disabled until
                // the first successful Apply.
                lciRecurrentInspectionItem.Control.Enabled = false;
            }
        }

        /// <summary>
        /// Subscribed in AssignInspection; fires whenever assets are added to or removed from the
        /// inspection.
        /// </summary>
        private void Assets_CollectionChanged(object sender, XPCollectionChangedEventArgs e)
        {
            // The first asset added to an inspection with no category supplies the category, taken
            // from the first entry's asset, which then limits the checklists offered.
            if (_currentInspection.AssetCategory == null && _currentInspection.Assets.Count > 0)
            {
                _currentInspection.AssetCategory = _currentInspection.Assets[0].Assets.AssetCategory;
            }
            this.LoadChecklists();
        }

        /// <summary>
        /// Apply saves and, on success, enables the recurrence button that Load disabled for new
        /// inspections.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if (SaveCurrentInspection())
            {
                lciRecurrentInspectionItem.Control.Enabled = true;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // In read-only mode no save is attempted, isSave stays false, and the form is not
            // closed from here.
            var isSave = false;
            if (!_isReadonly)
            {
                isSave = SaveCurrentInspection();
            }
            if (isSave)
            {
                // DialogResult is set only when hosted in a form, so the caller can tell the
                // inspection was saved.
                if (ParentForm != null)
                {
                    ParentForm.DialogResult = DialogResult.OK;
                }
                this.CloseForm();
            }

        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Reload re-reads the inspection from the database, dropping unsaved edits from the
            // shared object before the form closes.
            _currentInspection.Reload();
            this.CloseForm();
        }

        private void setChecklistButton_Click(object sender, EventArgs e)
        {
            if (checklistNameComboBoxEdit.SelectedItem == null)
            {
                return;
            }

            // Existing defect rows are deleted first so rows from a previously applied checklist
            // do not mix with the new ones.
            if (_currentInspection.DefectItems.Count > 0)
            {
                this.RemoveInspectionDefectItems();
            }

            // A selected item that is not a Checklist gives null; the inspection's checklist is
            // then cleared and the buttons return to the unselected state.
            var checklist = checklistNameComboBoxEdit.SelectedItem as Checklist;
            _currentInspection.Checklist = checklist;

            if (checklist == null)
            {
                this.SetChecklistButtonsEnabled(false);
                return;
            }

            // One InspectionDefectItem is created per defect item across all groups, in the
            // checklist's UnitOfWork; a checklist with groups of 3 and 2 items yields 5 grid rows.
            foreach (var group in checklist.DefectGroups)
            {
                foreach (var defectItem in group.DefectItems)
                {
                    var newInspectionDefectItem = new
                        InspectionDefectItem(checklist.UnitOfWork, defectItem);
                    _currentInspection.DefectItems.Add(newInspectionDefectItem);
                }
            }
            // true locks the checklist combo, disables Set and enables Reset.
            this.SetChecklistButtonsEnabled(true);
        }

        private void resetChecklistButton_Click(object sender, EventArgs e)
        {
            // Nothing to undo when no checklist is applied.
            if (_currentInspection.Checklist == null)
            {
                return;
            }
            // Clears the link, deselects the combo, reopens selection and deletes every defect row
            // the checklist created.
            _currentInspection.Checklist = null;
            this.checklistNameComboBoxEdit.SelectedIndex = -1;
            this.SetChecklistButtonsEnabled(false);
            this.RemoveInspectionDefectItems();
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            // A dirty inspection is offered a save first; OK saves and then prints, Cancel
            // abandons the print.
            if (_currentInspection.IsDirty)
            {
                var choice = XtraMessageBox.Show(this, "The inspection is not saved. Do you want to save it or cancel the print? \r\n Please click OK to save.",
                   "Inspection not saved", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (choice == DialogResult.Cancel)
                {
                    return;
                }
                SaveCurrentInspection();
            }

            // The factory returns null for unsupported report customization types, in which case
            // nothing is shown.
            XtraReport report = GetInspectionSingleReport();
            if (report != null)
            {
                // A saved custom layout for the report, per asset category where one is set,
                // replaces the built-in layout only if the file exists.
                var layoutPath = GetReportPath(report.Name);
                if (System.IO.File.Exists(layoutPath))
                {
                    report.LoadLayout(layoutPath);
                }
                report.ShowPreview();

            }
        }

        /// <summary>
        /// Reloads the work order and defect item collections from the database so they match what
        /// another form may have changed.
        /// </summary>
        private void detailForm_Disposed(object sender, EventArgs e)
        {
            _currentInspection.WorkOrders.Reload();
            _currentInspection.DefectItems.Reload();
        }

        /// <summary>
        /// EditValueChanging can cancel the edit; setting e.Cancel keeps the old category in the
        /// editor.
        /// </summary>
        private void assetCategoryComboBoxEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            //check inspection has checklist or assets associated

            if (e.OldValue != null)
            {
                // if has checklist or assets assigned, need to be removed first
                if (_currentInspection.Checklist != null)
                {
                    // A first assignment, where the old value is null, is always allowed; later
                    // changes are blocked while a checklist is applied.
                    XtraMessageBox.Show(this, "The checklist has been set, please reset the checklist and redo it again.",
                        "Can not change the asset category value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }

                if (_currentInspection.Assets.Count > 0)
                {
                    // Assets also block the change, because Assets_CollectionChanged fills the
                    // category from the first asset.
                    XtraMessageBox.Show(this, "This inspection has Assets assigned, please remove all attached assets and redo it again.",
                        "Can not change the asset category value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }

            }
        }

        private void assetCategoryComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Validation and WriteValue push the new editor value into the bound MetaData property
            // right away, before checklists are reloaded; DataBindings[0] is the single binding
            // AssignInspection adds to this editor.
            assetCategoryComboBoxEdit.DoValidate();
            this.assetCategoryComboBoxEdit.DataBindings[0].WriteValue();

            // Checklists are reloaded only when the new value is category metadata; clearing the
            // combo leaves the list as it is.
            var metaData = assetCategoryComboBoxEdit.EditValue as IAssetCategoryMetadata;
            if (metaData != null)
            {
                this.LoadChecklists();
            }
        }

        /// <summary>
        /// Method to create recurrent inspection
        /// </summary>
        private void createRecurrenceButton_Click(object sender, EventArgs e)
        {
            // Set before saving so the save below does not raise the end-of-chain recurrence
            // prompt.
            isRecurrentCreated = true;
            //check current inspection is create if not will ask to save it first
            if (_currentInspection.UnitOfWork.IsNewObject(_currentInspection))
            {
                var choice = XtraMessageBox.Show(this,
                                          "The base inspection need to be saved before assigning recurrent info. Do you want to save?",
                                          "Inspection need to be saved", MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Question);
                if (choice == DialogResult.No)
                {
                    return;
                }

                //remove isLastOfRecurrentGroup for save, append purpose
                if (_currentInspection.IsLastOfRecurrentGroup)
                {
                    // The flag is cleared before the save so this inspection is no longer marked
                    // as the last of its recurrence group.
                    _currentInspection.IsLastOfRecurrentGroup = false;
                }
                //save
                if (!this.SaveCurrentInspection())
                {
                    // A failed or refused save abandons recurrence creation.
                    return;
                }
            }

            // A standalone scheduler storage carries one appointment whose InspectionID custom
            // field links it back to this inspection.
            SchedulerStorage schedulerStorage = new SchedulerStorage();
            schedulerStorage.Appointments.CustomFieldMappings.Add(new AppointmentCustomFieldMapping("InspectionID", "InspectionID"));
            Appointment apt = schedulerStorage.CreateAppointment(AppointmentType.Normal);

            // The appointment starts at the scheduled start date, or now when none is set.
            apt.Start = _currentInspection.ScheduledStartDate.HasValue ? _currentInspection.ScheduledStartDate.Value : DateTime.Now;

            if (_currentInspection.ScheduledDueDate != null)
            {
                // The due date becomes the end only if it is not before the start; a due date one
                // day before the start leaves the end the scheduler assigned.
                if (_currentInspection.ScheduledDueDate.Value >= apt.Start)
                {
                    apt.End = _currentInspection.ScheduledDueDate.Value;
                }
            }

            apt.CustomFields["InspectionID"] = _currentInspection.ID;

            // The event form is built around a temporary scheduler control;
            // OpenCustomRecurrentForm shows the recurrence editor, and the using block disposes
            // the form afterwards.
            using (var ef = new InspectionCustomEventForm(new SchedulerControl(schedulerStorage), apt, true))
            {
                ef.OpenCustomRecurrentForm(_currentInspection);
                ef.Close();
            }
        }

        /// <summary>
        /// Method to send email
        /// </summary>
        private void sendInspectionButton_Click(object sender, EventArgs e)
        {
            // The same report and optional custom layout as Print are prepared, then exported to
            // PDF for the attachment.
            XtraReport inspectionToSend = GetInspectionSingleReport();
            if (inspectionToSend != null)
            {
                var layoutPath = GetReportPath(inspectionToSend.Name);
                if (System.IO.File.Exists(layoutPath))
                {
                    inspectionToSend.LoadLayout(layoutPath);
                }
            }

            // The attachment name is Inspection_, the inspection ID, an underscore, then the
            // current day, month and two-digit year; ID 42 gives Inspection_42_ followed by those
            // six digits.
            var fileName = String.Concat("Inspection_", _currentInspection.ID, "_", DateTime.Now.ToString("ddMMyy"));
            var attachmentFileFullName = MyWorkUtility.GetExportToPdfFileString(inspectionToSend, fileName);
            var emailAddress = string.Empty;
            IContactRecord contactRecord = null;
            // The recipient is the inspector's contact record; with no inspector or no matching
            // record the address stays empty and the first name is passed as null.
            if (_currentInspection.Inspector != null)
            {
                contactRecord = MyDataContactLocator.Instance.FindRecordById(_currentInspection.Inspector.ToString());
            }

            if (contactRecord != null)
            {
                emailAddress = contactRecord.EmailAddress;
            }

            // The body comes from the variable registered by the class attribute; an empty or
            // missing value falls back to a fixed sentence.
            var emailBody = _variableManagerService.GetValue("SMP.INSPECTION.EMAIL.BODY");
            if (String.IsNullOrEmpty(emailBody))
            {
                emailBody = "    Please check the attached Inspection. ";
            }

            MyWorkUtility.SendEmail(emailAddress, contactRecord == null ? null : contactRecord.Firstname, fileName, emailBody, attachmentFileFullName);

        }
        /// <summary>
        /// Method to change inspection layout design.
        /// </summary>
        private void editReportButton_Click(object sender, EventArgs e)
        {
            // Nothing to edit when the customization type has no report.
            XtraReport inspectionEditReport = GetInspectionSingleReport();
            if (inspectionEditReport == null)
            {
                return;
            }

            var layoutPath = GetReportPath(inspectionEditReport.Name);
            if (System.IO.File.Exists(layoutPath))
            {
                inspectionEditReport.LoadLayout(layoutPath);
            }
            XRDesignFormEx _designerForm = new XRDesignFormEx();
            XRDesignPanel _currentDesignPanel = _designerForm.DesignPanel;

            // The save command is redirected to a handler given layoutPath, so saving the design
            // writes the same file Print and Send load.
            _currentDesignPanel.AddCommandHandler(new SaveCommandHandler(_currentDesignPanel,layoutPath));

            // New, wizard, open and save-as are hidden so the designer can only edit and save this
            // one report.
            _currentDesignPanel.SetCommandVisibility(ReportCommand.NewReport, CommandVisibility.None);
            _currentDesignPanel.SetCommandVisibility(ReportCommand.NewReportWizard, CommandVisibility.None);
            _currentDesignPanel.SetCommandVisibility(ReportCommand.OpenFile, CommandVisibility.None);
            _currentDesignPanel.SetCommandVisibility(ReportCommand.SaveFileAs, CommandVisibility.None);

            _currentDesignPanel.OpenReport(inspectionEditReport);
            // ShowDialog blocks until the designer closes; the report is then closed in the panel.
            _designerForm.ShowDialog();

            _currentDesignPanel.CloseReport();
        }


        private void createCaseButton_Click(object sender, EventArgs e)
        {
            // The inspection is saved before the asset check; the save result is not used here.
            this.SaveCurrentInspection();
            if (_currentInspection.Assets.Count == 0)
            {
                XtraMessageBox.Show("Please assign assets before creating a case.", "Warning", MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                return;
            }
            // The case form receives the inspection and variable service and is shown modally,
            // centered on this control's form.
            using (var form = new CreateCaseXtraForm(_currentInspection, _variableManagerService))
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog(this);
                //reset readonly status
                _currentInspection.Reload();
                // After the dialog the inspection is reloaded; if ExternalID or ExternalType are
                // now set and integration is on, the control turns read-only.
                this.SetIntegrationReadonly();
            }
        }

        private void inspectionLayoutControl_LayoutUpdate(object sender, EventArgs e)
        {
            // Unsubscribing while saving keeps layout changes made during SaveLayout from
            // re-entering this handler; it is resubscribed afterwards.
            inspectionLayoutControl.LayoutUpdate -= inspectionLayoutControl_LayoutUpdate;
            _layoutControlLayoutManager.SaveLayout(inspectionLayoutControl, null, this, this.ParentForm);
            inspectionLayoutControl.LayoutUpdate += inspectionLayoutControl_LayoutUpdate;
        }
        #endregion

        #region Functions
        public void SetReadOnly()
        {
            // Runs once; later calls return immediately.
            if (_isReadonly) return;
            // Every editor is made read-only, then Print, OK and the defect grid are turned back
            // on for viewing.
            this.SetToReadOnly();
            this.printButton.Enabled = true;
            this.okButton.Enabled = true;
            checklistGridControl.Enabled = true;
            // The embedded assets control gets the generic read-only treatment plus its own
            // SetToReadOnly, then layout customization is locked.
            UIHelper.SetToReadOnly(this.assetsWorkOrdersUserControl, false);
            assetsWorkOrdersUserControl.SetToReadOnly();
            this.SetLayoutControlCustomizationDisabled();
            _isReadonly = true;
        }

        public void SetLayoutControlCustomizationDisabled()
        {
            // Runs once; the flag also decides in LoadLayout whether layout changes are saved.
            if (_isLayoutCustomizationDisabled) return;
            UIHelper.SetLayoutControlCustomizationDisabled(this);
            _isLayoutCustomizationDisabled = true;
        }

        /// <summary>
        /// Method to link value with property
        /// </summary>
        internal void AssignInspection(Inspection inspection)
        {
            //assign to loginuser by default when create new inspection
            if (inspection.Session.IsNewObject(inspection) && _accessControlManager.CurrentUser != null && !string.IsNullOrEmpty(_accessControlManager.CurrentUser.ContactID))
                inspection.CreatedBy = Convert.ToInt32(_accessControlManager.CurrentUser.ContactID);

            // Must be called once, before Load, since adding a second binding to the same editor
            // property throws in WinForms.
            _currentInspection = inspection;
            // Checklists load before the asset handler is attached, so the list reflects the
            // inspection's stored category and checklist.
            this.LoadChecklists();
            _currentInspection.Assets.CollectionChanged += Assets_CollectionChanged;

            // ID, status, external, invoice and purchase-order bindings use the default update
            // mode, while the others write back on every property change.
            inIDTextEdit.DataBindings.Add("Text", _currentInspection, "InspectionID");
            statusImageComboBoxEdit.DataBindings.Add("EditValue", _currentInspection, "Status");
            createdByButtonEdit.DataBindings.Add("EditValue", _currentInspection, "CreatedBy", true, DataSourceUpdateMode.OnPropertyChanged);
            // The date and time editors are both bound to TimeOfCreate, so each edits part of the
            // same value.
            inTimeOfReceivedDateEdit.DataBindings.Add("EditValue", _currentInspection, "TimeOfCreate", true, DataSourceUpdateMode.OnPropertyChanged);
            inTimeOfReceivedTimeEdit.DataBindings.Add("EditValue", _currentInspection, "TimeOfCreate", true, DataSourceUpdateMode.OnPropertyChanged);
            inspectionNameTextEdit.DataBindings.Add("EditValue", _currentInspection, "InspectionName", true, DataSourceUpdateMode.OnPropertyChanged);
            inspectionTypeMdComboBox.DataBindings.Add("EditValue", _currentInspection, "InspectionType", true, DataSourceUpdateMode.OnPropertyChanged);
            inspectorButtonEdit.DataBindings.Add("EditValue", _currentInspection, "Inspector", true, DataSourceUpdateMode.OnPropertyChanged);
            scheduledDateDateEdit.DataBindings.Add("EditValue", _currentInspection, "ScheduledStartDate", true, DataSourceUpdateMode.OnPropertyChanged);
            scheduledDueDateDateEdit.DataBindings.Add("EditValue", _currentInspection, "ScheduledDueDate", true, DataSourceUpdateMode.OnPropertyChanged);
            inspectionDateDateEdit.DataBindings.Add("EditValue", _currentInspection, "InspectionStartDate", true, DataSourceUpdateMode.OnPropertyChanged);
            specificInstructionsMemoEdit.DataBindings.Add("EditValue", _currentInspection, "SpecificInstructions", true, DataSourceUpdateMode.OnPropertyChanged);
            weatherConditionMdComboBox.DataBindings.Add("EditValue", _currentInspection, "WeatherConditions", true, DataSourceUpdateMode.OnPropertyChanged);
            equipmentUsedMdComboBox1.DataBindings.Add("EditValue", _currentInspection, "EquipmentUsed1", true, DataSourceUpdateMode.OnPropertyChanged);
            equipmentUsedMdComboBox2.DataBindings.Add("EditValue", _currentInspection, "EquipmentUsed2", true, DataSourceUpdateMode.OnPropertyChanged);
            equipmentUsedMdComboBox3.DataBindings.Add("EditValue", _currentInspection, "EquipmentUsed3", true, DataSourceUpdateMode.OnPropertyChanged);
            inspectionCommentsMemoEdit.DataBindings.Add("EditValue", _currentInspection, "InspectorComments", true, DataSourceUpdateMode.OnPropertyChanged);
            inspectionCloseDateDateEdit.DataBindings.Add("EditValue", _currentInspection, "CloseTime", true, DataSourceUpdateMode.OnPropertyChanged);
            assetCategoryComboBoxEdit.DataBindings.Add("EditValue", _currentInspection, "MetaData", true, DataSourceUpdateMode.OnPropertyChanged);
            externalTypeTextEdit.DataBindings.Add("EditValue", _currentInspection, "ExternalType");
            externalIDTextEdit.DataBindings.Add("EditValue", _currentInspection, "ExternalID");
            invoiceNumberTextEdit.DataBindings.Add("EditValue", _currentInspection, "InvoiceNumber");
            PurchaseOrderIdtextEdit.DataBindings.Add("EditValue", _currentInspection, "PurchaseOrderId");

            inspectionNameTextEdit.SetMaxLength(100);

            // The grid shows the inspection's live DefectItems collection, so Set, Reset and
            // deletions appear at once.
            checklistGridControl.DataSource = _currentInspection.DefectItems;

            // The embedded control shares the same inspection object for assets and work orders.
            assetsWorkOrdersUserControl.AssignAssetsWorkOrders(_currentInspection, true);
            // The saved layout is applied before integration read-only, which may also lock
            // customization.
            LoadLayout();
            this.SetIntegrationReadonly();
        }

        private void SetIntegrationReadonly()
        {
            // External fields are hidden only when both are empty; with either set they stay
            // visible.
            if (string.IsNullOrEmpty(_currentInspection.ExternalID) && string.IsNullOrEmpty(_currentInspection.ExternalType))
            {
                lciExternalID.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciExternalType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            // With Focus integration on, an inspection carrying any external value becomes
            // read-only.
            if (_bralaTroPackageDescriptor != null && _bralaTroPackageDescriptor.IsFocusIntegrationOn)
            {
                if (!string.IsNullOrEmpty(_currentInspection.ExternalID) || !string.IsNullOrEmpty(_currentInspection.ExternalType))
                {
                    this.SetReadOnly();
                }
            }
        }
        private XtraReport GetInspectionSingleReport()
        {
            // Only two customization types map to a report; any other yields null, which Print and
            // Edit Report check for.
            if (_applicationResourceDescriptor.ReportCustomizationType == ReportCustomizationType.JVCounsel)
            {
                return new InspectionSinglePageReportLandscape("Inspection", _currentInspection);

            }
            else if (_applicationResourceDescriptor.ReportCustomizationType == ReportCustomizationType.None)
            {
                return new InspectionSinglePageReportLink("Inspection", _currentInspection);

            }
            else
            {
                return null;

            }
        }

        private string GetReportPath(string reportName)
        {


            // Builds shared dir, separator, Layout, separator, Report, separator; for shared dir
            // D, category Pipes and report Inspection the code appends D\Layout\Report\ then
            // \Pipes then \Inspection.repx.
            var pathStringBuild = new StringBuilder(String.Format("{0}{1}{2}{1}{3}{1}", MDUtilities.MDPSharedDirPath,System.IO.Path.DirectorySeparatorChar,"Layout",
                      "Report"));
            if (_currentInspection.AssetCategory != null)
            {
                // The category is appended through its string form, so each category gets its own
                // layout folder.
                pathStringBuild.Append(System.IO.Path.DirectorySeparatorChar).Append(_currentInspection.AssetCategory);
            }
            pathStringBuild.Append(System.IO.Path.DirectorySeparatorChar).Append(reportName + ".repx");
            return pathStringBuild.ToString();
        }

        /// <summary>
        /// selected true means a checklist is applied: combo locked, Set off, Reset on; false
        /// reverses all three.
        /// </summary>
        private void SetChecklistButtonsEnabled(bool selected)
        {
            // Skipped in read-only mode so the disabled state from SetReadOnly is not undone.
            if (!_isReadonly)
            {
                checklistNameComboBoxEdit.Properties.BeginUpdate();

                checklistNameComboBoxEdit.Properties.ReadOnly = selected;
                setChecklistButton.Enabled = !selected;
                resetChecklistButton.Enabled = selected;

                checklistNameComboBoxEdit.Properties.EndUpdate();
            }

        }

        private void RemoveInspectionDefectItems()
        {
            // Deletes from the last index down to index 0, so removals during deletion do not
            // shift items still to be visited; with 3 rows it deletes 2, 1, 0.
            for (int i = _currentInspection.DefectItems.Count; i > 0; i--)
            {
                _currentInspection.DefectItems[i - 1].Delete();
            }
        }

        private void CloseForm()
        {
            // Does nothing when the control is not hosted in a form.
            if (ParentForm != null)
            {
                ParentForm.Close();
            }
        }

        /// <summary>
        /// Save current opened inspection
        /// </summary>
        private bool SaveCurrentInspection()
        {
            try
            {
                // Validation errors block the commit and are listed in a window over the parent
                // form.
                if(errorManager1.HasErrors)
                {
                    errorManager1.ShowErrorsWindow(ParentForm);
                    return false;
                }
                // Commits the whole UnitOfWork, including defect items and related objects created
                // in it, then checks the end-of-chain recurrence prompt.
                _currentInspection.UnitOfWork.CommitChanges();
                IsLastRecurrenceItemInChain();
            }
            catch (LockingException)
            {
                // A fresh UnitOfWork reads the stored row by Oid, independent of the stale
                // session, to tell deletion apart from modification.
                UnitOfWork unitOfWork = new UnitOfWork();

                Inspection inspection = unitOfWork.GetObjectByKey<Inspection>(_currentInspection.Oid);
                if (inspection == null)
                {
                    // Deleted by others: OK closes the form and the method still returns true;
                    // Cancel returns false and leaves the edits.
                    var result = XtraMessageBox.Show(this,
                        "This inspection can not be saved. It has been deleted by other users. \n\r Please click OK to close the form or click cancel to go back to the form.", "Can not be saved", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    switch (result)
                    {
                        case DialogResult.OK:
                            this.CloseForm();
                            break;
                        case DialogResult.Cancel:
                            return false;
                        default:
                            break;
                    }
                }
                else
                {
                    // Modified by others: OK reloads, discarding local edits, and returns true;
                    // Cancel returns false.
                    var result = XtraMessageBox.Show(this,
                    "This inspection can not be saved. It has been modified by other users. \n\r Please click OK to reload or click cancel to go back to the form.", "Can not be saved", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    switch (result)
                    {
                        case DialogResult.OK:
                            _currentInspection.Reload();
                            break;
                        case DialogResult.Cancel:
                            return false;
                    }
                }
            }
            // Reached after a successful commit and after the OK and default branches of a locking
            // conflict.
            return true;
        }

        /// <summary>
        /// Load the checklist associated with the asset category
        /// </summary>
        private void LoadChecklists()
        {
            // Items are rebuilt inside BeginUpdate/EndUpdate so the combo repaints once.
            checklistNameComboBoxEdit.Properties.BeginUpdate();

            checklistNameComboBoxEdit.Properties.Items.Clear();
            if (_currentInspection.AssetCategory != null)
            {

                var assetType = _currentInspection.AssetCategory;

                // Checklists are queried in the inspection's own Session, filtered by its category
                // and sorted by Name, so selected items are objects of the same session.
                CriteriaOperator condition = CriteriaOperator.Parse("AssetCategory = ?", assetType);
                SortProperty sort = new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending);
                var checkLists = new XPCollection<Checklist>(_currentInspection.Session, condition, sort);
                checklistNameComboBoxEdit.Properties.Items.AddRange(checkLists);
                checklistNameComboBoxEdit.SelectedIndex = -1;

                // An applied checklist is reselected and locked; otherwise the first checklist
                // flagged IsDefault is preselected but not applied until Set.
                if (_currentInspection.Checklist != null)
                {
                    checklistNameComboBoxEdit.SelectedItem = _currentInspection.Checklist;
                    SetChecklistButtonsEnabled(true);
                }
                else
                {
                    foreach (var checkList in checkLists)
                    {
                        if (checkList.IsDefault)
                        {
                            checklistNameComboBoxEdit.SelectedItem = checkList;
                            break;
                        }
                    }
                    SetChecklistButtonsEnabled(false);
                }
            }
            else if (_currentInspection.Checklist == null)
            {
               // With no category and no checklist the combo is emptied; with a checklist but no
               // category the items are cleared and the selection is left alone.
               checklistNameComboBoxEdit.EditValue = null;
                SetChecklistButtonsEnabled(false);
            }

            checklistNameComboBoxEdit.Properties.EndUpdate();

        }

        private void IsLastRecurrenceItemInChain()
        {
            // Prompts only for an inspection in a recurrence group, with group ID above 0, that is
            // marked last in it, and only while no recurrence has been created here.
            if (_currentInspection.RecurrentParentInspectionGroupID > 0 && _currentInspection.IsLastOfRecurrentGroup && !isRecurrentCreated)
            {
                var result = XtraMessageBox.Show(this, string.Format("This is the last inspection item in recurrent schedule chain. Do you want to create new recurrent schedule for this inspection item.{0}{0}Please click [Yes] to create new recurrent schedule; click [No] otherwise.", Environment.NewLine), "Create recurrent schedule?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    // Yes opens recurrence creation right away; the inspection is already saved,
                    // so that handler skips its own save step.
                    createRecurrenceButton_Click(this, new EventArgs());
                }

            }
        }
        private void LoadLayout()
        {
            // Unsubscribed first so applying the saved layout does not trigger a save of it.
            inspectionLayoutControl.LayoutUpdate -= inspectionLayoutControl_LayoutUpdate;
            _layoutControlLayoutManager.LoadLayout(inspectionLayoutControl, null, this, this.ParentForm);
            // Layout changes are saved again when customization is still enabled, or when the
            // control is read-only.
            if (!_isLayoutCustomizationDisabled || _isReadonly)
            {
                this.inspectionLayoutControl.LayoutUpdate += inspectionLayoutControl_LayoutUpdate;
            }
        }
        #endregion
    }
}

/*
 * Builds the work item detail form: creates its editors and layout items, adds the editors to one
 * layout control, then hands off to three further setup methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// Work item detail user control
    /// </summary>
    public partial class WorkItemDetailUserControl : XtraUserControl, IDataControlContainer
    {
        /// <summary>
        /// Layout and BeginInit batches are opened here but not closed in this method; it stops
        /// partway through configuring serviceInterruptionStartDateEdit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.workItemDetailLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.statusMdComboBox = new MyData.Components.MDComboBoxNS.MDComboBox();
            this.failureCodeMdComboBox = new MyData.Components.MDComboBoxNS.MDComboBox();
            this.JobEndDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.jobStartDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.invoiceDateDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.invoiceNumberTextBox = new DevExpress.XtraEditors.TextEdit();
            this.qualityCheckMdComboBox = new MyData.Components.MDComboBoxNS.MDComboBox();
            this.editReportButton = new DevExpress.XtraEditors.SimpleButton();
            this.quoteNumberTextBox = new DevExpress.XtraEditors.TextEdit();
            this.meterReadingSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.externalIDTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.externalTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.scheduledEndDateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.durationSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.externalHyperLinkEdit = new Cysalix.Controls.ExternalHyperLinkEdit.ExternalHyperLinkEdit(this.components);
            this.noOfAffectedServicesSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.serviceInterruptionStartDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.gisCoordinateYTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.gisCoordinateXTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.serviceInterruptionEndDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.sendToContactButton = new DevExpress.XtraEditors.SimpleButton();
            this.inspectionHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.customerRequestHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.idTextBox = new MyData.Controls.AutoIdTextBox.AutoIdTextBox();
            this.puchaseRequiredheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.pensonHoursSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.dueDateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.attachPhotosButton = new DevExpress.XtraEditors.SimpleButton();
            this.attachedPhotoLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.purchaseOrderIDTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.defectTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.defectGroupTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.hierarchyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.assignToButtonEdit = new MyData.Components.Contact.ContactButtonEdit();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.fieldCommentsMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.actualWAUnitTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.applyButton = new DevExpress.XtraEditors.SimpleButton();
            this.completeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.printButton = new DevExpress.XtraEditors.SimpleButton();
            this.autoFillInstructionsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.autoFillButton = new DevExpress.XtraEditors.SimpleButton();
            this.actualBOQButton = new DevExpress.XtraEditors.SimpleButton();
            this.actualEndChainageTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.actualLocationTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.calculateActualCostButton = new DevExpress.XtraEditors.SimpleButton();
            this.actualWorkActivityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.actualQuantitySpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.actualStartChainageTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.actualCostCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.plannedWAUnitTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.estimatedBOQButton = new DevExpress.XtraEditors.SimpleButton();
            this.validatedRangeInfoTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.workInstructionsMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.estimatedCostCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.calculateEstimatedCostButton = new DevExpress.XtraEditors.SimpleButton();
            this.plannedWorkActivityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.plannedQuantitySpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.defectPriorityMdComboBox = new MyData.Components.MDComboBoxNS.MDComboBox();
            this.additionalServiceNoTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.inspectionDateDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.causeMdComboBox = new MyData.Components.MDComboBoxNS.MDComboBox();
            this.startChainageTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.checkListNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.scheduleStartDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.endChainageTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.responseTimeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.locationTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.plannedWARateTextEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.actualWARateTextEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem51 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem52 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem54 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem55 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem58 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem59 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem60 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem61 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem66 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem62 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem63 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem65 = new DevExpress.XtraLayout.LayoutControlItem();
            this.validationRangeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.startChLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.endChLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.plannedWACostLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem56 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.actualWALayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem15 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem14 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem17 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.causeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem53 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem18 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem19 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.customerRequestLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.inspectionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem57 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem16 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.errorManager1 = new Cysalix.Controls.Validation.ErrorManager.ErrorManager(this.components);
            this.errorProvider1 = new Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider(this.components);
            this.attachedDocLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.attachDocumentsButton = new DevExpress.XtraEditors.SimpleButton();
            this.attachedDocLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem67 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.workItemDetailLayoutControl)).BeginInit();
            this.workItemDetailLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusMdComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.failureCodeMdComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.JobEndDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.JobEndDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobStartDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobStartDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceDateDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceNumberTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qualityCheckMdComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quoteNumberTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meterReadingSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.externalIDTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.externalTypeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduledEndDateTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.externalHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noOfAffectedServicesSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceInterruptionStartDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceInterruptionStartDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gisCoordinateYTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gisCoordinateXTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceInterruptionEndDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceInterruptionEndDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerRequestHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.puchaseRequiredheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pensonHoursSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dueDateTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchaseOrderIDTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defectTypeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defectGroupTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hierarchyTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assignToButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldCommentsMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actualWAUnitTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.completeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.completeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoFillInstructionsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actualEndChainageTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actualLocationTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actualWorkActivityLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actualQuantitySpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actualStartChainageTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actualCostCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plannedWAUnitTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validatedRangeInfoTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workInstructionsMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.estimatedCostCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plannedWorkActivityLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plannedQuantitySpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defectPriorityMdComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.additionalServiceNoTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionDateDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.causeMdComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startChainageTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkListNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleStartDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleStartDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endChainageTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.responseTimeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plannedWARateTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actualWARateTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationRangeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startChLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endChLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plannedWACostLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actualWALayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.causeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerRequestLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attachedDocLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem67)).BeginInit();
            this.SuspendLayout();
            // 
            // workItemDetailLayoutControl
            // 
            this.workItemDetailLayoutControl.Controls.Add(this.attachedDocLabelControl);
            this.workItemDetailLayoutControl.Controls.Add(this.attachDocumentsButton);
            this.workItemDetailLayoutControl.Controls.Add(this.statusMdComboBox);
            this.workItemDetailLayoutControl.Controls.Add(this.failureCodeMdComboBox);
            this.workItemDetailLayoutControl.Controls.Add(this.JobEndDateEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.jobStartDateEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.invoiceDateDateEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.invoiceNumberTextBox);
            this.workItemDetailLayoutControl.Controls.Add(this.qualityCheckMdComboBox);
            this.workItemDetailLayoutControl.Controls.Add(this.editReportButton);
            this.workItemDetailLayoutControl.Controls.Add(this.quoteNumberTextBox);
            this.workItemDetailLayoutControl.Controls.Add(this.meterReadingSpinEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.externalIDTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.externalTypeTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.scheduledEndDateTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.durationSpinEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.externalHyperLinkEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.noOfAffectedServicesSpinEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.serviceInterruptionStartDateEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.gisCoordinateYTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.gisCoordinateXTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.serviceInterruptionEndDateEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.sendToContactButton);
            this.workItemDetailLayoutControl.Controls.Add(this.inspectionHyperLinkEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.customerRequestHyperLinkEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.idTextBox);
            this.workItemDetailLayoutControl.Controls.Add(this.puchaseRequiredheckEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.pensonHoursSpinEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.dueDateTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.attachPhotosButton);
            this.workItemDetailLayoutControl.Controls.Add(this.attachedPhotoLabelControl);
            this.workItemDetailLayoutControl.Controls.Add(this.purchaseOrderIDTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.defectTypeTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.defectGroupTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.hierarchyTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.assignToButtonEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.okButton);
            this.workItemDetailLayoutControl.Controls.Add(this.fieldCommentsMemoEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.cancelButton);
            this.workItemDetailLayoutControl.Controls.Add(this.actualWAUnitTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.applyButton);
            this.workItemDetailLayoutControl.Controls.Add(this.completeDateEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.printButton);
            this.workItemDetailLayoutControl.Controls.Add(this.actualEndChainageTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.actualStartChainageTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.autoFillInstructionsTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.autoFillButton);
            this.workItemDetailLayoutControl.Controls.Add(this.actualBOQButton);
            this.workItemDetailLayoutControl.Controls.Add(this.actualLocationTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.calculateActualCostButton);
            this.workItemDetailLayoutControl.Controls.Add(this.actualWorkActivityLookUpEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.actualQuantitySpinEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.actualCostCalcEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.plannedWAUnitTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.estimatedBOQButton);
            this.workItemDetailLayoutControl.Controls.Add(this.validatedRangeInfoTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.workInstructionsMemoEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.estimatedCostCalcEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.calculateEstimatedCostButton);
            this.workItemDetailLayoutControl.Controls.Add(this.plannedWorkActivityLookUpEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.plannedQuantitySpinEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.defectPriorityMdComboBox);
            this.workItemDetailLayoutControl.Controls.Add(this.additionalServiceNoTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.inspectionDateDateEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.causeMdComboBox);
            this.workItemDetailLayoutControl.Controls.Add(this.startChainageTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.checkListNameTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.scheduleStartDateEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.endChainageTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.responseTimeTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.locationTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.plannedWARateTextEdit);
            this.workItemDetailLayoutControl.Controls.Add(this.actualWARateTextEdit);
            this.workItemDetailLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workItemDetailLayoutControl.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem50,
            this.layoutControlItem51,
            this.layoutControlItem52,
            this.layoutControlItem54,
            this.layoutControlItem55,
            this.layoutControlItem58,
            this.layoutControlItem59,
            this.layoutControlItem60,
            this.layoutControlItem61,
            this.layoutControlItem49,
            this.layoutControlItem66,
            this.layoutControlItem62,
            this.layoutControlItem63,
            this.layoutControlItem65,
            this.validationRangeLayoutControlItem,
            this.startChLayoutControlItem,
            this.endChLayoutControlItem,
            this.layoutControlItem28,
            this.layoutControlItem29});
            this.workItemDetailLayoutControl.LayoutVersion = "1.0.0";
            this.workItemDetailLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.workItemDetailLayoutControl.Name = "workItemDetailLayoutControl";
            this.workItemDetailLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(575, 320, 250, 350);
            this.workItemDetailLayoutControl.OptionsFocus.EnableAutoTabOrder = false;
            this.workItemDetailLayoutControl.OptionsSerialization.DiscardOldItems = true;
            this.workItemDetailLayoutControl.Root = this.layoutControlGroup1;
            this.workItemDetailLayoutControl.Size = new System.Drawing.Size(791, 547);
            this.workItemDetailLayoutControl.TabIndex = 0;
            this.workItemDetailLayoutControl.Text = "workItemDetailLayoutControl";
            // 
            // statusMdComboBox
            // 
            this.statusMdComboBox.Location = new System.Drawing.Point(119, 450);
            this.statusMdComboBox.Name = "statusMdComboBox";
            this.statusMdComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.statusMdComboBox.Size = new System.Drawing.Size(184, 20);
            this.statusMdComboBox.StyleController = this.workItemDetailLayoutControl;
            this.statusMdComboBox.TabIndex = 113;
            // 
            // failureCodeMdComboBox
            // 
            this.failureCodeMdComboBox.Location = new System.Drawing.Point(119, 402);
            this.failureCodeMdComboBox.Name = "failureCodeMdComboBox";
            this.failureCodeMdComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.failureCodeMdComboBox.Size = new System.Drawing.Size(184, 20);
            this.failureCodeMdComboBox.StyleController = this.workItemDetailLayoutControl;
            this.failureCodeMdComboBox.TabIndex = 112;
            // 
            // JobEndDateEdit
            // 
            this.JobEndDateEdit.EditValue = null;
            this.JobEndDateEdit.Location = new System.Drawing.Point(119, 378);
            this.JobEndDateEdit.Name = "JobEndDateEdit";
            this.JobEndDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.JobEndDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.JobEndDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.JobEndDateEdit.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Classic;
            this.JobEndDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy hh:mm:ss tt";
            this.JobEndDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.JobEndDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy hh:mm:ss tt";
            this.JobEndDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.JobEndDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy hh:mm:ss tt";
            this.JobEndDateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.JobEndDateEdit.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.JobEndDateEdit.Size = new System.Drawing.Size(184, 20);
            this.JobEndDateEdit.StyleController = this.workItemDetailLayoutControl;
            this.JobEndDateEdit.TabIndex = 110;
            this.JobEndDateEdit.InvalidValue += new InvalidValueExceptionEventHandler(this.JobEndDateEdit_InvalidValue);
            this.JobEndDateEdit.Validating += new System.ComponentModel.CancelEventHandler(this.JobEndDateEdit_Validating);
            // 
            // jobStartDateEdit
            // 
            this.jobStartDateEdit.EditValue = null;
            this.jobStartDateEdit.Location = new System.Drawing.Point(119, 378);
            this.jobStartDateEdit.Name = "jobStartDateEdit";
            this.jobStartDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.jobStartDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.jobStartDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.jobStartDateEdit.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Classic;
            this.jobStartDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy hh:mm:ss tt";
            this.jobStartDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.jobStartDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy hh:mm:ss tt";
            this.jobStartDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.jobStartDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy hh:mm:ss tt";
            this.jobStartDateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.jobStartDateEdit.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.jobStartDateEdit.Size = new System.Drawing.Size(184, 20);
            this.jobStartDateEdit.StyleController = this.workItemDetailLayoutControl;
            this.jobStartDateEdit.TabIndex = 109;
            this.jobStartDateEdit.InvalidValue += new InvalidValueExceptionEventHandler(this.JobEndDateEdit_InvalidValue);
            this.jobStartDateEdit.Validating += new System.ComponentModel.CancelEventHandler(this.jobStartDateEdit_Validating);
            // 
            // invoiceDateDateEdit
            // 
            this.invoiceDateDateEdit.EditValue = null;
            this.invoiceDateDateEdit.Location = new System.Drawing.Point(132, 448);
            this.invoiceDateDateEdit.Name = "invoiceDateDateEdit";
            this.invoiceDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.invoiceDateDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.invoiceDateDateEdit.Size = new System.Drawing.Size(171, 20);
            this.invoiceDateDateEdit.StyleController = this.workItemDetailLayoutControl;
            this.invoiceDateDateEdit.TabIndex = 108;
            // 
            // invoiceNumberTextBox
            // 
            this.invoiceNumberTextBox.Location = new System.Drawing.Point(119, 475);
            this.invoiceNumberTextBox.Name = "invoiceNumberTextBox";
            this.invoiceNumberTextBox.Size = new System.Drawing.Size(184, 20);
            this.invoiceNumberTextBox.StyleController = this.workItemDetailLayoutControl;
            this.invoiceNumberTextBox.TabIndex = 107;
            // 
            // qualityCheckMdComboBox
            // 
            this.qualityCheckMdComboBox.Location = new System.Drawing.Point(429, 484);
            this.qualityCheckMdComboBox.Name = "qualityCheckMdComboBox";
            this.qualityCheckMdComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.qualityCheckMdComboBox.Properties.ShortDescription = "Quality Check";
            this.qualityCheckMdComboBox.Size = new System.Drawing.Size(345, 20);
            this.qualityCheckMdComboBox.StyleController = this.workItemDetailLayoutControl;
            this.qualityCheckMdComboBox.TabIndex = 105;
            // 
            // editReportButton
            // 
            this.editReportButton.Location = new System.Drawing.Point(158, 517);
            this.editReportButton.Name = "editReportButton";
            this.editReportButton.Size = new System.Drawing.Size(148, 22);
            this.editReportButton.StyleController = this.workItemDetailLayoutControl;
            this.editReportButton.TabIndex = 43;
            this.editReportButton.Text = "Edit Report";
            this.editReportButton.Click += new System.EventHandler(this.editReportButton_Click);
            // 
            // quoteNumberTextBox
            // 
            this.quoteNumberTextBox.Location = new System.Drawing.Point(132, 485);
            this.quoteNumberTextBox.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.quoteNumberTextBox.Name = "quoteNumberTextBox";
            this.quoteNumberTextBox.Size = new System.Drawing.Size(171, 20);
            this.quoteNumberTextBox.StyleController = this.workItemDetailLayoutControl;
            this.quoteNumberTextBox.TabIndex = 106;
            // 
            // meterReadingSpinEdit
            // 
            this.meterReadingSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.meterReadingSpinEdit.Location = new System.Drawing.Point(127, 440);
            this.meterReadingSpinEdit.Name = "meterReadingSpinEdit";
            this.meterReadingSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.meterReadingSpinEdit.Size = new System.Drawing.Size(151, 20);
            this.meterReadingSpinEdit.StyleController = this.workItemDetailLayoutControl;
            this.meterReadingSpinEdit.TabIndex = 102;
            // 
            // externalIDTextEdit
            // 
            this.externalIDTextEdit.Location = new System.Drawing.Point(593, 36);
            this.externalIDTextEdit.Name = "externalIDTextEdit";
            this.externalIDTextEdit.Properties.ReadOnly = true;
            this.externalIDTextEdit.Size = new System.Drawing.Size(186, 20);
            this.externalIDTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.externalIDTextEdit.TabIndex = 101;
            // 
            // externalTypeTextEdit
            // 
            this.externalTypeTextEdit.Location = new System.Drawing.Point(119, 426);
            this.externalTypeTextEdit.Name = "externalTypeTextEdit";
            this.externalTypeTextEdit.Properties.ReadOnly = true;
            this.externalTypeTextEdit.Size = new System.Drawing.Size(184, 20);
            this.externalTypeTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.externalTypeTextEdit.TabIndex = 100;
            // 
            // scheduledEndDateTextEdit
            // 
            this.scheduledEndDateTextEdit.Location = new System.Drawing.Point(454, 136);
            this.scheduledEndDateTextEdit.Name = "scheduledEndDateTextEdit";
            this.scheduledEndDateTextEdit.Properties.Mask.EditMask = "g";
            this.scheduledEndDateTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.scheduledEndDateTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.scheduledEndDateTextEdit.Properties.ReadOnly = true;
            this.scheduledEndDateTextEdit.Size = new System.Drawing.Size(158, 20);
            this.scheduledEndDateTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.scheduledEndDateTextEdit.TabIndex = 104;
            // 
            // durationSpinEdit
            // 
            this.durationSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.durationSpinEdit.Location = new System.Drawing.Point(725, 112);
            this.durationSpinEdit.Name = "durationSpinEdit";
            this.durationSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.durationSpinEdit.Size = new System.Drawing.Size(50, 20);
            this.durationSpinEdit.StyleController = this.workItemDetailLayoutControl;
            this.durationSpinEdit.TabIndex = 103;
            // 
            // externalHyperLinkEdit
            // 
            this.externalHyperLinkEdit.Location = new System.Drawing.Point(118, 354);
            this.externalHyperLinkEdit.Name = "externalHyperLinkEdit";
            this.externalHyperLinkEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.externalHyperLinkEdit.Size = new System.Drawing.Size(202, 20);
            this.externalHyperLinkEdit.StyleController = this.workItemDetailLayoutControl;
            this.externalHyperLinkEdit.TabIndex = 99;
            // 
            // noOfAffectedServicesSpinEdit
            // 
            this.noOfAffectedServicesSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.noOfAffectedServicesSpinEdit.Location = new System.Drawing.Point(134, 109);
            this.noOfAffectedServicesSpinEdit.Name = "noOfAffectedServicesSpinEdit";
            this.noOfAffectedServicesSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.noOfAffectedServicesSpinEdit.Properties.DisplayFormat.FormatString = "n0";
            this.noOfAffectedServicesSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.noOfAffectedServicesSpinEdit.Properties.EditFormat.FormatString = "n0";
            this.noOfAffectedServicesSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.noOfAffectedServicesSpinEdit.Properties.Mask.EditMask = "n0";
            this.noOfAffectedServicesSpinEdit.Size = new System.Drawing.Size(173, 20);
            this.noOfAffectedServicesSpinEdit.StyleController = this.workItemDetailLayoutControl;
            this.noOfAffectedServicesSpinEdit.TabIndex = 98;
            // 
            // serviceInterruptionStartDateEdit
            // 
            this.serviceInterruptionStartDateEdit.EditValue = null;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}

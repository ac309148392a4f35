#pragma warning disable 1591

namespace MyData.MyWork.Controls {
    
    
    public partial class WorkItemDetailUserControl {
        private void InitializeComponentPart3() {
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem51)).TextSize = new System.Drawing.Size(50, 20);
			this.layoutControlItem52.Control = this.noOfAffectedServicesSpinEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem52)).CustomizationFormText = "No of Affected Services";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem52)).Location = new System.Drawing.Point(0, 97);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem52)).Name = "layoutControlItem52";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem52)).Size = new System.Drawing.Size(299, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem52)).Text = "No of Affected Services:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem52)).TextSize = new System.Drawing.Size(118, 13);
			this.layoutControlItem54.Control = this.externalIDTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem54)).CustomizationFormText = "External ID";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem54)).Location = new System.Drawing.Point(468, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem54)).Name = "layoutControlItem54";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem54)).Size = new System.Drawing.Size(303, 26);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem54)).Text = "External ID:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem54)).TextSize = new System.Drawing.Size(50, 20);
			this.layoutControlItem55.Control = this.meterReadingSpinEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem55)).CustomizationFormText = "Meter Reading";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem55)).Location = new System.Drawing.Point(0, 293);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem55)).Name = "layoutControlItem55";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem55)).Size = new System.Drawing.Size(258, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem55)).Text = "Meter Reading:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem55)).TextSize = new System.Drawing.Size(50, 20);
			this.layoutControlItem58.Control = this.qualityCheckMdComboBox;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem58)).CustomizationFormText = "Quality Check";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem58)).Location = new System.Drawing.Point(0, 396);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem58)).Name = "layoutControlItem58";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem58)).Size = new System.Drawing.Size(434, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem58)).Text = "Quality Check:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem58)).TextSize = new System.Drawing.Size(50, 20);
			this.layoutControlItem59.Control = this.quoteNumberTextBox;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem59)).CustomizationFormText = "Quote Number";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem59)).Location = new System.Drawing.Point(0, 368);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem59)).Name = "layoutControlItem59";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem59)).Size = new System.Drawing.Size(291, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem59)).Text = "Quote Number:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem59)).TextSize = new System.Drawing.Size(99, 0);
			this.layoutControlItem60.Control = this.invoiceNumberTextBox;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem60)).CustomizationFormText = "Invoice Number";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem60)).Location = new System.Drawing.Point(0, 320);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem60)).Name = "layoutControlItem60";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem60)).Size = new System.Drawing.Size(291, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem60)).Text = "Invoice Number:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem60)).TextSize = new System.Drawing.Size(99, 13);
			this.layoutControlItem61.Control = this.invoiceDateDateEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem61)).CustomizationFormText = "Invoice Received Date";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem61)).Location = new System.Drawing.Point(0, 293);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem61)).Name = "layoutControlItem61";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem61)).Size = new System.Drawing.Size(291, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem61)).Text = "Invoice Received Date:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem61)).TextSize = new System.Drawing.Size(108, 13);
			this.layoutControlItem49.Control = this.externalTypeTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem49)).CustomizationFormText = "External Type";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem49)).Location = new System.Drawing.Point(0, 269);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem49)).Name = "layoutControlItem49";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem49)).Size = new System.Drawing.Size(291, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem49)).Text = "External Type:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem49)).TextSize = new System.Drawing.Size(50, 20);
			this.layoutControlItem66.Control = this.statusMdComboBox;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem66)).CustomizationFormText = "Status";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem66)).Location = new System.Drawing.Point(0, 293);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem66)).Name = "layoutControlItem66";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem66)).Size = new System.Drawing.Size(291, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem66)).Text = "Status:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem66)).TextSize = new System.Drawing.Size(50, 20);
			this.layoutControlItem62.Control = this.jobStartDateEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem62)).CustomizationFormText = "Start Time of Job";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem62)).Location = new System.Drawing.Point(0, 221);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem62)).Name = "layoutControlItem62";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem62)).Size = new System.Drawing.Size(291, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem62)).Text = "Start Time of Job:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem62)).TextSize = new System.Drawing.Size(99, 13);
			this.layoutControlItem63.Control = this.JobEndDateEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem63)).CustomizationFormText = "End Time of Job";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem63)).Location = new System.Drawing.Point(0, 221);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem63)).Name = "layoutControlItem63";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem63)).Size = new System.Drawing.Size(291, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem63)).Text = "End Time of Job:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem63)).TextSize = new System.Drawing.Size(99, 13);
			this.layoutControlItem65.Control = this.failureCodeMdComboBox;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem65)).CustomizationFormText = "Failure Code";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem65)).Location = new System.Drawing.Point(0, 245);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem65)).Name = "layoutControlItem65";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem65)).Size = new System.Drawing.Size(291, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem65)).Text = "Failure Code:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem65)).TextSize = new System.Drawing.Size(50, 20);
			this.validationRangeLayoutControlItem.Control = this.validatedRangeInfoTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.validationRangeLayoutControlItem)).CustomizationFormText = "Validation Chainage Range";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.validationRangeLayoutControlItem)).Location = new System.Drawing.Point(0, 199);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.validationRangeLayoutControlItem)).Name = "validationRangeLayoutControlItem";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.validationRangeLayoutControlItem)).Size = new System.Drawing.Size(308, 22);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.validationRangeLayoutControlItem)).TextSize = new System.Drawing.Size(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.validationRangeLayoutControlItem)).TextVisible = false;
			this.startChLayoutControlItem.Control = this.startChainageTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.startChLayoutControlItem)).CustomizationFormText = "Start Ch. (Planned)";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.startChLayoutControlItem)).Location = new System.Drawing.Point(0, 199);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.startChLayoutControlItem)).Name = "startChLayoutControlItem";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.startChLayoutControlItem)).Size = new System.Drawing.Size(308, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.startChLayoutControlItem)).Text = "Start Chainage:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.startChLayoutControlItem)).TextSize = new System.Drawing.Size(99, 13);
			this.endChLayoutControlItem.Control = this.endChainageTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.endChLayoutControlItem)).CustomizationFormText = "End Ch. (Planned)";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.endChLayoutControlItem)).Location = new System.Drawing.Point(0, 199);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.endChLayoutControlItem)).Name = "endChLayoutControlItem";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.endChLayoutControlItem)).Size = new System.Drawing.Size(308, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.endChLayoutControlItem)).Text = "End Chainage:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.endChLayoutControlItem)).TextSize = new System.Drawing.Size(99, 13);
			this.layoutControlItem28.Control = this.actualStartChainageTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem28)).CustomizationFormText = "Actual Start Ch.";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem28)).Location = new System.Drawing.Point(0, 54);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem28)).Name = "layoutControlItem28";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem28)).Size = new System.Drawing.Size(214, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem28)).Text = "Actual Start Ch.:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem28)).TextSize = new System.Drawing.Size(81, 13);
			this.layoutControlItem29.Control = this.actualEndChainageTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem29)).CustomizationFormText = "Actual End Ch.";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem29)).Location = new System.Drawing.Point(0, 54);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem29)).Name = "layoutControlItem29";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem29)).Size = new System.Drawing.Size(434, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem29)).Text = "Actual End Ch.:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem29)).TextSize = new System.Drawing.Size(81, 13);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup1)).CustomizationFormText = "Work Item Layout Control Group";
			((DevExpress.XtraLayout.Utils.BaseItemCollection)(this.layoutControlGroup1.Items)).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1,
            this.layoutControlItem18,
            this.layoutControlGroup5,
            this.layoutControlItem41,
            this.layoutControlItem43,
            this.layoutControlItem45,
            this.layoutControlItem44,
            this.layoutControlItem5,
            this.emptySpaceItem1,
            this.splitterItem1,
            this.emptySpaceItem3,
            this.layoutControlItem46,
            this.layoutControlItem17,
            this.emptySpaceItem10,
            this.emptySpaceItem19,
            this.layoutControlItem19,
            this.customerRequestLayoutControlItem,
            this.inspectionLayoutControlItem,
            this.layoutControlItem47,
            this.layoutControlItem14,
            this.layoutControlItem57});
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup1)).Location = new System.Drawing.Point(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup1)).Name = "Root";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup1)).Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup1)).Size = new System.Drawing.Size(791, 547);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup1)).TextVisible = false;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.tabbedControlGroup1)).CustomizationFormText = "Work Tab Control Group";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.tabbedControlGroup1)).Location = new System.Drawing.Point(329, 50);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.tabbedControlGroup1)).Name = "tabbedControlGroup1";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.tabbedControlGroup1)).Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			((DevExpress.XtraLayout.TabbedGroup)(this.tabbedControlGroup1)).SelectedTabPage = this.layoutControlGroup3;
			((DevExpress.XtraLayout.TabbedGroup)(this.tabbedControlGroup1)).SelectedTabPageIndex = 0;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.tabbedControlGroup1)).Size = new System.Drawing.Size(450, 459);
			((DevExpress.XtraLayout.Utils.BaseItemCollection)(this.tabbedControlGroup1.TabPages)).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlGroup6});
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup3)).CustomizationFormText = "Work Planning";
			((DevExpress.XtraLayout.Utils.BaseItemCollection)(this.layoutControlGroup3.Items)).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem23,
            this.plannedWACostLayoutControlGroup,
            this.layoutControlItem1,
            this.layoutControlItem7,
            this.layoutControlItem11,
            this.layoutControlItem15,
            this.layoutControlItem9,
            this.layoutControlItem56});
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup3)).Location = new System.Drawing.Point(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup3)).Name = "layoutControlGroup3";
			((DevExpress.XtraLayout.LayoutGroup)(this.layoutControlGroup3)).OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup3)).Size = new System.Drawing.Size(434, 421);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup3)).Text = "Work Planning";
			this.layoutControlItem8.Control = this.responseTimeTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem8)).CustomizationFormText = "Response Time";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem8)).Location = new System.Drawing.Point(271, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem8)).Name = "layoutControlItem8";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem8)).Size = new System.Drawing.Size(163, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem8)).Text = "Response Time:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem8)).TextSize = new System.Drawing.Size(106, 13);
			this.layoutControlItem23.Control = this.workInstructionsMemoEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem23)).CustomizationFormText = "Work Instructions";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem23)).Location = new System.Drawing.Point(0, 207);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem23)).Name = "layoutControlItem23";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem23)).Size = new System.Drawing.Size(434, 214);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem23)).Text = "Work Instructions:";
			this.layoutControlItem23.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem23)).TextLocation = DevExpress.Utils.Locations.Top;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem23)).TextSize = new System.Drawing.Size(89, 13);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem23)).TextToControlDistance = 5;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.plannedWACostLayoutControlGroup)).CustomizationFormText = "Cost (Planned) Layout Control Group";
			((DevExpress.XtraLayout.Utils.BaseItemCollection)(this.plannedWACostLayoutControlGroup.Items)).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem25,
            this.layoutControlItem26,
            this.layoutControlItem20,
            this.layoutControlItem22,
            this.layoutControlItem21,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.layoutControlItem24,
            this.emptySpaceItem6,
            this.emptySpaceItem7,
            this.emptySpaceItem8,
            this.simpleSeparator1});
			((DevExpress.XtraLayout.BaseLayoutItem)(this.plannedWACostLayoutControlGroup)).Location = new System.Drawing.Point(0, 96);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.plannedWACostLayoutControlGroup)).Name = "plannedWACostLayoutControlGroup";
			((DevExpress.XtraLayout.LayoutGroup)(this.plannedWACostLayoutControlGroup)).OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.plannedWACostLayoutControlGroup)).Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.plannedWACostLayoutControlGroup)).Size = new System.Drawing.Size(434, 111);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.plannedWACostLayoutControlGroup)).Text = "Cost";
			this.layoutControlItem25.Control = this.plannedWARateTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem25)).CustomizationFormText = "Work Activity Unit Rate (Planned)";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem25)).Location = new System.Drawing.Point(33, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem25)).MinSize = new System.Drawing.Size(50, 25);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem25)).Name = "layoutControlItem25";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem25)).Size = new System.Drawing.Size(239, 25);
			this.layoutControlItem25.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem25)).Text = "Rate:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem25)).TextSize = new System.Drawing.Size(76, 13);
			this.layoutControlItem26.Control = this.plannedWAUnitTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem26)).CustomizationFormText = "Work Activity Measurement Unit (Planned)";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem26)).Location = new System.Drawing.Point(272, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem26)).MaxSize = new System.Drawing.Size(82, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem26)).MinSize = new System.Drawing.Size(82, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem26)).Name = "layoutControlItem26";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem26)).Size = new System.Drawing.Size(82, 25);
			this.layoutControlItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem26)).Text = "Per:";
			this.layoutControlItem26.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem26)).TextSize = new System.Drawing.Size(20, 13);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem26)).TextToControlDistance = 5;
			this.layoutControlItem20.Control = this.plannedQuantitySpinEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem20)).CustomizationFormText = "Work Activity Quantity (Planned)";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem20)).Location = new System.Drawing.Point(33, 25);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem20)).MaxSize = new System.Drawing.Size(239, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem20)).MinSize = new System.Drawing.Size(239, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem20)).Name = "layoutControlItem20";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem20)).Size = new System.Drawing.Size(239, 24);
			this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem20)).Text = "Quantity X";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem20)).TextSize = new System.Drawing.Size(76, 13);
			this.layoutControlItem22.Control = this.estimatedCostCalcEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem22)).CustomizationFormText = "Estimated Cost";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem22)).Location = new System.Drawing.Point(32, 51);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem22)).MaxSize = new System.Drawing.Size(240, 26);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem22)).MinSize = new System.Drawing.Size(240, 26);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem22)).Name = "layoutControlItem22";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem22)).Size = new System.Drawing.Size(240, 26);
			this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem22)).Text = "Estimated Cost:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem22)).TextSize = new System.Drawing.Size(76, 13);
			this.layoutControlItem21.Control = this.calculateEstimatedCostButton;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem21)).CustomizationFormText = "Cost Equals Button (Planned)";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem21)).Location = new System.Drawing.Point(0, 51);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem21)).Name = "layoutControlItem21";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem21)).Size = new System.Drawing.Size(32, 26);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem21)).Text = "Cost Eqauls";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem21)).TextSize = new System.Drawing.Size(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem21)).TextVisible = false;
			((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem4)).AllowHotTrack = false;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem4)).CustomizationFormText = "emptySpaceItem4";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem4)).Location = new System.Drawing.Point(354, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem4)).MaxSize = new System.Drawing.Size(64, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem4)).MinSize = new System.Drawing.Size(64, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem4)).Name = "emptySpaceItem4";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem4)).Size = new System.Drawing.Size(64, 25);
			((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem4)).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem4)).TextSize = new System.Drawing.Size(0, 0);
			((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem5)).AllowHotTrack = false;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem5)).CustomizationFormText = "emptySpaceItem5";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem5)).Location = new System.Drawing.Point(272, 25);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem5)).Name = "emptySpaceItem5";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem5)).Size = new System.Drawing.Size(146, 26);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem5)).TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem24.Control = this.estimatedBOQButton;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem24)).CustomizationFormText = "Estimated Bill Of Quantity Button";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem24)).Location = new System.Drawing.Point(272, 51);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem24)).MaxSize = new System.Drawing.Size(136, 26);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem24)).MinSize = new System.Drawing.Size(136, 26);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem24)).Name = "layoutControlItem24";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem24)).Size = new System.Drawing.Size(136, 26);
			this.layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem24)).Text = "OR USE ";
			this.layoutControlItem24.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem24)).TextSize = new System.Drawing.Size(40, 13);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem24)).TextToControlDistance = 0;
			((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem6)).AllowHotTrack = false;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem6)).CustomizationFormText = "emptySpaceItem6";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem6)).Location = new System.Drawing.Point(408, 51);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem6)).Name = "emptySpaceItem6";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem6)).Size = new System.Drawing.Size(10, 26);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem6)).TextSize = new System.Drawing.Size(0, 0);
			((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem7)).AllowHotTrack = false;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem7)).CustomizationFormText = "emptySpaceItem7";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem7)).Location = new System.Drawing.Point(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem7)).MaxSize = new System.Drawing.Size(33, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem7)).MinSize = new System.Drawing.Size(33, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem7)).Name = "emptySpaceItem7";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem7)).Size = new System.Drawing.Size(33, 25);
			((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem7)).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem7)).TextSize = new System.Drawing.Size(0, 0);
			((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem8)).AllowHotTrack = false;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem8)).CustomizationFormText = "emptySpaceItem8";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem8)).Location = new System.Drawing.Point(0, 25);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem8)).MaxSize = new System.Drawing.Size(33, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem8)).MinSize = new System.Drawing.Size(33, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem8)).Name = "emptySpaceItem8";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem8)).Size = new System.Drawing.Size(33, 24);
			((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem8)).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem8)).TextSize = new System.Drawing.Size(0, 0);
			((DevExpress.XtraLayout.LayoutControlItem)(this.simpleSeparator1)).AllowHotTrack = false;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.simpleSeparator1)).CustomizationFormText = "simpleSeparator1";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.simpleSeparator1)).Location = new System.Drawing.Point(0, 49);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.simpleSeparator1)).Name = "simpleSeparator1";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.simpleSeparator1)).Size = new System.Drawing.Size(272, 2);
			this.layoutControlItem1.Control = this.plannedWorkActivityLookUpEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem1)).CustomizationFormText = "Work Activity (Planned)";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem1)).Location = new System.Drawing.Point(0, 72);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem1)).Name = "layoutControlItem1";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem1)).Size = new System.Drawing.Size(434, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem1)).Text = "Work Activity:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem1)).TextSize = new System.Drawing.Size(106, 13);
			this.layoutControlItem7.Control = this.scheduleStartDateEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem7)).CustomizationFormText = "Scheduled Start Date";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem7)).Location = new System.Drawing.Point(0, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem7)).Name = "layoutControlItem7";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem7)).Size = new System.Drawing.Size(271, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem7)).Text = "Scheduled Start Date:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem7)).TextSize = new System.Drawing.Size(106, 13);
			this.layoutControlItem11.Control = this.hierarchyTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem11)).CustomizationFormText = "Hierarchy";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem11)).Location = new System.Drawing.Point(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem11)).Name = "layoutControlItem11";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem11)).Size = new System.Drawing.Size(271, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem11)).Text = "Hierarchy:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem11)).TextSize = new System.Drawing.Size(106, 13);
			this.layoutControlItem15.Control = this.dueDateTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem15)).CustomizationFormText = "Due Date";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem15)).Location = new System.Drawing.Point(271, 48);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem15)).Name = "layoutControlItem15";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem15)).Size = new System.Drawing.Size(163, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem15)).Text = "Due Date:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem15)).TextSize = new System.Drawing.Size(106, 13);
			this.layoutControlItem9.Control = this.durationSpinEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem9)).CustomizationFormText = "Duration";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem9)).Location = new System.Drawing.Point(271, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem9)).Name = "layoutControlItem9";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem9)).Size = new System.Drawing.Size(163, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem9)).Text = "Duration (hrs):";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem9)).TextSize = new System.Drawing.Size(106, 13);
			this.layoutControlItem56.Control = this.scheduledEndDateTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem56)).CustomizationFormText = "Scheduled End Date";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem56)).Location = new System.Drawing.Point(0, 48);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem56)).Name = "layoutControlItem56";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem56)).Size = new System.Drawing.Size(271, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem56)).Text = "Scheduled End Date:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem56)).TextSize = new System.Drawing.Size(106, 13);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup6)).CustomizationFormText = "Actual Work";
			((DevExpress.XtraLayout.Utils.BaseItemCollection)(this.layoutControlGroup6.Items)).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem27,
            this.layoutControlItem30,
            this.layoutControlItem35,
            this.emptySpaceItem9,
            this.layoutControlItem36,
            this.actualWALayoutControlGroup,
            this.layoutControlItem39,
            this.layoutControlItem40,
            this.emptySpaceItem17});
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup6)).Location = new System.Drawing.Point(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup6)).Name = "layoutControlGroup6";
			((DevExpress.XtraLayout.LayoutGroup)(this.layoutControlGroup6)).OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup6)).Size = new System.Drawing.Size(434, 421);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup6)).Text = "Actual Work";
			this.layoutControlItem27.Control = this.actualLocationTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem27)).CustomizationFormText = "Actual Location";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem27)).Location = new System.Drawing.Point(0, 30);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem27)).Name = "layoutControlItem27";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem27)).Size = new System.Drawing.Size(434, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem27)).Text = "Actual Location:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem27)).TextSize = new System.Drawing.Size(79, 13);
			this.layoutControlItem30.Control = this.actualWorkActivityLookUpEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem30)).CustomizationFormText = "Actual Work Activity";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem30)).Location = new System.Drawing.Point(0, 54);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem30)).Name = "layoutControlItem30";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem30)).Size = new System.Drawing.Size(434, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem30)).Text = "Work Activity:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem30)).TextSize = new System.Drawing.Size(79, 13);
			this.layoutControlItem35.Control = this.autoFillButton;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem35)).CustomizationFormText = "Auto Fill Button";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem35)).Location = new System.Drawing.Point(158, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem35)).Name = "layoutControlItem35";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem35)).Size = new System.Drawing.Size(95, 30);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem35)).TextSize = new System.Drawing.Size(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem35)).TextVisible = false;
			((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem9)).AllowHotTrack = false;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem9)).CustomizationFormText = "emptySpaceItem9";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem9)).Location = new System.Drawing.Point(253, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem9)).Name = "emptySpaceItem9";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem9)).Size = new System.Drawing.Size(181, 30);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem9)).TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem36.Control = this.autoFillInstructionsTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem36)).CustomizationFormText = "Auto fill all information label";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem36)).Location = new System.Drawing.Point(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem36)).Name = "layoutControlItem36";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem36)).Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 7, 5);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem36)).Size = new System.Drawing.Size(158, 30);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem36)).Text = "Auto fill all information label";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem36)).TextSize = new System.Drawing.Size(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem36)).TextVisible = false;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.actualWALayoutControlGroup)).CustomizationFormText = "Cost (Actual) Layout Control Group";
			((DevExpress.XtraLayout.Utils.BaseItemCollection)(this.actualWALayoutControlGroup.Items)).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem11,
            this.layoutControlItem34,
            this.layoutControlItem37,
            this.layoutControlItem38,
            this.emptySpaceItem13,
            this.emptySpaceItem15,
            this.layoutControlItem32,
            this.emptySpaceItem14,
            this.emptySpaceItem12,
            this.layoutControlItem31,
            this.layoutControlItem33,
            this.simpleSeparator2,
            this.layoutControlItem6});
			((DevExpress.XtraLayout.BaseLayoutItem)(this.actualWALayoutControlGroup)).Location = new System.Drawing.Point(0, 78);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.actualWALayoutControlGroup)).Name = "actualWALayoutControlGroup";
			((DevExpress.XtraLayout.LayoutGroup)(this.actualWALayoutControlGroup)).OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.actualWALayoutControlGroup)).Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.actualWALayoutControlGroup)).Size = new System.Drawing.Size(434, 111);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.actualWALayoutControlGroup)).Text = "Cost";
			((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem11)).AllowHotTrack = false;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem11)).CustomizationFormText = "emptySpaceItem11";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem11)).Location = new System.Drawing.Point(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem11)).MaxSize = new System.Drawing.Size(32, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem11)).MinSize = new System.Drawing.Size(32, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem11)).Name = "emptySpaceItem11";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem11)).Size = new System.Drawing.Size(32, 25);
			((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem11)).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem11)).TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem34.Control = this.actualBOQButton;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem34)).CustomizationFormText = "Actual Bill Of Quantity Button";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem34)).Location = new System.Drawing.Point(268, 51);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem34)).Name = "layoutControlItem34";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem34)).Size = new System.Drawing.Size(138, 26);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem34)).Text = "OR USE";
			this.layoutControlItem34.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem34)).TextSize = new System.Drawing.Size(37, 13);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem34)).TextToControlDistance = 5;
			this.layoutControlItem37.Control = this.actualWARateTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem37)).CustomizationFormText = "Actual Work Activity Unit Rate";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem37)).Location = new System.Drawing.Point(32, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem37)).MinSize = new System.Drawing.Size(50, 25);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem37)).Name = "layoutControlItem37";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem37)).Size = new System.Drawing.Size(236, 25);
			this.layoutControlItem37.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem37)).Text = "Rate:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem37)).TextSize = new System.Drawing.Size(63, 13);
			this.layoutControlItem38.Control = this.actualWAUnitTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem38)).CustomizationFormText = "Actual Work Activity Measurement Unit";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem38)).Location = new System.Drawing.Point(268, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem38)).MaxSize = new System.Drawing.Size(86, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem38)).MinSize = new System.Drawing.Size(86, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem38)).Name = "layoutControlItem38";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem38)).Size = new System.Drawing.Size(86, 25);
			this.layoutControlItem38.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem38)).Text = "Per:";
			this.layoutControlItem38.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem38)).TextSize = new System.Drawing.Size(20, 13);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem38)).TextToControlDistance = 5;
			((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem13)).AllowHotTrack = false;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem13)).CustomizationFormText = "emptySpaceItem13";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem13)).Location = new System.Drawing.Point(354, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem13)).Name = "emptySpaceItem13";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem13)).Size = new System.Drawing.Size(64, 25);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem13)).TextSize = new System.Drawing.Size(0, 0);
			((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem15)).AllowHotTrack = false;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem15)).CustomizationFormText = "emptySpaceItem15";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem15)).Location = new System.Drawing.Point(0, 25);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem15)).MaxSize = new System.Drawing.Size(32, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem15)).MinSize = new System.Drawing.Size(32, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem15)).Name = "emptySpaceItem15";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem15)).Size = new System.Drawing.Size(32, 24);
			((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem15)).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem15)).TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem32.Control = this.actualQuantitySpinEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem32)).CustomizationFormText = "Actual Work Activity Quantity";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem32)).Location = new System.Drawing.Point(32, 25);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem32)).MaxSize = new System.Drawing.Size(236, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem32)).MinSize = new System.Drawing.Size(236, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem32)).Name = "layoutControlItem32";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem32)).Size = new System.Drawing.Size(236, 24);
			this.layoutControlItem32.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem32)).Text = "Quantity X";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem32)).TextSize = new System.Drawing.Size(63, 13);
			((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem14)).AllowHotTrack = false;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem14)).CustomizationFormText = "emptySpaceItem14";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem14)).Location = new System.Drawing.Point(406, 25);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem14)).Name = "emptySpaceItem14";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem14)).Size = new System.Drawing.Size(12, 26);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem14)).TextSize = new System.Drawing.Size(0, 0);
			((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem12)).AllowHotTrack = false;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem12)).CustomizationFormText = "emptySpaceItem12";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem12)).Location = new System.Drawing.Point(406, 51);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem12)).Name = "emptySpaceItem12";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem12)).Size = new System.Drawing.Size(12, 26);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem12)).TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem31.Control = this.actualCostCalcEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem31)).CustomizationFormText = "Actual Cost";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem31)).Location = new System.Drawing.Point(32, 51);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem31)).Name = "layoutControlItem31";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem31)).Size = new System.Drawing.Size(236, 26);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem31)).Text = "Actual Cost:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem31)).TextSize = new System.Drawing.Size(63, 13);
			this.layoutControlItem33.Control = this.calculateActualCostButton;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem33)).CustomizationFormText = "Actual Cost Equals Button";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem33)).Location = new System.Drawing.Point(0, 51);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem33)).Name = "layoutControlItem33";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem33)).Size = new System.Drawing.Size(32, 26);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem33)).Text = "Cost Equals";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem33)).TextSize = new System.Drawing.Size(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem33)).TextVisible = false;
			((DevExpress.XtraLayout.LayoutControlItem)(this.simpleSeparator2)).AllowHotTrack = false;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.simpleSeparator2)).CustomizationFormText = "simpleSeparator2";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.simpleSeparator2)).Location = new System.Drawing.Point(0, 49);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.simpleSeparator2)).Name = "simpleSeparator2";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.simpleSeparator2)).Size = new System.Drawing.Size(268, 2);
			this.layoutControlItem6.Control = this.pensonHoursSpinEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem6)).CustomizationFormText = "Person Hour";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem6)).Location = new System.Drawing.Point(268, 25);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem6)).MaxSize = new System.Drawing.Size(138, 26);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem6)).MinSize = new System.Drawing.Size(138, 26);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem6)).Name = "layoutControlItem6";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem6)).Size = new System.Drawing.Size(138, 26);
			this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem6)).Text = "Person Hour:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem6)).TextSize = new System.Drawing.Size(63, 13);
			this.layoutControlItem39.Control = this.completeDateEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem39)).CustomizationFormText = "Complete Date";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem39)).Location = new System.Drawing.Point(0, 189);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem39)).Name = "layoutControlItem39";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem39)).Size = new System.Drawing.Size(333, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem39)).Text = "Complete Date:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem39)).TextSize = new System.Drawing.Size(79, 13);
			this.layoutControlItem40.Control = this.fieldCommentsMemoEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem40)).CustomizationFormText = "Field Comments";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem40)).Location = new System.Drawing.Point(0, 213);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem40)).Name = "layoutControlItem40";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem40)).Size = new System.Drawing.Size(434, 208);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem40)).Text = "Field Comments:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem40)).TextLocation = DevExpress.Utils.Locations.Top;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem40)).TextSize = new System.Drawing.Size(79, 13);
			((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem17)).AllowHotTrack = false;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem17)).CustomizationFormText = "emptySpaceItem17";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem17)).Location = new System.Drawing.Point(333, 189);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem17)).Name = "emptySpaceItem17";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem17)).Size = new System.Drawing.Size(101, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem17)).TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem18.Control = this.inspectionDateDateEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem18)).CustomizationFormText = "Inspection Date";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem18)).Location = new System.Drawing.Point(277, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem18)).Name = "layoutControlItem18";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem18)).Size = new System.Drawing.Size(318, 26);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem18)).Text = "Inspection Date:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem18)).TextSize = new System.Drawing.Size(109, 13);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup5)).CustomizationFormText = "Defect Info";
			((DevExpress.XtraLayout.Utils.BaseItemCollection)(this.layoutControlGroup5.Items)).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem13,
            this.layoutControlItem10,
            this.layoutControlItem16,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem12,
            this.causeLayoutControlItem,
            this.layoutControlItem42,
            this.layoutControlItem48,
            this.layoutControlItem53,
            this.emptySpaceItem18,
            this.attachedDocLabel,
            this.layoutControlItem67});
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup5)).Location = new System.Drawing.Point(0, 121);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup5)).Name = "layoutControlGroup5";
			((DevExpress.XtraLayout.LayoutGroup)(this.layoutControlGroup5)).OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup5)).Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup5)).Size = new System.Drawing.Size(324, 388);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup5)).Text = "Defect Info";
			this.layoutControlItem4.Control = this.checkListNameTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem4)).CustomizationFormText = "Checklist";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem4)).Location = new System.Drawing.Point(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem4)).MaxSize = new System.Drawing.Size(0, 31);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem4)).MinSize = new System.Drawing.Size(161, 31);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem4)).Name = "layoutControlItem4";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem4)).Size = new System.Drawing.Size(308, 31);
			this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem4)).Text = "Checklist:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem4)).TextSize = new System.Drawing.Size(99, 13);
			this.layoutControlItem13.Control = this.defectGroupTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem13)).CustomizationFormText = "Defect Group";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem13)).Location = new System.Drawing.Point(0, 31);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem13)).Name = "layoutControlItem13";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem13)).Size = new System.Drawing.Size(308, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem13)).Text = "Defect Group:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem13)).TextSize = new System.Drawing.Size(99, 13);
			this.layoutControlItem10.Control = this.defectTypeTextEdit;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem10)).CustomizationFormText = "Defect Type";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem10)).Location = new System.Drawing.Point(0, 55);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem10)).Name = "layoutControlItem10";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem10)).Size = new System.Drawing.Size(308, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem10)).Text = "Defect Type:";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem10)).TextSize = new System.Drawing.Size(99, 13);
			this.layoutControlItem16.Control = this.defectPriorityMdComboBox;
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem16)).CustomizationFormText = "Local Priority Factor";
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem16)).Location = new System.Drawing.Point(0, 79);
			((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem16)).Name = "layoutControlItem16";
        }
    }
}
#pragma warning restore 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyData.MyWork.Controls
{
    partial class WorkOrderDetailUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(WorkOrderDetailUserControl));

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.sbtnSubmit = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenMap = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnRevertToPaused = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnCompleteWorkOrder = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnAbandon = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnPauseWorkOrder = new DevExpress.XtraEditors.SimpleButton();
            this.beAssignedGanged = new Cysalix.DataExchange.Controls.ExUserGangedBrowseEdit();
            this.meWorkInstructionDescription = new DevExpress.XtraEditors.MemoEdit();
            this.TROLNumberInformationUserControl = new MyData.Controls.TROLNumberInformationUserControl();
            this.BoldClockUserControl = new MyData.Controls.BoldClockUserControl();
            this.tbEstimatedCost = new Cysalix.DataExchange.Controls.ExTextEdit();
            this.tbReferenceNumber = new Cysalix.DataExchange.Controls.ExTextEdit();
            this.tbActualCost = new Cysalix.DataExchange.Controls.ExTextEdit();
            this.beEstWorkOrder = new DevExpress.XtraEditors.ButtonEdit();
            this.beACWorkOrder = new DevExpress.XtraEditors.ButtonEdit();
            this.beWorkPackage = new DevExpress.XtraEditors.ButtonEdit();
            this.ckeProcessingMode = new Cysalix.DataExchange.Controls.ExCheckEdit();
            this.beParentWorkOrder = new DevExpress.XtraEditors.ButtonEdit();
            this.meComment = new DevExpress.XtraEditors.MemoEdit();
            this.txtTradeZone = new Cysalix.DataExchange.Controls.ExTextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tbStatus = new Cysalix.DataExchange.Controls.ExTextEdit();
            this.meJobDescription = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tbLifeCucleStatus = new Cysalix.DataExchange.Controls.ExTextEdit();
            this.beReason = new DevExpress.XtraEditors.ButtonEdit();
            this.deRequestDateTime = new DevExpress.XtraEditors.DateEdit();
            this.deFinishDateTimeExpected = new DevExpress.XtraEditors.DateEdit();
            this.tbJobID = new Cysalix.DataExchange.Controls.ExTextEdit();
            this.deStartDateTimeExpected = new DevExpress.XtraEditors.DateEdit();
            this.deFinishDateTimeActual = new DevExpress.XtraEditors.DateEdit();
            this.deStartDateTimeActual = new DevExpress.XtraEditors.DateEdit();
            this.txtSPA = new Cysalix.DataExchange.Controls.ExTextEdit();
            this.tbAlias = new Cysalix.DataExchange.Controls.ExTextEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beAssignedGanged.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meWorkInstructionDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEstimatedCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReferenceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActualCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beEstWorkOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beACWorkOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beWorkPackage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckeProcessingMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beParentWorkOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTradeZone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meJobDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLifeCucleStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beReason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deRequestDateTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deRequestDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFinishDateTimeExpected.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFinishDateTimeExpected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbJobID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStartDateTimeExpected.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStartDateTimeExpected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFinishDateTimeActual.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFinishDateTimeActual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStartDateTimeActual.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStartDateTimeActual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSPA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.sbtnSubmit);
            this.layoutControl1.Controls.Add(this.btnOpenMap);
            this.layoutControl1.Controls.Add(this.sbtnRevertToPaused);
            this.layoutControl1.Controls.Add(this.sbtnCompleteWorkOrder);
            this.layoutControl1.Controls.Add(this.sbtnAbandon);
            this.layoutControl1.Controls.Add(this.sbtnPauseWorkOrder);
            this.layoutControl1.Controls.Add(this.beAssignedGanged);
            this.layoutControl1.Controls.Add(this.meWorkInstructionDescription);
            this.layoutControl1.Controls.Add(this.TROLNumberInformationUserControl);
            this.layoutControl1.Controls.Add(this.BoldClockUserControl);
            this.layoutControl1.Controls.Add(this.tbEstimatedCost);
            this.layoutControl1.Controls.Add(this.tbReferenceNumber);
            this.layoutControl1.Controls.Add(this.tbActualCost);
            this.layoutControl1.Controls.Add(this.beEstWorkOrder);
            this.layoutControl1.Controls.Add(this.beACWorkOrder);
            this.layoutControl1.Controls.Add(this.beWorkPackage);
            this.layoutControl1.Controls.Add(this.ckeProcessingMode);
            this.layoutControl1.Controls.Add(this.beParentWorkOrder);
            this.layoutControl1.Controls.Add(this.meComment);
            this.layoutControl1.Controls.Add(this.txtTradeZone);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.labelControl3);
            this.layoutControl1.Controls.Add(this.tbStatus);
            this.layoutControl1.Controls.Add(this.meJobDescription);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.tbLifeCucleStatus);
            this.layoutControl1.Controls.Add(this.beReason);
            this.layoutControl1.Controls.Add(this.deRequestDateTime);
            this.layoutControl1.Controls.Add(this.deFinishDateTimeExpected);
            this.layoutControl1.Controls.Add(this.tbJobID);
            this.layoutControl1.Controls.Add(this.deStartDateTimeExpected);
            this.layoutControl1.Controls.Add(this.deFinishDateTimeActual);
            this.layoutControl1.Controls.Add(this.deStartDateTimeActual);
            this.layoutControl1.Controls.Add(this.txtSPA);
            this.layoutControl1.Controls.Add(this.tbAlias);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(837, 863);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // sbtnSubmit
            // 
            this.sbtnSubmit.Location = new System.Drawing.Point(195, 648);
            this.sbtnSubmit.Name = "sbtnSubmit";
            this.sbtnSubmit.Size = new System.Drawing.Size(126, 30);
            this.sbtnSubmit.StyleController = this.layoutControl1;
            this.sbtnSubmit.TabIndex = 30;
            this.sbtnSubmit.Text = "&Submit";
            this.sbtnSubmit.ToolTip = "Create/Update a corrective work order";
            this.sbtnSubmit.Click += new System.EventHandler(this.sbtnSubmit_Click);
            // 
            // btnOpenMap
            // 
            this.btnOpenMap.Location = new System.Drawing.Point(608, 88);
            this.btnOpenMap.Name = "btnOpenMap";
            this.btnOpenMap.Size = new System.Drawing.Size(89, 22);
            this.btnOpenMap.StyleController = this.layoutControl1;
            this.btnOpenMap.TabIndex = 3;
            this.btnOpenMap.Text = "Open Map";
            this.btnOpenMap.Click += new System.EventHandler(this.btnOpenMap_Click);
            // 
            // sbtnRevertToPaused
            // 
            this.sbtnRevertToPaused.Location = new System.Drawing.Point(195, 814);
            this.sbtnRevertToPaused.Name = "sbtnRevertToPaused";
            this.sbtnRevertToPaused.Size = new System.Drawing.Size(126, 30);
            this.sbtnRevertToPaused.StyleController = this.layoutControl1;
            this.sbtnRevertToPaused.TabIndex = 34;
            this.sbtnRevertToPaused.Text = "Revert To Paused";
            this.sbtnRevertToPaused.Click += new System.EventHandler(this.sbtnRevertToPaused_Click);
            // 
            // sbtnCompleteWorkOrder
            // 
            this.sbtnCompleteWorkOrder.Location = new System.Drawing.Point(8, 814);
            this.sbtnCompleteWorkOrder.Name = "sbtnCompleteWorkOrder";
            this.sbtnCompleteWorkOrder.Size = new System.Drawing.Size(166, 30);
            this.sbtnCompleteWorkOrder.StyleController = this.layoutControl1;
            this.sbtnCompleteWorkOrder.TabIndex = 33;
            this.sbtnCompleteWorkOrder.Text = "Finish Work Order";
            this.sbtnCompleteWorkOrder.Click += new System.EventHandler(this.sbtnCompleteWorkOrder_Click);
            // 
            // sbtnAbandon
            // 
            this.sbtnAbandon.Location = new System.Drawing.Point(681, 680);
            this.sbtnAbandon.Name = "sbtnAbandon";
            this.sbtnAbandon.Size = new System.Drawing.Size(151, 30);
            this.sbtnAbandon.StyleController = this.layoutControl1;
            this.sbtnAbandon.TabIndex = 32;
            this.sbtnAbandon.Text = "Abandon";
            this.sbtnAbandon.Click += new System.EventHandler(this.sbtnAbandon_Click);
            // 
            // sbtnPauseWorkOrder
            // 
            this.sbtnPauseWorkOrder.Location = new System.Drawing.Point(8, 648);
            this.sbtnPauseWorkOrder.Name = "sbtnPauseWorkOrder";
            this.sbtnPauseWorkOrder.Size = new System.Drawing.Size(166, 30);
            this.sbtnPauseWorkOrder.StyleController = this.layoutControl1;
            this.sbtnPauseWorkOrder.TabIndex = 31;
            this.sbtnPauseWorkOrder.Text = "Pause Work Order";
            this.sbtnPauseWorkOrder.Click += new System.EventHandler(this.sbtnPauseWorkOrder_Click);
            // 
            // beAssignedGanged
            // 
            this.beAssignedGanged.EditValue = "";
            this.beAssignedGanged.Location = new System.Drawing.Point(193, 364);
            this.beAssignedGanged.Margin = new System.Windows.Forms.Padding(5);
            this.beAssignedGanged.Name = "beAssignedGanged";
            this.beAssignedGanged.Properties.AccessibleName = "ASSIGNEDTO";
            this.beAssignedGanged.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.beAssignedGanged.Size = new System.Drawing.Size(599, 20);
            this.beAssignedGanged.StyleController = this.layoutControl1;
            this.beAssignedGanged.TabIndex = 22;
            this.beAssignedGanged.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beAssigned_ButtonClick);
            // 
            // meWorkInstructionDescription
            // 
            this.meWorkInstructionDescription.EditValue = "";
            this.meWorkInstructionDescription.Location = new System.Drawing.Point(193, 555);
            this.meWorkInstructionDescription.Name = "meWorkInstructionDescription";
            this.meWorkInstructionDescription.Properties.AccessibleName = "JOBDESC";
            this.meWorkInstructionDescription.Size = new System.Drawing.Size(599, 59);
            this.meWorkInstructionDescription.StyleController = this.layoutControl1;
            this.meWorkInstructionDescription.TabIndex = 26;
            // 
            // TROLNumberInformationUserControl
            // 
            this.TROLNumberInformationUserControl.Location = new System.Drawing.Point(8, 592);
            this.TROLNumberInformationUserControl.Name = "TROLNumberInformationUserControl";
            this.TROLNumberInformationUserControl.Size = new System.Drawing.Size(824, 34);
            this.TROLNumberInformationUserControl.TabIndex = 28;
            // 
            // BoldClockUserControl
            // 
            this.BoldClockUserControl.Location = new System.Drawing.Point(408, 114);
            this.BoldClockUserControl.Name = "BoldClockUserControl";
            this.BoldClockUserControl.Size = new System.Drawing.Size(265, 44);
            this.BoldClockUserControl.TabIndex = 27;
            // 
            // tbEstimatedCost
            // 
            this.tbEstimatedCost.Location = new System.Drawing.Point(193, 484);
            this.tbEstimatedCost.Name = "tbEstimatedCost";
            this.tbEstimatedCost.Properties.AccessibleName = "ESTCOST";
            this.tbEstimatedCost.Properties.Mask.BeepOnError = true;
            this.tbEstimatedCost.Properties.Mask.EditMask = "c2";
            this.tbEstimatedCost.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.tbEstimatedCost.Size = new System.Drawing.Size(185, 20);
            this.tbEstimatedCost.StyleController = this.layoutControl1;
            this.tbEstimatedCost.TabIndex = 24;
            // 
            // tbReferenceNumber
            // 
            this.tbReferenceNumber.Location = new System.Drawing.Point(109, 8);
            this.tbReferenceNumber.Name = "tbReferenceNumber";
            this.tbReferenceNumber.Properties.AccessibleName = "ACTUID";
            this.tbReferenceNumber.Properties.Mask.BeepOnError = true;
            this.tbReferenceNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.tbReferenceNumber.Size = new System.Drawing.Size(165, 20);
            this.tbReferenceNumber.StyleController = this.layoutControl1;
            this.tbReferenceNumber.TabIndex = 15;
            this.tbReferenceNumber.EditValueChanged += new System.EventHandler(this.tbReferenceNumber_EditValueChanged);
            // 
            // tbActualCost
            // 
            this.tbActualCost.Location = new System.Drawing.Point(193, 507);
            this.tbActualCost.Name = "tbActualCost";
            this.tbActualCost.Properties.AccessibleName = "ACTCOST";
            this.tbActualCost.Properties.Mask.BeepOnError = true;
            this.tbActualCost.Properties.Mask.EditMask = "c2";
            this.tbActualCost.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.tbActualCost.Properties.ReadOnly = true;
            this.tbActualCost.Size = new System.Drawing.Size(185, 20);
            this.tbActualCost.StyleController = this.layoutControl1;
            this.tbActualCost.TabIndex = 25;
            // 
            // beEstWorkOrder
            // 
            this.beEstWorkOrder.EditValue = "";
            this.beEstWorkOrder.Location = new System.Drawing.Point(193, 298);
            this.beEstWorkOrder.Margin = new System.Windows.Forms.Padding(5);
            this.beEstWorkOrder.Name = "beEstWorkOrder";
            this.beEstWorkOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.beEstWorkOrder.Size = new System.Drawing.Size(599, 20);
            this.beEstWorkOrder.StyleController = this.layoutControl1;
            this.beEstWorkOrder.TabIndex = 20;
            // 
            // beACWorkOrder
            // 
            this.beACWorkOrder.EditValue = "";
            this.beACWorkOrder.Location = new System.Drawing.Point(193, 338);
            this.beACWorkOrder.Margin = new System.Windows.Forms.Padding(5);
            this.beACWorkOrder.Name = "beACWorkOrder";
            this.beACWorkOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.beACWorkOrder.Size = new System.Drawing.Size(599, 20);
            this.beACWorkOrder.StyleController = this.layoutControl1;
            this.beACWorkOrder.TabIndex = 21;
            // 
            // beWorkPackage
            // 
            this.beWorkPackage.EditValue = "";
            this.beWorkPackage.Location = new System.Drawing.Point(615, 131);
            this.beWorkPackage.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.beWorkPackage.Name = "beWorkPackage";
            this.beWorkPackage.Properties.AccessibleName = "WORKPKG";
            this.beWorkPackage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.beWorkPackage.Size = new System.Drawing.Size(187, 20);
            this.beWorkPackage.StyleController = this.layoutControl1;
            this.beWorkPackage.TabIndex = 18;
            // 
            // ckeProcessingMode
            // 
            this.ckeProcessingMode.Location = new System.Drawing.Point(615, 461);
            this.ckeProcessingMode.Name = "ckeProcessingMode";
            this.ckeProcessingMode.Properties.AccessibleName = "USERINFO2";
            this.ckeProcessingMode.Properties.Caption = "Reactive";
            this.ckeProcessingMode.Size = new System.Drawing.Size(174, 20);
            this.ckeProcessingMode.StyleController = this.layoutControl1;
            this.ckeProcessingMode.TabIndex = 29;
            // 
            // beParentWorkOrder
            // 
            this.beParentWorkOrder.Location = new System.Drawing.Point(193, 277);
            this.beParentWorkOrder.Margin = new System.Windows.Forms.Padding(5);
            this.beParentWorkOrder.Name = "beParentWorkOrder";
            this.beParentWorkOrder.Properties.AccessibleName = "WORDERNO";
            this.beParentWorkOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.beParentWorkOrder.Size = new System.Drawing.Size(599, 20);
            this.beParentWorkOrder.StyleController = this.layoutControl1;
            this.beParentWorkOrder.TabIndex = 19;
            // 
            // meComment
            // 
            this.meComment.EditValue = "";
            this.meComment.Location = new System.Drawing.Point(193, 731);
            this.meComment.Name = "meComment";
            this.meComment.Properties.AccessibleName = "SOMEINFO";
            this.meComment.Size = new System.Drawing.Size(599, 64);
            this.meComment.StyleController = this.layoutControl1;
            this.meComment.TabIndex = 35;
            // 
            // txtTradeZone
            // 
            this.txtTradeZone.EditValue = "";
            this.txtTradeZone.Location = new System.Drawing.Point(193, 634);
            this.txtTradeZone.Margin = new System.Windows.Forms.Padding(5);
            this.txtTradeZone.Name = "txtTradeZone";
            this.txtTradeZone.Properties.AccessibleName = "TZONE";
            this.txtTradeZone.Properties.BeepOnError = true;
            this.txtTradeZone.Properties.ReadOnly = true;
            this.txtTradeZone.Size = new System.Drawing.Size(185, 20);
            this.txtTradeZone.StyleController = this.layoutControl1;
            this.txtTradeZone.TabIndex = 34;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 559);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(161, 13);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 37;
            this.labelControl1.Text = "Description";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 731);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(161, 13);
            this.labelControl3.StyleController = this.layoutControl1;
            this.labelControl3.TabIndex = 38;
            this.labelControl3.Text = "Comments";
            // 
            // tbStatus
            // 
            this.tbStatus.EditValue = "New";
            this.tbStatus.Location = new System.Drawing.Point(615, 507);
            this.tbStatus.Name = "tbStatus";
            this.tbStatus.Properties.AccessibleName = "WOSTATUS";
            this.tbStatus.Properties.Mask.BeepOnError = true;
            this.tbStatus.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.tbStatus.Properties.ReadOnly = true;
            this.tbStatus.Size = new System.Drawing.Size(174, 20);
            this.tbStatus.StyleController = this.layoutControl1;
            this.tbStatus.TabIndex = 12;
            this.tbStatus.EditValueChanged += new System.EventHandler(this.tbStatus_EditValueChanged);
            // 
            // meJobDescription
            // 
            this.meJobDescription.EditValue = "";
            this.meJobDescription.Location = new System.Drawing.Point(193, 248);
            this.meJobDescription.Name = "meJobDescription";
            this.meJobDescription.Properties.Appearance.Options.UseTextOptions = true;
            this.meJobDescription.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.meJobDescription.Properties.AutoHeight = false;
            this.meJobDescription.Size = new System.Drawing.Size(599, 25);
            this.meJobDescription.StyleController = this.layoutControl1;
            this.meJobDescription.TabIndex = 17;
            this.meJobDescription.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.meJobDescription_EditValueChanging);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 638);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(161, 13);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 39;
            this.labelControl2.Text = "Trade Zone";
            // 
            // tbLifeCucleStatus
            // 
            this.tbLifeCucleStatus.EditValue = "New";
            this.tbLifeCucleStatus.Location = new System.Drawing.Point(615, 484);
            this.tbLifeCucleStatus.Name = "tbLifeCucleStatus";
            this.tbLifeCucleStatus.Properties.AccessibleName = "WOSTATUSL";
            this.tbLifeCucleStatus.Properties.Mask.BeepOnError = true;
            this.tbLifeCucleStatus.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.tbLifeCucleStatus.Properties.ReadOnly = true;
            this.tbLifeCucleStatus.Size = new System.Drawing.Size(174, 20);
            this.tbLifeCucleStatus.StyleController = this.layoutControl1;
            this.tbLifeCucleStatus.TabIndex = 11;
            // 
            // beReason
            // 
            this.beReason.EditValue = "";
            this.beReason.Location = new System.Drawing.Point(193, 178);
            this.beReason.Margin = new System.Windows.Forms.Padding(5);
            this.beReason.Name = "beReason";
            this.beReason.Properties.AccessibleName = "CDECDESC";
            this.beReason.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.beReason.Size = new System.Drawing.Size(599, 20);
            this.beReason.StyleController = this.layoutControl1;
            this.beReason.TabIndex = 8;
            this.beReason.Validating += new System.ComponentModel.CancelEventHandler(this.cbeCause_Validating);
            // 
            // deRequestDateTime
            // 
            this.deRequestDateTime.EditValue = new System.DateTime(2011, 10, 19, 0, 0, 0, 0);
            this.deRequestDateTime.Location = new System.Drawing.Point(193, 31);
            this.deRequestDateTime.Name = "deRequestDateTime";
            this.deRequestDateTime.Properties.AccessibleName = "REQDATE";
            this.deRequestDateTime.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.deRequestDateTime.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.deRequestDateTime.Properties.Appearance.Options.UseBackColor = true;
            this.deRequestDateTime.Properties.Appearance.Options.UseForeColor = true;
            this.deRequestDateTime.Properties.AppearanceFocused.BackColor = System.Drawing.Color.White;
            this.deRequestDateTime.Properties.AppearanceFocused.ForeColor = System.Drawing.SystemColors.ControlText;
            this.deRequestDateTime.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.deRequestDateTime.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.deRequestDateTime.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.deRequestDateTime.Properties.AppearanceReadOnly.ForeColor = System.Drawing.SystemColors.ControlText;
            this.deRequestDateTime.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.deRequestDateTime.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.deRequestDateTime.Properties.CalendarTimeProperties.Appearance.BackColor = System.Drawing.Color.White;
            this.deRequestDateTime.Properties.CalendarTimeProperties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.deRequestDateTime.Properties.CalendarTimeProperties.Appearance.Options.UseBackColor = true;
            this.deRequestDateTime.Properties.CalendarTimeProperties.Appearance.Options.UseForeColor = true;
            this.deRequestDateTime.Properties.CalendarTimeProperties.AppearanceDay.BackColor = System.Drawing.Color.White;
            this.deRequestDateTime.Properties.CalendarTimeProperties.AppearanceDay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.deRequestDateTime.Properties.CalendarTimeProperties.AppearanceDay.Options.UseBackColor = true;
            this.deRequestDateTime.Properties.CalendarTimeProperties.AppearanceDay.Options.UseForeColor = true;
            this.deRequestDateTime.Properties.CalendarTimeProperties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.deRequestDateTime.Properties.CalendarTimeProperties.AppearanceDisabled.ForeColor = System.Drawing.SystemColors.ControlText;
            this.deRequestDateTime.Properties.CalendarTimeProperties.AppearanceDisabled.Options.UseBackColor = true;
            this.deRequestDateTime.Properties.CalendarTimeProperties.AppearanceDisabled.Options.UseForeColor = true;
            this.deRequestDateTime.Properties.CalendarTimeProperties.Mask.EditMask = "dd/MM/yyyy";
            this.deRequestDateTime.Size = new System.Drawing.Size(600, 20);
            this.deRequestDateTime.StyleController = this.layoutControl1;
            this.deRequestDateTime.TabIndex = 10;
            // 
            // deFinishDateTimeExpected
            // 
            this.deFinishDateTimeExpected.EditValue = new System.DateTime(2011, 10, 19, 0, 0, 0, 0);
            this.deFinishDateTimeExpected.Location = new System.Drawing.Point(195, 585);
            this.deFinishDateTimeExpected.Name = "deFinishDateTimeExpected";
            this.deFinishDateTimeExpected.Properties.AccessibleName = "DATEREQ";
            this.deFinishDateTimeExpected.Properties.CalendarTimeProperties.DateTimeMode = DevExpress.XtraEditors.Repository.DateTimeMode.DateTimeUnRestircted;
            this.deFinishDateTimeExpected.Properties.CalendarTimeProperties.Mask.EditMask = "dd/MM/yyyy HH:mm:ss";
            this.deFinishDateTimeExpected.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.deFinishDateTimeExpected.Size = new System.Drawing.Size(185, 20);
            this.deFinishDateTimeExpected.StyleController = this.layoutControl1;
            this.deFinishDateTimeExpected.TabIndex = 16;
            // 
            // tbJobID
            // 
            this.tbJobID.Location = new System.Drawing.Point(615, 61);
            this.tbJobID.Name = "tbJobID";
            this.tbJobID.Properties.AccessibleName = "SIUM_SPEC_INST_NO";
            this.tbJobID.Properties.Mask.BeepOnError = true;
            this.tbJobID.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.tbJobID.Properties.ReadOnly = true;
            this.tbJobID.Size = new System.Drawing.Size(174, 20);
            this.tbJobID.StyleController = this.layoutControl1;
            this.tbJobID.TabIndex = 13;
            // 
            // deStartDateTimeExpected
            // 
            this.deStartDateTimeExpected.EditValue = new System.DateTime(2011, 10, 19, 0, 0, 0, 0);
            this.deStartDateTimeExpected.Location = new System.Drawing.Point(195, 562);
            this.deStartDateTimeExpected.Name = "deStartDateTimeExpected";
            this.deStartDateTimeExpected.Properties.AccessibleName = "DATEREQ";
            this.deStartDateTimeExpected.Properties.CalendarTimeProperties.DateTimeMode = DevExpress.XtraEditors.Repository.DateTimeMode.DateTimeUnRestircted;
            this.deStartDateTimeExpected.Properties.CalendarTimeProperties.Mask.EditMask = "dd/MM/yyyy HH:mm:ss";
            this.deStartDateTimeExpected.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.deStartDateTimeExpected.Size = new System.Drawing.Size(185, 20);
            this.deStartDateTimeExpected.StyleController = this.layoutControl1;
            this.deStartDateTimeExpected.TabIndex = 16;
            // 
            // deFinishDateTimeActual
            // 
            this.deFinishDateTimeActual.EditValue = new System.DateTime(2011, 10, 19, 0, 0, 0, 0);
            this.deFinishDateTimeActual.Location = new System.Drawing.Point(195, 608);
            this.deFinishDateTimeActual.Name = "deFinishDateTimeActual";
            this.deFinishDateTimeActual.Properties.AccessibleName = "DATEACT_CMPL";
            this.deFinishDateTimeActual.Properties.CalendarTimeProperties.DateTimeMode = DevExpress.XtraEditors.Repository.DateTimeMode.DateTimeUnRestircted;
            this.deFinishDateTimeActual.Properties.CalendarTimeProperties.Mask.EditMask = "dd/MM/yyyy HH:mm:ss";
            this.deFinishDateTimeActual.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.deFinishDateTimeActual.Properties.ReadOnly = true;
            this.deFinishDateTimeActual.Size = new System.Drawing.Size(185, 20);
            this.deFinishDateTimeActual.StyleController = this.layoutControl1;
            this.deFinishDateTimeActual.TabIndex = 16;
            // 
            // deStartDateTimeActual
            // 
            this.deStartDateTimeActual.EditValue = new System.DateTime(2011, 10, 19, 0, 0, 0, 0);
            this.deStartDateTimeActual.Location = new System.Drawing.Point(195, 532);
            this.deStartDateTimeActual.Name = "deStartDateTimeActual";
            this.deStartDateTimeActual.Properties.AccessibleName = "DATEACT";
            this.deStartDateTimeActual.Properties.CalendarTimeProperties.DateTimeMode = DevExpress.XtraEditors.Repository.DateTimeMode.DateTimeUnRestircted;
            this.deStartDateTimeActual.Properties.CalendarTimeProperties.Mask.EditMask = "dd/MM/yyyy HH:mm:ss";
            this.deStartDateTimeActual.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.deStartDateTimeActual.Properties.ReadOnly = true;
            this.deStartDateTimeActual.Size = new System.Drawing.Size(185, 20);
            this.deStartDateTimeActual.StyleController = this.layoutControl1;
            this.deStartDateTimeActual.TabIndex = 16;
            // 
            // txtSPA
            // 
            this.txtSPA.EditValue = "";
            this.txtSPA.Location = new System.Drawing.Point(615, 634);
            this.txtSPA.Margin = new System.Windows.Forms.Padding(5);
            this.txtSPA.Name = "txtSPA";
            this.txtSPA.Properties.AccessibleName = "PNTSECTNO";
            this.txtSPA.Properties.BeepOnError = true;
            this.txtSPA.Properties.Mask.BeepOnError = true;
            this.txtSPA.Properties.ReadOnly = true;
            this.txtSPA.Size = new System.Drawing.Size(177, 20);
            this.txtSPA.StyleController = this.layoutControl1;
            this.txtSPA.TabIndex = 41;
            // 
            // tbAlias
            // 
            this.tbAlias.EditValue = "";
            this.tbAlias.Location = new System.Drawing.Point(615, 211);
            this.tbAlias.Margin = new System.Windows.Forms.Padding(5);
            this.tbAlias.Name = "tbAlias";
            this.tbAlias.Properties.AccessibleName = "ACRSNAME";
            this.tbAlias.Properties.BeepOnError = true;
            this.tbAlias.Properties.Mask.BeepOnError = true;
            this.tbAlias.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.tbAlias.Properties.Mask.ShowPlaceHolders = false;
            this.tbAlias.Size = new System.Drawing.Size(177, 20);
            this.tbAlias.StyleController = this.layoutControl1;
            this.tbAlias.TabIndex = 9;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(837, 863);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Work Order";
            // 
            // WorkOrderDetailUserControl
            // 
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(837, 863);
            this.Controls.Add(this.groupControl1);
            this.Name = "WorkOrderDetailUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beAssignedGanged.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meWorkInstructionDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEstimatedCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReferenceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActualCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beEstWorkOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beACWorkOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beWorkPackage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckeProcessingMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beParentWorkOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTradeZone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meJobDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLifeCucleStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beReason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deRequestDateTime.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deRequestDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFinishDateTimeExpected.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFinishDateTimeExpected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbJobID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStartDateTimeExpected.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStartDateTimeExpected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFinishDateTimeActual.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFinishDateTimeActual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStartDateTimeActual.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStartDateTimeActual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSPA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlias.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.DateEdit deStartDateTimeExpected;
        private Cysalix.DataExchange.Controls.ExTextEdit tbJobID;
        private Cysalix.DataExchange.Controls.ExTextEdit tbReferenceNumber;
        private Cysalix.DataExchange.Controls.ExTextEdit tbStatus;
        private Cysalix.DataExchange.Controls.ExTextEdit tbLifeCucleStatus;
        private Cysalix.DataExchange.Controls.ExTextEdit tbAlias;
        private DevExpress.XtraEditors.ButtonEdit beReason;
        private DevExpress.XtraEditors.DateEdit deRequestDateTime;
        private DevExpress.XtraEditors.ButtonEdit beWorkPackage;
        private DevExpress.XtraEditors.ButtonEdit beEstWorkOrder;
        private Cysalix.DataExchange.Controls.ExUserGangedBrowseEdit beAssignedGanged;
        private DevExpress.XtraEditors.DateEdit deFinishDateTimeExpected;
        private DevExpress.XtraEditors.MemoEdit meJobDescription;
        private Cysalix.DataExchange.Controls.ExTextEdit tbEstimatedCost;
        private Cysalix.DataExchange.Controls.ExTextEdit tbActualCost;
        private DevExpress.XtraEditors.MemoEdit meWorkInstructionDescription;
        private MyData.Controls.TROLNumberInformationUserControl TROLNumberInformationUserControl;
        private MyData.Controls.BoldClockUserControl BoldClockUserControl;
        private DevExpress.XtraEditors.SimpleButton btnOpenMap;
        private Cysalix.DataExchange.Controls.ExCheckEdit ckeProcessingMode;
        private DevExpress.XtraEditors.SimpleButton sbtnRevertToPaused;
        private DevExpress.XtraEditors.SimpleButton sbtnCompleteWorkOrder;
        private DevExpress.XtraEditors.SimpleButton sbtnAbandon;
        private DevExpress.XtraEditors.SimpleButton sbtnPauseWorkOrder;
        private DevExpress.XtraEditors.ButtonEdit beParentWorkOrder;
        private DevExpress.XtraEditors.MemoEdit meComment;
        private Cysalix.DataExchange.Controls.ExTextEdit txtTradeZone;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ButtonEdit beACWorkOrder;
        private DevExpress.XtraEditors.DateEdit deStartDateTimeActual;
        private DevExpress.XtraEditors.DateEdit deFinishDateTimeActual;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton sbtnSubmit;
        private Cysalix.DataExchange.Controls.ExTextEdit txtSPA;
    }
}

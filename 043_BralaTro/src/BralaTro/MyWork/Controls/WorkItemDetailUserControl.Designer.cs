using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Cysalix.Controls.ComboBox;
using Cysalix.Controls.Utilities;
using Cysalix.Plugin;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System.Linq;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace MyData.MyWork.Controls
{
    public partial class WorkItemDetailUserControl : DevExpress.XtraEditors.XtraUserControl, IDataControlContainer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>


       
        private void InitializeComponentPart2()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            this.serviceInterruptionStartDateEdit.Location = new System.Drawing.Point(143, 133);
            this.serviceInterruptionStartDateEdit.Name = "serviceInterruptionStartDateEdit";
            this.serviceInterruptionStartDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear) });
            this.serviceInterruptionStartDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.serviceInterruptionStartDateEdit.Properties.DisplayFormat.FormatString = "g";
            this.serviceInterruptionStartDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.serviceInterruptionStartDateEdit.Properties.EditFormat.FormatString = "g";
            this.serviceInterruptionStartDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.serviceInterruptionStartDateEdit.Properties.Mask.EditMask = "g";
            this.serviceInterruptionStartDateEdit.Size = new System.Drawing.Size(147, 20);
            this.serviceInterruptionStartDateEdit.StyleController = this.workItemDetailLayoutControl;
            this.serviceInterruptionStartDateEdit.TabIndex = 97;
            // 
            // gisCoordinateYTextEdit
            // 
            this.gisCoordinateYTextEdit.Location = new System.Drawing.Point(118, 330);
            this.gisCoordinateYTextEdit.Name = "gisCoordinateYTextEdit";
            this.gisCoordinateYTextEdit.Properties.Mask.EditMask = "n2";
            this.gisCoordinateYTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.gisCoordinateYTextEdit.Size = new System.Drawing.Size(202, 20);
            this.gisCoordinateYTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.gisCoordinateYTextEdit.TabIndex = 95;
            // 
            // gisCoordinateXTextEdit
            // 
            this.gisCoordinateXTextEdit.Location = new System.Drawing.Point(118, 306);
            this.gisCoordinateXTextEdit.Name = "gisCoordinateXTextEdit";
            this.gisCoordinateXTextEdit.Properties.Mask.EditMask = "n2";
            this.gisCoordinateXTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.gisCoordinateXTextEdit.Size = new System.Drawing.Size(202, 20);
            this.gisCoordinateXTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.gisCoordinateXTextEdit.TabIndex = 94;
            // 
            // serviceInterruptionEndDateEdit
            // 
            this.serviceInterruptionEndDateEdit.EditValue = null;
            this.serviceInterruptionEndDateEdit.Location = new System.Drawing.Point(137, 113);
            this.serviceInterruptionEndDateEdit.Name = "serviceInterruptionEndDateEdit";
            this.serviceInterruptionEndDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear) });
            this.serviceInterruptionEndDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.serviceInterruptionEndDateEdit.Properties.DisplayFormat.FormatString = "g";
            this.serviceInterruptionEndDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.serviceInterruptionEndDateEdit.Properties.EditFormat.FormatString = "g";
            this.serviceInterruptionEndDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.serviceInterruptionEndDateEdit.Properties.Mask.EditMask = "g";
            this.serviceInterruptionEndDateEdit.Size = new System.Drawing.Size(153, 20);
            this.serviceInterruptionEndDateEdit.StyleController = this.workItemDetailLayoutControl;
            this.serviceInterruptionEndDateEdit.TabIndex = 97;
            // 
            // sendToContactButton
            // 
            this.sendToContactButton.Location = new System.Drawing.Point(245, 32);
            this.sendToContactButton.Name = "sendToContactButton";
            this.sendToContactButton.Size = new System.Drawing.Size(36, 22);
            this.sendToContactButton.StyleController = this.workItemDetailLayoutControl;
            this.sendToContactButton.TabIndex = 93;
            this.sendToContactButton.Text = "Send";
            this.sendToContactButton.Click += new System.EventHandler(this.sendToContactButton_Click);
            // 
            // inspectionHyperLinkEdit
            // 
            this.inspectionHyperLinkEdit.Location = new System.Drawing.Point(452, 8);
            this.inspectionHyperLinkEdit.Name = "inspectionHyperLinkEdit";
            this.inspectionHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.inspectionHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.inspectionHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.inspectionHyperLinkEdit.Size = new System.Drawing.Size(221, 18);
            this.inspectionHyperLinkEdit.StyleController = this.workItemDetailLayoutControl;
            this.inspectionHyperLinkEdit.TabIndex = 49;
            this.inspectionHyperLinkEdit.TabStop = false;
            this.inspectionHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.inspectionHyperLinkEdit_OpenLink);
            // 
            // customerRequestHyperLinkEdit
            // 
            this.customerRequestHyperLinkEdit.Location = new System.Drawing.Point(245, 8);
            this.customerRequestHyperLinkEdit.Name = "customerRequestHyperLinkEdit";
            this.customerRequestHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.customerRequestHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.customerRequestHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.customerRequestHyperLinkEdit.Size = new System.Drawing.Size(203, 18);
            this.customerRequestHyperLinkEdit.StyleController = this.workItemDetailLayoutControl;
            this.customerRequestHyperLinkEdit.TabIndex = 48;
            this.customerRequestHyperLinkEdit.TabStop = false;
            this.customerRequestHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.customerRequestHyperLinkEdit_OpenLink);
            // 
            // idTextBox
            // 
            this.idTextBox.Location = new System.Drawing.Point(120, 8);
            this.idTextBox.Name = "idTextBox";
            this.idTextBox.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.idTextBox.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.idTextBox.Properties.ReadOnly = true;
            this.idTextBox.Size = new System.Drawing.Size(121, 20);
            this.idTextBox.StyleController = this.workItemDetailLayoutControl;
            this.idTextBox.TabIndex = 0;
            this.idTextBox.TabStop = false;
            // 
            // puchaseRequiredheckEdit
            // 
            this.puchaseRequiredheckEdit.EditValue = true;
            this.puchaseRequiredheckEdit.Location = new System.Drawing.Point(8, 82);
            this.puchaseRequiredheckEdit.Name = "puchaseRequiredheckEdit";
            this.puchaseRequiredheckEdit.Properties.Caption = "Purchase Required:";
            this.puchaseRequiredheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.puchaseRequiredheckEdit.Size = new System.Drawing.Size(140, 19);
            this.puchaseRequiredheckEdit.StyleController = this.workItemDetailLayoutControl;
            this.puchaseRequiredheckEdit.TabIndex = 3;
            // 
            // pensonHoursSpinEdit
            // 
            this.pensonHoursSpinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.pensonHoursSpinEdit.Location = new System.Drawing.Point(687, 217);
            this.pensonHoursSpinEdit.Name = "pensonHoursSpinEdit";
            this.pensonHoursSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.pensonHoursSpinEdit.Size = new System.Drawing.Size(68, 20);
            this.pensonHoursSpinEdit.StyleController = this.workItemDetailLayoutControl;
            this.pensonHoursSpinEdit.TabIndex = 38;
            // 
            // dueDateTextEdit
            // 
            this.dueDateTextEdit.Location = new System.Drawing.Point(725, 136);
            this.dueDateTextEdit.Name = "dueDateTextEdit";
            this.dueDateTextEdit.Properties.Mask.EditMask = "g";
            this.dueDateTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.dueDateTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dueDateTextEdit.Properties.ReadOnly = true;
            this.dueDateTextEdit.Size = new System.Drawing.Size(50, 20);
            this.dueDateTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.dueDateTextEdit.TabIndex = 19;
            this.dueDateTextEdit.TabStop = false;
            this.dueDateTextEdit.EditValueChanged += new System.EventHandler(this.dueDateTextEdit_EditValueChanged);
            // 
            // attachPhotosButton
            // 
            this.attachPhotosButton.Location = new System.Drawing.Point(128, 378);
            this.attachPhotosButton.Name = "attachPhotosButton";
            this.attachPhotosButton.Size = new System.Drawing.Size(192, 22);
            this.attachPhotosButton.StyleController = this.workItemDetailLayoutControl;
            this.attachPhotosButton.TabIndex = 13;
            this.attachPhotosButton.Text = "Photos";
            this.attachPhotosButton.Click += new System.EventHandler(this.attachPhotosButton_Click);
            // 
            // attachedPhotoLabelControl
            // 
            this.attachedPhotoLabelControl.Location = new System.Drawing.Point(19, 385);
            this.attachedPhotoLabelControl.Name = "attachedPhotoLabelControl";
            this.attachedPhotoLabelControl.Size = new System.Drawing.Size(102, 13);
            this.attachedPhotoLabelControl.StyleController = this.workItemDetailLayoutControl;
            this.attachedPhotoLabelControl.TabIndex = 92;
            this.attachedPhotoLabelControl.Text = "No photo attached    ";
            // 
            // purchaseOrderIDTextEdit
            // 
            this.purchaseOrderIDTextEdit.Location = new System.Drawing.Point(120, 58);
            this.purchaseOrderIDTextEdit.Name = "purchaseOrderIDTextEdit";
            this.purchaseOrderIDTextEdit.Size = new System.Drawing.Size(208, 20);
            this.purchaseOrderIDTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.purchaseOrderIDTextEdit.TabIndex = 2;
            // 
            // defectTypeTextEdit
            // 
            this.defectTypeTextEdit.Location = new System.Drawing.Point(118, 210);
            this.defectTypeTextEdit.Name = "defectTypeTextEdit";
            this.defectTypeTextEdit.Properties.ReadOnly = true;
            this.defectTypeTextEdit.Size = new System.Drawing.Size(202, 20);
            this.defectTypeTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.defectTypeTextEdit.TabIndex = 7;
            this.defectTypeTextEdit.TabStop = false;
            // 
            // defectGroupTextEdit
            // 
            this.defectGroupTextEdit.Location = new System.Drawing.Point(118, 186);
            this.defectGroupTextEdit.Name = "defectGroupTextEdit";
            this.defectGroupTextEdit.Properties.ReadOnly = true;
            this.defectGroupTextEdit.Size = new System.Drawing.Size(202, 20);
            this.defectGroupTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.defectGroupTextEdit.TabIndex = 6;
            this.defectGroupTextEdit.TabStop = false;
            // 
            // hierarchyTextEdit
            // 
            this.hierarchyTextEdit.Location = new System.Drawing.Point(454, 88);
            this.hierarchyTextEdit.Name = "hierarchyTextEdit";
            this.hierarchyTextEdit.Properties.ReadOnly = true;
            this.hierarchyTextEdit.Size = new System.Drawing.Size(158, 20);
            this.hierarchyTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.hierarchyTextEdit.TabIndex = 16;
            this.hierarchyTextEdit.TabStop = false;
            // 
            // assignToButtonEdit
            // 
            this.assignToButtonEdit.Location = new System.Drawing.Point(120, 32);
            this.assignToButtonEdit.Name = "assignToButtonEdit";
            this.assignToButtonEdit.Properties.AllowFocused = false;
            this.assignToButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "Select", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Remove", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, false)});
            this.assignToButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.assignToButtonEdit.Size = new System.Drawing.Size(121, 20);
            this.assignToButtonEdit.StyleController = this.workItemDetailLayoutControl;
            this.assignToButtonEdit.TabIndex = 1;
            this.assignToButtonEdit.TabStop = false;
            this.assignToButtonEdit.ValidContactIdList = null;
            this.assignToButtonEdit.EditValueChanged += new System.EventHandler(this.assignToButtonEdit_EditValueChanged);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(514, 517);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(92, 22);
            this.okButton.StyleController = this.workItemDetailLayoutControl;
            this.okButton.TabIndex = 45;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // fieldCommentsMemoEdit
            // 
            this.fieldCommentsMemoEdit.Location = new System.Drawing.Point(345, 317);
            this.fieldCommentsMemoEdit.Name = "fieldCommentsMemoEdit";
            this.fieldCommentsMemoEdit.Size = new System.Drawing.Size(430, 188);
            this.fieldCommentsMemoEdit.StyleController = this.workItemDetailLayoutControl;
            this.fieldCommentsMemoEdit.TabIndex = 42;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(610, 517);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(88, 22);
            this.cancelButton.StyleController = this.workItemDetailLayoutControl;
            this.cancelButton.TabIndex = 46;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // actualWAUnitTextEdit
            // 
            this.actualWAUnitTextEdit.Location = new System.Drawing.Point(646, 192);
            this.actualWAUnitTextEdit.Name = "actualWAUnitTextEdit";
            this.actualWAUnitTextEdit.Properties.ReadOnly = true;
            this.actualWAUnitTextEdit.Size = new System.Drawing.Size(57, 20);
            this.actualWAUnitTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.actualWAUnitTextEdit.TabIndex = 34;
            this.actualWAUnitTextEdit.TabStop = false;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(702, 517);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(81, 22);
            this.applyButton.StyleController = this.workItemDetailLayoutControl;
            this.applyButton.TabIndex = 47;
            this.applyButton.Text = "Apply";
            this.applyButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // completeDateEdit
            // 
            this.completeDateEdit.EditValue = null;
            this.completeDateEdit.Location = new System.Drawing.Point(427, 277);
            this.completeDateEdit.Name = "completeDateEdit";
            this.completeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear) });
            this.completeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.completeDateEdit.Properties.DisplayFormat.FormatString = "g";
            this.completeDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.completeDateEdit.Properties.EditFormat.FormatString = "g";
            this.completeDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.completeDateEdit.Properties.Mask.EditMask = "g";
            this.completeDateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.completeDateEdit.Size = new System.Drawing.Size(247, 20);
            this.completeDateEdit.StyleController = this.workItemDetailLayoutControl;
            this.completeDateEdit.TabIndex = 41;
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(8, 517);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(146, 22);
            this.printButton.StyleController = this.workItemDetailLayoutControl;
            this.printButton.TabIndex = 43;
            this.printButton.Text = "Print";
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // autoFillInstructionsTextEdit
            // 
            this.autoFillInstructionsTextEdit.EditValue = "Auto fill all information from the planned work";
            this.autoFillInstructionsTextEdit.Location = new System.Drawing.Point(348, 93);
            this.autoFillInstructionsTextEdit.Name = "autoFillInstructionsTextEdit";
            this.autoFillInstructionsTextEdit.Properties.AllowFocused = false;
            this.autoFillInstructionsTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.autoFillInstructionsTextEdit.Properties.ReadOnly = true;
            this.autoFillInstructionsTextEdit.Size = new System.Drawing.Size(148, 18);
            this.autoFillInstructionsTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.autoFillInstructionsTextEdit.TabIndex = 86;
            this.autoFillInstructionsTextEdit.TabStop = false;
            // 
            // autoFillButton
            // 
            this.autoFillButton.Location = new System.Drawing.Point(503, 88);
            this.autoFillButton.Name = "autoFillButton";
            this.autoFillButton.Size = new System.Drawing.Size(91, 22);
            this.autoFillButton.StyleController = this.workItemDetailLayoutControl;
            this.autoFillButton.TabIndex = 28;
            this.autoFillButton.Text = "Auto Fill";
            this.autoFillButton.Click += new System.EventHandler(this.autoFillButton_Click);
            // 
            // actualBOQButton
            // 
            this.actualBOQButton.Location = new System.Drawing.Point(663, 243);
            this.actualBOQButton.Name = "actualBOQButton";
            this.actualBOQButton.Size = new System.Drawing.Size(92, 22);
            this.actualBOQButton.StyleController = this.workItemDetailLayoutControl;
            this.actualBOQButton.TabIndex = 40;
            this.actualBOQButton.Text = "Bill Of Quantity";
            this.actualBOQButton.Click += new System.EventHandler(this.actualBOQButton_Click);
            // 
            // actualEndChainageTextEdit
            // 
            this.actualEndChainageTextEdit.Location = new System.Drawing.Point(427, 142);
            this.actualEndChainageTextEdit.Name = "actualEndChainageTextEdit";
            this.actualEndChainageTextEdit.Properties.Mask.EditMask = "n";
            this.actualEndChainageTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.actualEndChainageTextEdit.Size = new System.Drawing.Size(348, 20);
            this.actualEndChainageTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.actualEndChainageTextEdit.TabIndex = 31;
            // 
            // actualLocationTextEdit
            // 
            this.actualLocationTextEdit.Location = new System.Drawing.Point(427, 118);
            this.actualLocationTextEdit.Name = "actualLocationTextEdit";
            this.actualLocationTextEdit.Size = new System.Drawing.Size(348, 20);
            this.actualLocationTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.actualLocationTextEdit.TabIndex = 29;
            // 
            // calculateActualCostButton
            // 
            this.calculateActualCostButton.Location = new System.Drawing.Point(353, 243);
            this.calculateActualCostButton.Name = "calculateActualCostButton";
            this.calculateActualCostButton.Size = new System.Drawing.Size(28, 22);
            this.calculateActualCostButton.StyleController = this.workItemDetailLayoutControl;
            this.calculateActualCostButton.TabIndex = 36;
            this.calculateActualCostButton.Text = "=";
            this.calculateActualCostButton.Click += new System.EventHandler(this.calculateActualCostButton_Click);
            // 
            // actualWorkActivityLookUpEdit
            // 
            this.actualWorkActivityLookUpEdit.Location = new System.Drawing.Point(427, 142);
            this.actualWorkActivityLookUpEdit.Name = "actualWorkActivityLookUpEdit";
            this.actualWorkActivityLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "EditWorkActivity", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, "", null, null, false)});
            this.actualWorkActivityLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CostCode", "Cost Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("WorkActivityName", "Work Activity Name", 90, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("StandardUnitRate", "Rate", 20, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MeasurementUnit", "Unit", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GeneralLedger", "General Ledger"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DataGroup", 40, "Data Group")});
            this.actualWorkActivityLookUpEdit.Properties.DisplayMember = "WorkActivityNameAndCode";
            this.actualWorkActivityLookUpEdit.Properties.NullText = "";
            this.actualWorkActivityLookUpEdit.Properties.ValueMember = "This";
            this.actualWorkActivityLookUpEdit.Size = new System.Drawing.Size(348, 20);
            this.actualWorkActivityLookUpEdit.StyleController = this.workItemDetailLayoutControl;
            this.actualWorkActivityLookUpEdit.TabIndex = 32;
            this.actualWorkActivityLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.workActivityLookUpEdit_ButtonClick);
            this.actualWorkActivityLookUpEdit.EditValueChanged += new System.EventHandler(this.actualWorkActivityLookUpEdit_EditValueChanged);
            // 
            // actualQuantitySpinEdit
            // 
            this.actualQuantitySpinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.actualQuantitySpinEdit.Location = new System.Drawing.Point(451, 217);
            this.actualQuantitySpinEdit.Name = "actualQuantitySpinEdit";
            this.actualQuantitySpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.actualQuantitySpinEdit.Size = new System.Drawing.Size(166, 20);
            this.actualQuantitySpinEdit.StyleController = this.workItemDetailLayoutControl;
            this.actualQuantitySpinEdit.TabIndex = 35;
            // 
            // actualStartChainageTextEdit
            // 
            this.actualStartChainageTextEdit.Location = new System.Drawing.Point(429, 142);
            this.actualStartChainageTextEdit.Name = "actualStartChainageTextEdit";
            this.actualStartChainageTextEdit.Properties.Mask.EditMask = "n";
            this.actualStartChainageTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.actualStartChainageTextEdit.Size = new System.Drawing.Size(126, 20);
            this.actualStartChainageTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.actualStartChainageTextEdit.TabIndex = 30;
            // 
            // actualCostCalcEdit
            // 
            this.actualCostCalcEdit.Location = new System.Drawing.Point(451, 243);
            this.actualCostCalcEdit.Name = "actualCostCalcEdit";
            this.actualCostCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear) });
            this.actualCostCalcEdit.Properties.Mask.EditMask = "c";
            this.actualCostCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.actualCostCalcEdit.Size = new System.Drawing.Size(166, 20);
            this.actualCostCalcEdit.StyleController = this.workItemDetailLayoutControl;
            this.actualCostCalcEdit.TabIndex = 37;
            // 
            // plannedWAUnitTextEdit
            // 
            this.plannedWAUnitTextEdit.Location = new System.Drawing.Point(650, 210);
            this.plannedWAUnitTextEdit.Name = "plannedWAUnitTextEdit";
            this.plannedWAUnitTextEdit.Properties.ReadOnly = true;
            this.plannedWAUnitTextEdit.Size = new System.Drawing.Size(53, 20);
            this.plannedWAUnitTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.plannedWAUnitTextEdit.TabIndex = 22;
            this.plannedWAUnitTextEdit.TabStop = false;
            // 
            // estimatedBOQButton
            // 
            this.estimatedBOQButton.Location = new System.Drawing.Point(665, 261);
            this.estimatedBOQButton.Name = "estimatedBOQButton";
            this.estimatedBOQButton.Size = new System.Drawing.Size(92, 22);
            this.estimatedBOQButton.StyleController = this.workItemDetailLayoutControl;
            this.estimatedBOQButton.TabIndex = 26;
            this.estimatedBOQButton.Text = "Bill Of Quantity";
            this.estimatedBOQButton.Click += new System.EventHandler(this.estimatedBOQButton_Click);
            // 
            // validatedRangeInfoTextEdit
            // 
            this.validatedRangeInfoTextEdit.EditValue = "Validation Chainage Range";
            this.validatedRangeInfoTextEdit.Location = new System.Drawing.Point(16, 355);
            this.validatedRangeInfoTextEdit.Name = "validatedRangeInfoTextEdit";
            this.validatedRangeInfoTextEdit.Properties.AllowFocused = false;
            this.validatedRangeInfoTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.validatedRangeInfoTextEdit.Properties.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.validatedRangeInfoTextEdit.Properties.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.validatedRangeInfoTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.validatedRangeInfoTextEdit.Properties.Appearance.Options.UseBorderColor = true;
            this.validatedRangeInfoTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.validatedRangeInfoTextEdit.Properties.ReadOnly = true;
            this.validatedRangeInfoTextEdit.Size = new System.Drawing.Size(304, 18);
            this.validatedRangeInfoTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.validatedRangeInfoTextEdit.TabIndex = 10;
            this.validatedRangeInfoTextEdit.TabStop = false;
            // 
            // workInstructionsMemoEdit
            // 
            this.workInstructionsMemoEdit.Location = new System.Drawing.Point(345, 313);
            this.workInstructionsMemoEdit.Name = "workInstructionsMemoEdit";
            this.workInstructionsMemoEdit.Size = new System.Drawing.Size(430, 192);
            this.workInstructionsMemoEdit.StyleController = this.workItemDetailLayoutControl;
            this.workInstructionsMemoEdit.TabIndex = 27;
            // 
            // estimatedCostCalcEdit
            // 
            this.estimatedCostCalcEdit.Location = new System.Drawing.Point(464, 261);
            this.estimatedCostCalcEdit.Name = "estimatedCostCalcEdit";
            this.estimatedCostCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear) });
            this.estimatedCostCalcEdit.Properties.Mask.EditMask = "c";
            this.estimatedCostCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.estimatedCostCalcEdit.Size = new System.Drawing.Size(157, 20);
            this.estimatedCostCalcEdit.StyleController = this.workItemDetailLayoutControl;
            this.estimatedCostCalcEdit.TabIndex = 25;
            // 
            // calculateEstimatedCostButton
            // 
            this.calculateEstimatedCostButton.Location = new System.Drawing.Point(353, 261);
            this.calculateEstimatedCostButton.Name = "calculateEstimatedCostButton";
            this.calculateEstimatedCostButton.Size = new System.Drawing.Size(28, 22);
            this.calculateEstimatedCostButton.StyleController = this.workItemDetailLayoutControl;
            this.calculateEstimatedCostButton.TabIndex = 24;
            this.calculateEstimatedCostButton.Text = "=";
            this.calculateEstimatedCostButton.Click += new System.EventHandler(this.calculateEstimatedCostButton_Click);
            // 
            // plannedWorkActivityLookUpEdit
            // 
            this.plannedWorkActivityLookUpEdit.Location = new System.Drawing.Point(454, 160);
            this.plannedWorkActivityLookUpEdit.Name = "plannedWorkActivityLookUpEdit";
            this.plannedWorkActivityLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "EditWorkActivity", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, "", null, null, false)});
            this.plannedWorkActivityLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CostCode", "Cost Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("WorkActivityName", "Work Activity Name", 90, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("StandardUnitRate", "Rate", 20, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MeasurementUnit", "Unit"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GeneralLedger", "General Ledger"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DataGroup", 40, "Data Group")});
            this.plannedWorkActivityLookUpEdit.Properties.DisplayMember = "WorkActivityNameAndCode";
            this.plannedWorkActivityLookUpEdit.Properties.NullText = "";
            this.plannedWorkActivityLookUpEdit.Properties.PopupWidth = 300;
            this.plannedWorkActivityLookUpEdit.Properties.ValueMember = "This";
            this.plannedWorkActivityLookUpEdit.Size = new System.Drawing.Size(321, 20);
            this.plannedWorkActivityLookUpEdit.StyleController = this.workItemDetailLayoutControl;
            this.plannedWorkActivityLookUpEdit.TabIndex = 20;
            this.plannedWorkActivityLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.workActivityLookUpEdit_ButtonClick);
            this.plannedWorkActivityLookUpEdit.EditValueChanged += new System.EventHandler(this.plannedWorkActivityLookUpEdit_EditValueChanged);
            // 
            // plannedQuantitySpinEdit
            // 
            this.plannedQuantitySpinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.plannedQuantitySpinEdit.Location = new System.Drawing.Point(465, 235);
            this.plannedQuantitySpinEdit.Name = "plannedQuantitySpinEdit";
            this.plannedQuantitySpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.plannedQuantitySpinEdit.Size = new System.Drawing.Size(156, 20);
            this.plannedQuantitySpinEdit.StyleController = this.workItemDetailLayoutControl;
            this.plannedQuantitySpinEdit.TabIndex = 23;
            // 
            // defectPriorityMdComboBox
            // 
            this.defectPriorityMdComboBox.Location = new System.Drawing.Point(118, 234);
            this.defectPriorityMdComboBox.Name = "defectPriorityMdComboBox";
            this.defectPriorityMdComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.defectPriorityMdComboBox.Properties.DropDownRows = 1;
            this.defectPriorityMdComboBox.Properties.PopupFormMinSize = new System.Drawing.Size(100, 0);
            this.defectPriorityMdComboBox.Properties.PopupSizeable = false;
            this.defectPriorityMdComboBox.Properties.ShortDescription = "Local Priority Factor";
            this.defectPriorityMdComboBox.Properties.ShowFooter = false;
            this.defectPriorityMdComboBox.Size = new System.Drawing.Size(202, 20);
            this.defectPriorityMdComboBox.StyleController = this.workItemDetailLayoutControl;
            this.defectPriorityMdComboBox.TabIndex = 8;
            // 
            // additionalServiceNoTextEdit
            // 
            this.additionalServiceNoTextEdit.Location = new System.Drawing.Point(120, 105);
            this.additionalServiceNoTextEdit.Name = "additionalServiceNoTextEdit";
            this.additionalServiceNoTextEdit.Size = new System.Drawing.Size(208, 20);
            this.additionalServiceNoTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.additionalServiceNoTextEdit.TabIndex = 4;
            // 
            // inspectionDateDateEdit
            // 
            this.inspectionDateDateEdit.EditValue = null;
            this.inspectionDateDateEdit.Location = new System.Drawing.Point(397, 32);
            this.inspectionDateDateEdit.Name = "inspectionDateDateEdit";
            this.inspectionDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear) });
            this.inspectionDateDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.inspectionDateDateEdit.Properties.Mask.EditMask = "g";
            this.inspectionDateDateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.inspectionDateDateEdit.Size = new System.Drawing.Size(202, 20);
            this.inspectionDateDateEdit.StyleController = this.workItemDetailLayoutControl;
            this.inspectionDateDateEdit.TabIndex = 14;
            // 
            // causeMdComboBox
            // 
            this.causeMdComboBox.Location = new System.Drawing.Point(118, 258);
            this.causeMdComboBox.Name = "causeMdComboBox";
            this.causeMdComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.causeMdComboBox.Properties.DropDownRows = 1;
            this.causeMdComboBox.Properties.PopupFormMinSize = new System.Drawing.Size(100, 0);
            this.causeMdComboBox.Properties.PopupSizeable = false;
            this.causeMdComboBox.Properties.ShortDescription = "Cause";
            this.causeMdComboBox.Properties.ShowFooter = false;
            this.causeMdComboBox.Size = new System.Drawing.Size(202, 20);
            this.causeMdComboBox.StyleController = this.workItemDetailLayoutControl;
            this.causeMdComboBox.TabIndex = 8;
            // 
            // startChainageTextEdit
            // 
            this.startChainageTextEdit.Location = new System.Drawing.Point(118, 355);
            this.startChainageTextEdit.Name = "startChainageTextEdit";
            this.startChainageTextEdit.Properties.Mask.EditMask = "n3";
            this.startChainageTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.startChainageTextEdit.Size = new System.Drawing.Size(202, 20);
            this.startChainageTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.startChainageTextEdit.TabIndex = 11;
            // 
            // checkListNameTextEdit
            // 
            this.checkListNameTextEdit.Location = new System.Drawing.Point(118, 155);
            this.checkListNameTextEdit.Name = "checkListNameTextEdit";
            this.checkListNameTextEdit.Properties.ReadOnly = true;
            this.checkListNameTextEdit.Size = new System.Drawing.Size(202, 20);
            this.checkListNameTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.checkListNameTextEdit.TabIndex = 5;
            this.checkListNameTextEdit.TabStop = false;
            // 
            // scheduleStartDateEdit
            // 
            this.scheduleStartDateEdit.EditValue = null;
            this.scheduleStartDateEdit.Location = new System.Drawing.Point(454, 112);
            this.scheduleStartDateEdit.Name = "scheduleStartDateEdit";
            this.scheduleStartDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear) });
            this.scheduleStartDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.scheduleStartDateEdit.Properties.Mask.EditMask = "g";
            this.scheduleStartDateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.scheduleStartDateEdit.Size = new System.Drawing.Size(158, 20);
            this.scheduleStartDateEdit.StyleController = this.workItemDetailLayoutControl;
            this.scheduleStartDateEdit.TabIndex = 18;
            // 
            // endChainageTextEdit
            // 
            this.endChainageTextEdit.Location = new System.Drawing.Point(118, 355);
            this.endChainageTextEdit.Name = "endChainageTextEdit";
            this.endChainageTextEdit.Properties.Mask.EditMask = "n3";
            this.endChainageTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.endChainageTextEdit.Size = new System.Drawing.Size(202, 20);
            this.endChainageTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.endChainageTextEdit.TabIndex = 12;
            // 
            // responseTimeTextEdit
            // 
            this.responseTimeTextEdit.Location = new System.Drawing.Point(725, 88);
            this.responseTimeTextEdit.Name = "responseTimeTextEdit";
            this.responseTimeTextEdit.Properties.ReadOnly = true;
            this.responseTimeTextEdit.Size = new System.Drawing.Size(50, 20);
            this.responseTimeTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.responseTimeTextEdit.TabIndex = 17;
            this.responseTimeTextEdit.TabStop = false;
            // 
            // locationTextEdit
            // 
            this.locationTextEdit.Location = new System.Drawing.Point(118, 282);
            this.locationTextEdit.Name = "locationTextEdit";
            this.locationTextEdit.Size = new System.Drawing.Size(202, 20);
            this.locationTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.locationTextEdit.TabIndex = 9;
            // 
            // plannedWARateTextEdit
            // 
            this.plannedWARateTextEdit.Location = new System.Drawing.Point(465, 210);
            this.plannedWARateTextEdit.Name = "plannedWARateTextEdit";
            this.plannedWARateTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear) });
            this.plannedWARateTextEdit.Properties.DisplayMember = "Rate";
            this.plannedWARateTextEdit.Properties.NullText = "";
            this.plannedWARateTextEdit.Properties.ValueMember = "Rate";
            this.plannedWARateTextEdit.Size = new System.Drawing.Size(156, 20);
            this.plannedWARateTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.plannedWARateTextEdit.TabIndex = 21;
            this.plannedWARateTextEdit.TabStop = false;
            // 
            // actualWARateTextEdit
            // 
            this.actualWARateTextEdit.Location = new System.Drawing.Point(451, 192);
            this.actualWARateTextEdit.Name = "actualWARateTextEdit";
            this.actualWARateTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear) });
            this.actualWARateTextEdit.Properties.DisplayMember = "Rate";
            this.actualWARateTextEdit.Properties.NullText = "";
            this.actualWARateTextEdit.Properties.ValueMember = "Rate";
            this.actualWARateTextEdit.Size = new System.Drawing.Size(166, 20);
            this.actualWARateTextEdit.StyleController = this.workItemDetailLayoutControl;
            this.actualWARateTextEdit.TabIndex = 33;
            this.actualWARateTextEdit.TabStop = false;
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.Control = this.serviceInterruptionStartDateEdit;
            this.layoutControlItem50.CustomizationFormText = "Service Interruption Start";
            this.layoutControlItem50.Location = new System.Drawing.Point(0, 121);
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Size = new System.Drawing.Size(282, 24);
            this.layoutControlItem50.Text = "Service Interruption Start:";
            this.layoutControlItem50.TextSize = new System.Drawing.Size(50, 20);
            // 
            // layoutControlItem51
            // 
            this.layoutControlItem51.Control = this.serviceInterruptionEndDateEdit;
            this.layoutControlItem51.CustomizationFormText = "Service Interruption End";
            this.layoutControlItem51.Location = new System.Drawing.Point(0, 121);
            this.layoutControlItem51.Name = "layoutControlItem51";
            this.layoutControlItem51.Size = new System.Drawing.Size(282, 24);
            this.layoutControlItem51.Text = "Service Interruption End:";
        }
    }
}

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views
{
    partial class SkipPMForm
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.assetIDTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.assetNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.programNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.programTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.lastDoneMeterTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.updateDoneMeterTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.lastDoneDateDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.updateDoneDueDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.dueMeterTextEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.dueDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.currentValueMeterTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.currentValueDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLastDoneDateDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCurrentValueDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLastDoneMeter = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUpdateDoneDueDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDueDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMeterDueValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCurrentValueMeter = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUpdateDoneMeter = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.assetIDTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programTypeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastDoneMeterTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateDoneMeterTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastDoneDateDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastDoneDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateDoneDueDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateDoneDueDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dueMeterTextEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentValueMeterTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentValueDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentValueDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLastDoneDateDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCurrentValueDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLastDoneMeter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateDoneDueDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDueDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMeterDueValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCurrentValueMeter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateDoneMeter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // assetIDTextEdit
            // 
            this.assetIDTextEdit.Location = new System.Drawing.Point(89, 7);
            this.assetIDTextEdit.Name = "assetIDTextEdit";
            this.assetIDTextEdit.Properties.ReadOnly = true;
            this.assetIDTextEdit.Size = new System.Drawing.Size(126, 20);
            this.assetIDTextEdit.StyleController = this.layoutControl1;
            this.assetIDTextEdit.TabIndex = 0;
            this.assetIDTextEdit.TabStop = false;
            // 
            // assetNameTextEdit
            // 
            this.assetNameTextEdit.Location = new System.Drawing.Point(301, 7);
            this.assetNameTextEdit.Name = "assetNameTextEdit";
            this.assetNameTextEdit.Properties.ReadOnly = true;
            this.assetNameTextEdit.Size = new System.Drawing.Size(126, 20);
            this.assetNameTextEdit.StyleController = this.layoutControl1;
            this.assetNameTextEdit.TabIndex = 1;
            this.assetNameTextEdit.TabStop = false;
            // 
            // programNameTextEdit
            // 
            this.programNameTextEdit.Location = new System.Drawing.Point(89, 31);
            this.programNameTextEdit.Name = "programNameTextEdit";
            this.programNameTextEdit.Properties.ReadOnly = true;
            this.programNameTextEdit.Size = new System.Drawing.Size(338, 20);
            this.programNameTextEdit.StyleController = this.layoutControl1;
            this.programNameTextEdit.TabIndex = 2;
            this.programNameTextEdit.TabStop = false;
            // 
            // programTypeTextEdit
            // 
            this.programTypeTextEdit.Location = new System.Drawing.Point(89, 55);
            this.programTypeTextEdit.Name = "programTypeTextEdit";
            this.programTypeTextEdit.Properties.ReadOnly = true;
            this.programTypeTextEdit.Size = new System.Drawing.Size(338, 20);
            this.programTypeTextEdit.StyleController = this.layoutControl1;
            this.programTypeTextEdit.TabIndex = 3;
            this.programTypeTextEdit.TabStop = false;
            // 
            // lastDoneMeterTextEdit
            // 
            this.lastDoneMeterTextEdit.Location = new System.Drawing.Point(89, 103);
            this.lastDoneMeterTextEdit.Name = "lastDoneMeterTextEdit";
            this.lastDoneMeterTextEdit.Properties.ReadOnly = true;
            this.lastDoneMeterTextEdit.Size = new System.Drawing.Size(126, 20);
            this.lastDoneMeterTextEdit.StyleController = this.layoutControl1;
            this.lastDoneMeterTextEdit.TabIndex = 1;
            this.lastDoneMeterTextEdit.TabStop = false;
            // 
            // updateDoneMeterTextEdit
            // 
            this.updateDoneMeterTextEdit.Location = new System.Drawing.Point(301, 151);
            this.updateDoneMeterTextEdit.Name = "updateDoneMeterTextEdit";
            this.updateDoneMeterTextEdit.Properties.Mask.EditMask = "n";
            this.updateDoneMeterTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.updateDoneMeterTextEdit.Size = new System.Drawing.Size(126, 20);
            this.updateDoneMeterTextEdit.StyleController = this.layoutControl1;
            this.updateDoneMeterTextEdit.TabIndex = 1;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(335, 201);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(92, 22);
            this.simpleButton1.StyleController = this.layoutControl1;
            this.simpleButton1.TabIndex = 9;
            this.simpleButton1.Text = "Cancel";
            this.simpleButton1.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(239, 201);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(92, 22);
            this.simpleButton2.StyleController = this.layoutControl1;
            this.simpleButton2.TabIndex = 8;
            this.simpleButton2.Text = "OK";
            this.simpleButton2.Click += new System.EventHandler(this.okButton_Click);
            // 
            // lastDoneDateDateEdit
            // 
            this.lastDoneDateDateEdit.EditValue = null;
            this.lastDoneDateDateEdit.Location = new System.Drawing.Point(89, 79);
            this.lastDoneDateDateEdit.Name = "lastDoneDateDateEdit";
            this.lastDoneDateDateEdit.Properties.ReadOnly = true;
            this.lastDoneDateDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.lastDoneDateDateEdit.Size = new System.Drawing.Size(126, 20);
            this.lastDoneDateDateEdit.StyleController = this.layoutControl1;
            this.lastDoneDateDateEdit.TabIndex = 4;
            this.lastDoneDateDateEdit.TabStop = false;
            // 
            // updateDoneDueDateEdit
            // 
            this.updateDoneDueDateEdit.EditValue = null;
            this.updateDoneDueDateEdit.Location = new System.Drawing.Point(301, 127);
            this.updateDoneDueDateEdit.Name = "updateDoneDueDateEdit";
            this.updateDoneDueDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.updateDoneDueDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.updateDoneDueDateEdit.Size = new System.Drawing.Size(126, 20);
            this.updateDoneDueDateEdit.StyleController = this.layoutControl1;
            this.updateDoneDueDateEdit.TabIndex = 7;
            // 
            // dueMeterTextEdit1
            // 
            this.dueMeterTextEdit1.Location = new System.Drawing.Point(301, 103);
            this.dueMeterTextEdit1.Name = "dueMeterTextEdit1";
            this.dueMeterTextEdit1.Properties.ReadOnly = true;
            this.dueMeterTextEdit1.Size = new System.Drawing.Size(126, 20);
            this.dueMeterTextEdit1.StyleController = this.layoutControl1;
            this.dueMeterTextEdit1.TabIndex = 1;
            this.dueMeterTextEdit1.TabStop = false;
            // 
            // dueDateEdit
            // 
            this.dueDateEdit.EditValue = null;
            this.dueDateEdit.Location = new System.Drawing.Point(301, 79);
            this.dueDateEdit.Name = "dueDateEdit";
            this.dueDateEdit.Properties.ReadOnly = true;
            this.dueDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dueDateEdit.Size = new System.Drawing.Size(126, 20);
            this.dueDateEdit.StyleController = this.layoutControl1;
            this.dueDateEdit.TabIndex = 5;
            this.dueDateEdit.TabStop = false;
            // 
            // currentValueMeterTextEdit
            // 
            this.currentValueMeterTextEdit.Location = new System.Drawing.Point(89, 151);
            this.currentValueMeterTextEdit.Name = "currentValueMeterTextEdit";
            this.currentValueMeterTextEdit.Properties.ReadOnly = true;
            this.currentValueMeterTextEdit.Size = new System.Drawing.Size(126, 20);
            this.currentValueMeterTextEdit.StyleController = this.layoutControl1;
            this.currentValueMeterTextEdit.TabIndex = 1;
            this.currentValueMeterTextEdit.TabStop = false;
            // 
            // currentValueDateEdit
            // 
            this.currentValueDateEdit.EditValue = null;
            this.currentValueDateEdit.Location = new System.Drawing.Point(89, 127);
            this.currentValueDateEdit.Name = "currentValueDateEdit";
            this.currentValueDateEdit.Properties.ReadOnly = true;
            this.currentValueDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentValueDateEdit.Size = new System.Drawing.Size(126, 20);
            this.currentValueDateEdit.StyleController = this.layoutControl1;
            this.currentValueDateEdit.TabIndex = 6;
            this.currentValueDateEdit.TabStop = false;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.updateDoneMeterTextEdit);
            this.layoutControl1.Controls.Add(this.currentValueMeterTextEdit);
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControl1.Controls.Add(this.simpleButton2);
            this.layoutControl1.Controls.Add(this.updateDoneDueDateEdit);
            this.layoutControl1.Controls.Add(this.currentValueDateEdit);
            this.layoutControl1.Controls.Add(this.assetNameTextEdit);
            this.layoutControl1.Controls.Add(this.dueDateEdit);
            this.layoutControl1.Controls.Add(this.dueMeterTextEdit1);
            this.layoutControl1.Controls.Add(this.lastDoneDateDateEdit);
            this.layoutControl1.Controls.Add(this.assetIDTextEdit);
            this.layoutControl1.Controls.Add(this.programNameTextEdit);
            this.layoutControl1.Controls.Add(this.programTypeTextEdit);
            this.layoutControl1.Controls.Add(this.lastDoneMeterTextEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(434, 230);
            this.layoutControl1.TabIndex = 10;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.lciLastDoneDateDate,
            this.lciCurrentValueDate,
            this.lciLastDoneMeter,
            this.lciUpdateDoneDueDate,
            this.layoutControlItem7,
            this.lciDueDate,
            this.lciMeterDueValue,
            this.lciUpdateDoneMeter,
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.emptySpaceItem2,
            this.lciCurrentValueMeter,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(434, 230);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.assetIDTextEdit;
            this.layoutControlItem1.CustomizationFormText = "Asset ID:";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(212, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(212, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(212, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Asset ID:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.programNameTextEdit;
            this.layoutControlItem2.CustomizationFormText = "Program Name:";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(424, 24);
            this.layoutControlItem2.Text = "Program Name:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.programTypeTextEdit;
            this.layoutControlItem3.CustomizationFormText = "PM Type:";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(424, 24);
            this.layoutControlItem3.Text = "PM Type:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciLastDoneDateDate
            // 
            this.lciLastDoneDateDate.Control = this.lastDoneDateDateEdit;
            this.lciLastDoneDateDate.CustomizationFormText = "Last Done:";
            this.lciLastDoneDateDate.Location = new System.Drawing.Point(0, 72);
            this.lciLastDoneDateDate.MaxSize = new System.Drawing.Size(212, 24);
            this.lciLastDoneDateDate.MinSize = new System.Drawing.Size(212, 24);
            this.lciLastDoneDateDate.Name = "lciLastDoneDateDate";
            this.lciLastDoneDateDate.Size = new System.Drawing.Size(212, 24);
            this.lciLastDoneDateDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciLastDoneDateDate.Text = "Last Done:";
            this.lciLastDoneDateDate.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciCurrentValueDate
            // 
            this.lciCurrentValueDate.Control = this.currentValueDateEdit;
            this.lciCurrentValueDate.CustomizationFormText = "Current Value:";
            this.lciCurrentValueDate.Location = new System.Drawing.Point(0, 120);
            this.lciCurrentValueDate.MaxSize = new System.Drawing.Size(212, 24);
            this.lciCurrentValueDate.MinSize = new System.Drawing.Size(212, 24);
            this.lciCurrentValueDate.Name = "lciCurrentValueDate";
            this.lciCurrentValueDate.Size = new System.Drawing.Size(212, 24);
            this.lciCurrentValueDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCurrentValueDate.Text = "Current Value:";
            this.lciCurrentValueDate.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciLastDoneMeter
            // 
            this.lciLastDoneMeter.Control = this.lastDoneMeterTextEdit;
            this.lciLastDoneMeter.CustomizationFormText = "Last Done:";
            this.lciLastDoneMeter.Location = new System.Drawing.Point(0, 96);
            this.lciLastDoneMeter.MaxSize = new System.Drawing.Size(212, 24);
            this.lciLastDoneMeter.MinSize = new System.Drawing.Size(212, 24);
            this.lciLastDoneMeter.Name = "lciLastDoneMeter";
            this.lciLastDoneMeter.Size = new System.Drawing.Size(212, 24);
            this.lciLastDoneMeter.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciLastDoneMeter.Text = "Last Done:";
            this.lciLastDoneMeter.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciUpdateDoneDueDate
            // 
            this.lciUpdateDoneDueDate.Control = this.updateDoneDueDateEdit;
            this.lciUpdateDoneDueDate.CustomizationFormText = "Next Due Value:";
            this.lciUpdateDoneDueDate.Location = new System.Drawing.Point(212, 120);
            this.lciUpdateDoneDueDate.MaxSize = new System.Drawing.Size(212, 24);
            this.lciUpdateDoneDueDate.MinSize = new System.Drawing.Size(212, 24);
            this.lciUpdateDoneDueDate.Name = "lciUpdateDoneDueDate";
            this.lciUpdateDoneDueDate.Size = new System.Drawing.Size(212, 24);
            this.lciUpdateDoneDueDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciUpdateDoneDueDate.Text = "Next Due Value:";
            this.lciUpdateDoneDueDate.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.assetNameTextEdit;
            this.layoutControlItem7.CustomizationFormText = "Asset Name:";
            this.layoutControlItem7.Location = new System.Drawing.Point(212, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(212, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(212, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(212, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Asset Name:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciDueDate
            // 
            this.lciDueDate.Control = this.dueDateEdit;
            this.lciDueDate.CustomizationFormText = "Due Value:";
            this.lciDueDate.Location = new System.Drawing.Point(212, 72);
            this.lciDueDate.MaxSize = new System.Drawing.Size(212, 24);
            this.lciDueDate.MinSize = new System.Drawing.Size(212, 24);
            this.lciDueDate.Name = "lciDueDate";
            this.lciDueDate.Size = new System.Drawing.Size(212, 24);
            this.lciDueDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDueDate.Text = "Due Value:";
            this.lciDueDate.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciMeterDueValue
            // 
            this.lciMeterDueValue.Control = this.dueMeterTextEdit1;
            this.lciMeterDueValue.CustomizationFormText = "Due Value:";
            this.lciMeterDueValue.Location = new System.Drawing.Point(212, 96);
            this.lciMeterDueValue.MaxSize = new System.Drawing.Size(212, 24);
            this.lciMeterDueValue.MinSize = new System.Drawing.Size(212, 24);
            this.lciMeterDueValue.Name = "lciMeterDueValue";
            this.lciMeterDueValue.Size = new System.Drawing.Size(212, 24);
            this.lciMeterDueValue.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciMeterDueValue.Text = "Due Value:";
            this.lciMeterDueValue.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButton2;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(232, 194);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(96, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.simpleButton1;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(328, 194);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(96, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // lciCurrentValueMeter
            // 
            this.lciCurrentValueMeter.Control = this.currentValueMeterTextEdit;
            this.lciCurrentValueMeter.CustomizationFormText = "Current Value:";
            this.lciCurrentValueMeter.Location = new System.Drawing.Point(0, 144);
            this.lciCurrentValueMeter.MaxSize = new System.Drawing.Size(212, 24);
            this.lciCurrentValueMeter.MinSize = new System.Drawing.Size(212, 24);
            this.lciCurrentValueMeter.Name = "lciCurrentValueMeter";
            this.lciCurrentValueMeter.Size = new System.Drawing.Size(212, 24);
            this.lciCurrentValueMeter.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCurrentValueMeter.Text = "Current Value:";
            this.lciCurrentValueMeter.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciUpdateDoneMeter
            // 
            this.lciUpdateDoneMeter.Control = this.updateDoneMeterTextEdit;
            this.lciUpdateDoneMeter.CustomizationFormText = "Next Due Value:";
            this.lciUpdateDoneMeter.Location = new System.Drawing.Point(212, 144);
            this.lciUpdateDoneMeter.MaxSize = new System.Drawing.Size(212, 24);
            this.lciUpdateDoneMeter.MinSize = new System.Drawing.Size(212, 24);
            this.lciUpdateDoneMeter.Name = "lciUpdateDoneMeter";
            this.lciUpdateDoneMeter.Size = new System.Drawing.Size(212, 24);
            this.lciUpdateDoneMeter.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciUpdateDoneMeter.Text = "Next Due Value:";
            this.lciUpdateDoneMeter.TextSize = new System.Drawing.Size(78, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 194);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(232, 26);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 168);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(424, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SkipPMForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 230);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "SkipPMForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Skip PM Form";
            this.Load += new System.EventHandler(this.SkipPMForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.assetIDTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programTypeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastDoneMeterTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateDoneMeterTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastDoneDateDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastDoneDateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateDoneDueDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateDoneDueDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dueMeterTextEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentValueMeterTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentValueDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentValueDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLastDoneDateDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCurrentValueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLastDoneMeter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateDoneDueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMeterDueValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCurrentValueMeter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateDoneMeter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit assetIDTextEdit;
        private DevExpress.XtraEditors.TextEdit assetNameTextEdit;
        private DevExpress.XtraEditors.TextEdit programNameTextEdit;
        private DevExpress.XtraEditors.TextEdit programTypeTextEdit;
        private DevExpress.XtraEditors.TextEdit lastDoneMeterTextEdit;
        private DevExpress.XtraEditors.TextEdit updateDoneMeterTextEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.DateEdit lastDoneDateDateEdit;
        private DevExpress.XtraEditors.DateEdit updateDoneDueDateEdit;
        private DevExpress.XtraEditors.TextEdit dueMeterTextEdit1;
        private DevExpress.XtraEditors.DateEdit dueDateEdit;
        private DevExpress.XtraEditors.TextEdit currentValueMeterTextEdit;
        private DevExpress.XtraEditors.DateEdit currentValueDateEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem lciLastDoneDateDate;
        private DevExpress.XtraLayout.LayoutControlItem lciCurrentValueDate;
        private DevExpress.XtraLayout.LayoutControlItem lciLastDoneMeter;
        private DevExpress.XtraLayout.LayoutControlItem lciUpdateDoneDueDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem lciDueDate;
        private DevExpress.XtraLayout.LayoutControlItem lciMeterDueValue;
        private DevExpress.XtraLayout.LayoutControlItem lciUpdateDoneMeter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem lciCurrentValueMeter;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
                

    }
}

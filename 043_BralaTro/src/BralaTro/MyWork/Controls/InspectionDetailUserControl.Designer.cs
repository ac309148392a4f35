namespace MyData.MyWork.Controls
{
    partial class InspectionDetailUserControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InspectionDetailUserControl));
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            this.inspectionLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.PurchaseOrderIdtextEdit = new DevExpress.XtraEditors.TextEdit();
            this.invoiceNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.externalIDTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.externalTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.createCaseButton = new DevExpress.XtraEditors.SimpleButton();
            this.inspectionNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.editReportButton = new DevExpress.XtraEditors.SimpleButton();
            this.createRecurrenceButton = new DevExpress.XtraEditors.SimpleButton();
            this.assetCategoryComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.scheduledDueDateDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.checklistGridControl = new DevExpress.XtraGrid.GridControl();
            this.checklistGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colChecklistName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefectGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefectName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRelatedWorkOrderID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.assetsWorkOrdersUserControl = new MyData.MyWork.Controls.AssetsWorkOrdersInspectionUserControl();
            this.inspectorButtonEdit = new MyData.Components.Contact.ContactButtonEdit();
            this.createdByButtonEdit = new MyData.Components.Contact.ContactButtonEdit();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.printButton = new DevExpress.XtraEditors.SimpleButton();
            this.inspectionCloseDateDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.inspectionCommentsMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.weatherConditionMdComboBox = new MyData.Components.MDComboBoxNS.MDComboBox();
            this.equipmentUsedMdComboBox3 = new MyData.Components.MDComboBoxNS.MDComboBox();
            this.equipmentUsedMdComboBox2 = new MyData.Components.MDComboBoxNS.MDComboBox();
            this.equipmentUsedMdComboBox1 = new MyData.Components.MDComboBoxNS.MDComboBox();
            this.inspectionDateDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.specificInstructionsMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.resetChecklistButton = new DevExpress.XtraEditors.SimpleButton();
            this.setChecklistButton = new DevExpress.XtraEditors.SimpleButton();
            this.checklistNameComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.scheduledDateDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.inspectionTypeMdComboBox = new MyData.Components.MDComboBoxNS.MDComboBox();
            this.sendInspectionButton = new DevExpress.XtraEditors.SimpleButton();
            this.inTimeOfReceivedTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.inTimeOfReceivedDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.statusImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.inIDTextEdit = new MyData.Controls.AutoIdTextBox.AutoIdTextBox();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCreateCaseButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciExternalType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciExternalID = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.item3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRecurrentInspectionItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.errorManager1 = new Cysalix.Controls.Validation.ErrorManager.ErrorManager(this.components);
            this.errorProvider1 = new Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.inspectionLayoutControl)).BeginInit();
            this.inspectionLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PurchaseOrderIdtextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.externalIDTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.externalTypeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduledDueDateDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduledDueDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checklistGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checklistGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.createdByButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionCloseDateDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionCloseDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionCommentsMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weatherConditionMdComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentUsedMdComboBox3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentUsedMdComboBox2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentUsedMdComboBox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionDateDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.specificInstructionsMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checklistNameComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduledDateDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduledDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionTypeMdComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inTimeOfReceivedTimeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inTimeOfReceivedDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inTimeOfReceivedDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inIDTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCreateCaseButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExternalType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExternalID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.item3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRecurrentInspectionItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // inspectionLayoutControl
            // 
            this.inspectionLayoutControl.Controls.Add(this.PurchaseOrderIdtextEdit);
            this.inspectionLayoutControl.Controls.Add(this.invoiceNumberTextEdit);
            this.inspectionLayoutControl.Controls.Add(this.externalIDTextEdit);
            this.inspectionLayoutControl.Controls.Add(this.externalTypeTextEdit);
            this.inspectionLayoutControl.Controls.Add(this.createCaseButton);
            this.inspectionLayoutControl.Controls.Add(this.inspectionNameTextEdit);
            this.inspectionLayoutControl.Controls.Add(this.editReportButton);
            this.inspectionLayoutControl.Controls.Add(this.createRecurrenceButton);
            this.inspectionLayoutControl.Controls.Add(this.assetCategoryComboBoxEdit);
            this.inspectionLayoutControl.Controls.Add(this.scheduledDueDateDateEdit);
            this.inspectionLayoutControl.Controls.Add(this.checklistGridControl);
            this.inspectionLayoutControl.Controls.Add(this.assetsWorkOrdersUserControl);
            this.inspectionLayoutControl.Controls.Add(this.inspectorButtonEdit);
            this.inspectionLayoutControl.Controls.Add(this.createdByButtonEdit);
            this.inspectionLayoutControl.Controls.Add(this.okButton);
            this.inspectionLayoutControl.Controls.Add(this.cancelButton);
            this.inspectionLayoutControl.Controls.Add(this.saveButton);
            this.inspectionLayoutControl.Controls.Add(this.printButton);
            this.inspectionLayoutControl.Controls.Add(this.inspectionCloseDateDateEdit);
            this.inspectionLayoutControl.Controls.Add(this.inspectionCommentsMemoEdit);
            this.inspectionLayoutControl.Controls.Add(this.weatherConditionMdComboBox);
            this.inspectionLayoutControl.Controls.Add(this.equipmentUsedMdComboBox3);
            this.inspectionLayoutControl.Controls.Add(this.equipmentUsedMdComboBox2);
            this.inspectionLayoutControl.Controls.Add(this.equipmentUsedMdComboBox1);
            this.inspectionLayoutControl.Controls.Add(this.inspectionDateDateEdit);
            this.inspectionLayoutControl.Controls.Add(this.specificInstructionsMemoEdit);
            this.inspectionLayoutControl.Controls.Add(this.resetChecklistButton);
            this.inspectionLayoutControl.Controls.Add(this.setChecklistButton);
            this.inspectionLayoutControl.Controls.Add(this.checklistNameComboBoxEdit);
            this.inspectionLayoutControl.Controls.Add(this.scheduledDateDateEdit);
            this.inspectionLayoutControl.Controls.Add(this.inspectionTypeMdComboBox);
            this.inspectionLayoutControl.Controls.Add(this.sendInspectionButton);
            this.inspectionLayoutControl.Controls.Add(this.inTimeOfReceivedTimeEdit);
            this.inspectionLayoutControl.Controls.Add(this.inTimeOfReceivedDateEdit);
            this.inspectionLayoutControl.Controls.Add(this.statusImageComboBoxEdit);
            this.inspectionLayoutControl.Controls.Add(this.inIDTextEdit);
            this.inspectionLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inspectionLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.inspectionLayoutControl.Name = "inspectionLayoutControl";
            this.inspectionLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(644, 128, 530, 350);
            this.inspectionLayoutControl.OptionsFocus.AllowFocusControlOnActivatedTabPage = true;
            this.inspectionLayoutControl.OptionsFocus.EnableAutoTabOrder = false;
            this.inspectionLayoutControl.Root = this.layoutControlGroup1;
            this.inspectionLayoutControl.Size = new System.Drawing.Size(874, 579);
            this.inspectionLayoutControl.TabIndex = 0;
            this.inspectionLayoutControl.Text = "layoutControl1";
            // 
            // PurchaseOrderIdtextEdit
            // 
            this.PurchaseOrderIdtextEdit.Location = new System.Drawing.Point(404, 492);
            this.PurchaseOrderIdtextEdit.Name = "PurchaseOrderIdtextEdit";
            this.PurchaseOrderIdtextEdit.Size = new System.Drawing.Size(453, 20);
            this.PurchaseOrderIdtextEdit.StyleController = this.inspectionLayoutControl;
            this.PurchaseOrderIdtextEdit.TabIndex = 31;
            // 
            // invoiceNumberTextEdit
            // 
            this.invoiceNumberTextEdit.Location = new System.Drawing.Point(404, 516);
            this.invoiceNumberTextEdit.Name = "invoiceNumberTextEdit";
            this.invoiceNumberTextEdit.Size = new System.Drawing.Size(453, 20);
            this.invoiceNumberTextEdit.StyleController = this.inspectionLayoutControl;
            this.invoiceNumberTextEdit.TabIndex = 30;
            // 
            // externalIDTextEdit
            // 
            this.externalIDTextEdit.Location = new System.Drawing.Point(644, 42);
            this.externalIDTextEdit.Name = "externalIDTextEdit";
            this.externalIDTextEdit.Properties.ReadOnly = true;
            this.externalIDTextEdit.Size = new System.Drawing.Size(110, 20);
            this.externalIDTextEdit.StyleController = this.inspectionLayoutControl;
            this.externalIDTextEdit.TabIndex = 29;
            // 
            // externalTypeTextEdit
            // 
            this.externalTypeTextEdit.Location = new System.Drawing.Point(443, 42);
            this.externalTypeTextEdit.Name = "externalTypeTextEdit";
            this.externalTypeTextEdit.Properties.ReadOnly = true;
            this.externalTypeTextEdit.Size = new System.Drawing.Size(123, 20);
            this.externalTypeTextEdit.StyleController = this.inspectionLayoutControl;
            this.externalTypeTextEdit.TabIndex = 28;
            // 
            // createCaseButton
            // 
            this.createCaseButton.Location = new System.Drawing.Point(758, 42);
            this.createCaseButton.Name = "createCaseButton";
            this.createCaseButton.Size = new System.Drawing.Size(92, 22);
            this.createCaseButton.StyleController = this.inspectionLayoutControl;
            this.createCaseButton.TabIndex = 27;
            this.createCaseButton.Text = "Create Case";
            this.createCaseButton.Click += new System.EventHandler(this.createCaseButton_Click);
            // 
            // inspectionNameTextEdit
            // 
            this.inspectionNameTextEdit.Location = new System.Drawing.Point(119, 131);
            this.inspectionNameTextEdit.Name = "inspectionNameTextEdit";
            this.inspectionNameTextEdit.Size = new System.Drawing.Size(179, 20);
            this.inspectionNameTextEdit.StyleController = this.inspectionLayoutControl;
            this.inspectionNameTextEdit.TabIndex = 3;
            // 
            // editReportButton
            // 
            this.editReportButton.Location = new System.Drawing.Point(310, 545);
            this.editReportButton.Name = "editReportButton";
            this.editReportButton.Size = new System.Drawing.Size(92, 22);
            this.editReportButton.StyleController = this.inspectionLayoutControl;
            this.editReportButton.TabIndex = 23;
            this.editReportButton.Text = "Edit Report";
            this.editReportButton.Click += new System.EventHandler(this.editReportButton_Click);
            // 
            // createRecurrenceButton
            // 
            this.createRecurrenceButton.Location = new System.Drawing.Point(204, 545);
            this.createRecurrenceButton.Name = "createRecurrenceButton";
            this.createRecurrenceButton.Size = new System.Drawing.Size(102, 22);
            this.createRecurrenceButton.StyleController = this.inspectionLayoutControl;
            this.createRecurrenceButton.TabIndex = 22;
            this.createRecurrenceButton.Text = "Create Recurrence";
            this.createRecurrenceButton.Click += new System.EventHandler(this.createRecurrenceButton_Click);
            // 
            // assetCategoryComboBoxEdit
            // 
            this.assetCategoryComboBoxEdit.Location = new System.Drawing.Point(119, 179);
            this.assetCategoryComboBoxEdit.Name = "assetCategoryComboBoxEdit";
            this.assetCategoryComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.assetCategoryComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.assetCategoryComboBoxEdit.Size = new System.Drawing.Size(179, 20);
            this.assetCategoryComboBoxEdit.StyleController = this.inspectionLayoutControl;
            this.assetCategoryComboBoxEdit.TabIndex = 5;
            this.assetCategoryComboBoxEdit.EditValueChanged += new System.EventHandler(this.assetCategoryComboBoxEdit_EditValueChanged);
            this.assetCategoryComboBoxEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.assetCategoryComboBoxEdit_EditValueChanging);
            // 
            // scheduledDueDateDateEdit
            // 
            this.scheduledDueDateDateEdit.EditValue = null;
            this.scheduledDueDateDateEdit.Location = new System.Drawing.Point(686, 161);
            this.scheduledDueDateDateEdit.Name = "scheduledDueDateDateEdit";
            this.scheduledDueDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.scheduledDueDateDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.scheduledDueDateDateEdit.Size = new System.Drawing.Size(159, 20);
            this.scheduledDueDateDateEdit.StyleController = this.inspectionLayoutControl;
            this.scheduledDueDateDateEdit.TabIndex = 10;
            // 
            // checklistGridControl
            // 
            this.checklistGridControl.Location = new System.Drawing.Point(17, 229);
            this.checklistGridControl.MainView = this.checklistGridView;
            this.checklistGridControl.Name = "checklistGridControl";
            this.checklistGridControl.Size = new System.Drawing.Size(281, 307);
            this.checklistGridControl.TabIndex = 10;
            this.checklistGridControl.TabStop = false;
            this.checklistGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.checklistGridView});
            // 
            // checklistGridView
            // 
            this.checklistGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colChecklistName,
            this.colDefectGroup,
            this.colDefectName,
            this.colRelatedWorkOrderID});
            this.checklistGridView.GridControl = this.checklistGridControl;
            this.checklistGridView.GroupCount = 2;
            this.checklistGridView.Name = "checklistGridView";
            this.checklistGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.checklistGridView.OptionsBehavior.Editable = false;
            this.checklistGridView.OptionsDetail.EnableMasterViewMode = false;
            this.checklistGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.checklistGridView.OptionsSelection.MultiSelect = true;
            this.checklistGridView.OptionsView.ShowGroupPanel = false;
            this.checklistGridView.OptionsView.ShowIndicator = false;
            this.checklistGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colChecklistName, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDefectGroup, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colChecklistName
            // 
            this.colChecklistName.Caption = "Checklist";
            this.colChecklistName.FieldName = "ChecklistName";
            this.colChecklistName.GroupFormat.FormatString = "Checklist: {0}";
            this.colChecklistName.Name = "colChecklistName";
            // 
            // colDefectGroup
            // 
            this.colDefectGroup.Caption = "Defect Group";
            this.colDefectGroup.FieldName = "DefectGroupName";
            this.colDefectGroup.GroupFormat.FormatString = "Defect Group: {0}";
            this.colDefectGroup.Name = "colDefectGroup";
            // 
            // colDefectName
            // 
            this.colDefectName.Caption = "Defect Type";
            this.colDefectName.FieldName = "DefectName";
            this.colDefectName.Name = "colDefectName";
            this.colDefectName.Visible = true;
            this.colDefectName.VisibleIndex = 0;
            // 
            // colRelatedWorkOrderID
            // 
            this.colRelatedWorkOrderID.Caption = "Assigned Work Ticket";
            this.colRelatedWorkOrderID.FieldName = "WorkItem.WorkOrder.ID";
            this.colRelatedWorkOrderID.Name = "colRelatedWorkOrderID";
            // 
            // assetsWorkOrdersUserControl
            // 
            this.assetsWorkOrdersUserControl.Location = new System.Drawing.Point(17, 131);
            this.assetsWorkOrdersUserControl.Name = "assetsWorkOrdersUserControl";
            this.assetsWorkOrdersUserControl.Size = new System.Drawing.Size(840, 405);
            this.assetsWorkOrdersUserControl.TabIndex = 17;
            this.assetsWorkOrdersUserControl.TabStop = false;
            // 
            // inspectorButtonEdit
            // 
            this.inspectorButtonEdit.Location = new System.Drawing.Point(404, 221);
            this.inspectorButtonEdit.Name = "inspectorButtonEdit";
            this.inspectorButtonEdit.Properties.AllowFocused = false;
            this.inspectorButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "Select", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Remove", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, false)});
            this.inspectorButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.inspectorButtonEdit.Size = new System.Drawing.Size(168, 20);
            this.inspectorButtonEdit.StyleController = this.inspectionLayoutControl;
            this.inspectorButtonEdit.TabIndex = 13;
            this.inspectorButtonEdit.TabStop = false;
            this.inspectorButtonEdit.ValidContactIdList = null;
            // 
            // createdByButtonEdit
            // 
            this.createdByButtonEdit.Location = new System.Drawing.Point(81, 68);
            this.createdByButtonEdit.Name = "createdByButtonEdit";
            this.createdByButtonEdit.Properties.AllowFocused = false;
            this.createdByButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "Select", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Remove", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null, false)});
            this.createdByButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.createdByButtonEdit.Size = new System.Drawing.Size(136, 20);
            this.createdByButtonEdit.StyleController = this.inspectionLayoutControl;
            this.createdByButtonEdit.TabIndex = 0;
            this.createdByButtonEdit.TabStop = false;
            this.createdByButtonEdit.ValidContactIdList = null;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(578, 545);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(92, 22);
            this.okButton.StyleController = this.inspectionLayoutControl;
            this.okButton.TabIndex = 24;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(674, 545);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(92, 22);
            this.cancelButton.StyleController = this.inspectionLayoutControl;
            this.cancelButton.TabIndex = 25;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(770, 545);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(92, 22);
            this.saveButton.StyleController = this.inspectionLayoutControl;
            this.saveButton.TabIndex = 26;
            this.saveButton.Text = "Apply";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(12, 545);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(92, 22);
            this.printButton.StyleController = this.inspectionLayoutControl;
            this.printButton.TabIndex = 20;
            this.printButton.Text = "Print";
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // inspectionCloseDateDateEdit
            // 
            this.inspectionCloseDateDateEdit.EditValue = null;
            this.inspectionCloseDateDateEdit.Location = new System.Drawing.Point(686, 185);
            this.inspectionCloseDateDateEdit.Name = "inspectionCloseDateDateEdit";
            this.inspectionCloseDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.inspectionCloseDateDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.inspectionCloseDateDateEdit.Size = new System.Drawing.Size(159, 20);
            this.inspectionCloseDateDateEdit.StyleController = this.inspectionLayoutControl;
            this.inspectionCloseDateDateEdit.TabIndex = 12;
            this.inspectionCloseDateDateEdit.TabStop = false;
            // 
            // inspectionCommentsMemoEdit
            // 
            this.inspectionCommentsMemoEdit.Location = new System.Drawing.Point(302, 412);
            this.inspectionCommentsMemoEdit.Name = "inspectionCommentsMemoEdit";
            this.inspectionCommentsMemoEdit.Size = new System.Drawing.Size(555, 76);
            this.inspectionCommentsMemoEdit.StyleController = this.inspectionLayoutControl;
            this.inspectionCommentsMemoEdit.TabIndex = 19;
            // 
            // weatherConditionMdComboBox
            // 
            this.weatherConditionMdComboBox.Location = new System.Drawing.Point(404, 346);
            this.weatherConditionMdComboBox.Name = "weatherConditionMdComboBox";
            this.weatherConditionMdComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.weatherConditionMdComboBox.Properties.ShortDescription = "Weather Conditions";
            this.weatherConditionMdComboBox.Size = new System.Drawing.Size(164, 20);
            this.weatherConditionMdComboBox.StyleController = this.inspectionLayoutControl;
            toolTipTitleItem1.Text = "Current Value";
            superToolTip1.Items.Add(toolTipTitleItem1);
            toolTipItem1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            toolTipItem1.Appearance.Options.UseImage = true;
            toolTipItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolTipItem1.Image")));
            toolTipItem1.LeftIndent = 15;
            superToolTip1.Items.Add(toolTipItem1);
            this.weatherConditionMdComboBox.SuperTip = superToolTip1;
            this.weatherConditionMdComboBox.TabIndex = 15;
            // 
            // equipmentUsedMdComboBox3
            // 
            this.equipmentUsedMdComboBox3.Location = new System.Drawing.Point(674, 370);
            this.equipmentUsedMdComboBox3.Name = "equipmentUsedMdComboBox3";
            this.equipmentUsedMdComboBox3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.equipmentUsedMdComboBox3.Properties.ShortDescription = "Equipment Used 3";
            this.equipmentUsedMdComboBox3.Size = new System.Drawing.Size(183, 20);
            this.equipmentUsedMdComboBox3.StyleController = this.inspectionLayoutControl;
            toolTipTitleItem2.Text = "Current Value";
            superToolTip2.Items.Add(toolTipTitleItem2);
            toolTipItem2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            toolTipItem2.Appearance.Options.UseImage = true;
            toolTipItem2.Image = ((System.Drawing.Image)(resources.GetObject("toolTipItem2.Image")));
            toolTipItem2.LeftIndent = 15;
            superToolTip2.Items.Add(toolTipItem2);
            this.equipmentUsedMdComboBox3.SuperTip = superToolTip2;
            this.equipmentUsedMdComboBox3.TabIndex = 18;
            // 
            // equipmentUsedMdComboBox2
            // 
            this.equipmentUsedMdComboBox2.Location = new System.Drawing.Point(404, 370);
            this.equipmentUsedMdComboBox2.Name = "equipmentUsedMdComboBox2";
            this.equipmentUsedMdComboBox2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.equipmentUsedMdComboBox2.Properties.ShortDescription = "Equipment Used 2";
            this.equipmentUsedMdComboBox2.Size = new System.Drawing.Size(164, 20);
            this.equipmentUsedMdComboBox2.StyleController = this.inspectionLayoutControl;
            toolTipTitleItem3.Text = "Current Value";
            superToolTip3.Items.Add(toolTipTitleItem3);
            toolTipItem3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
            toolTipItem3.Appearance.Options.UseImage = true;
            toolTipItem3.Image = ((System.Drawing.Image)(resources.GetObject("toolTipItem3.Image")));
            toolTipItem3.LeftIndent = 15;
            superToolTip3.Items.Add(toolTipItem3);
            this.equipmentUsedMdComboBox2.SuperTip = superToolTip3;
            this.equipmentUsedMdComboBox2.TabIndex = 17;
            // 
            // equipmentUsedMdComboBox1
            // 
            this.equipmentUsedMdComboBox1.Location = new System.Drawing.Point(674, 346);
            this.equipmentUsedMdComboBox1.Name = "equipmentUsedMdComboBox1";
            this.equipmentUsedMdComboBox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.equipmentUsedMdComboBox1.Properties.ShortDescription = "Equipment Used 1";
            this.equipmentUsedMdComboBox1.Size = new System.Drawing.Size(183, 20);
            this.equipmentUsedMdComboBox1.StyleController = this.inspectionLayoutControl;
            toolTipTitleItem4.Text = "Current Value";
            superToolTip4.Items.Add(toolTipTitleItem4);
            toolTipItem4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image3")));
            toolTipItem4.Appearance.Options.UseImage = true;
            toolTipItem4.Image = ((System.Drawing.Image)(resources.GetObject("toolTipItem4.Image")));
            toolTipItem4.LeftIndent = 15;
            superToolTip4.Items.Add(toolTipItem4);
            this.equipmentUsedMdComboBox1.SuperTip = superToolTip4;
            this.equipmentUsedMdComboBox1.TabIndex = 16;
            // 
            // inspectionDateDateEdit
            // 
            this.inspectionDateDateEdit.EditValue = null;
            this.inspectionDateDateEdit.Location = new System.Drawing.Point(426, 185);
            this.inspectionDateDateEdit.Name = "inspectionDateDateEdit";
            this.inspectionDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.inspectionDateDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.inspectionDateDateEdit.Size = new System.Drawing.Size(144, 20);
            this.inspectionDateDateEdit.StyleController = this.inspectionLayoutControl;
            this.inspectionDateDateEdit.TabIndex = 11;
            // 
            // specificInstructionsMemoEdit
            // 
            this.specificInstructionsMemoEdit.Location = new System.Drawing.Point(302, 263);
            this.specificInstructionsMemoEdit.Name = "specificInstructionsMemoEdit";
            this.specificInstructionsMemoEdit.Size = new System.Drawing.Size(555, 79);
            this.specificInstructionsMemoEdit.StyleController = this.inspectionLayoutControl;
            this.specificInstructionsMemoEdit.TabIndex = 14;
            // 
            // resetChecklistButton
            // 
            this.resetChecklistButton.Enabled = false;
            this.resetChecklistButton.Location = new System.Drawing.Point(252, 203);
            this.resetChecklistButton.Name = "resetChecklistButton";
            this.resetChecklistButton.Size = new System.Drawing.Size(46, 22);
            this.resetChecklistButton.StyleController = this.inspectionLayoutControl;
            this.resetChecklistButton.TabIndex = 8;
            this.resetChecklistButton.TabStop = false;
            this.resetChecklistButton.Text = "Reset";
            this.resetChecklistButton.Click += new System.EventHandler(this.resetChecklistButton_Click);
            // 
            // setChecklistButton
            // 
            this.setChecklistButton.Enabled = false;
            this.setChecklistButton.Location = new System.Drawing.Point(202, 203);
            this.setChecklistButton.Name = "setChecklistButton";
            this.setChecklistButton.Size = new System.Drawing.Size(46, 22);
            this.setChecklistButton.StyleController = this.inspectionLayoutControl;
            this.setChecklistButton.TabIndex = 7;
            this.setChecklistButton.Text = "Set";
            this.setChecklistButton.Click += new System.EventHandler(this.setChecklistButton_Click);
            // 
            // checklistNameComboBoxEdit
            // 
            this.checklistNameComboBoxEdit.Location = new System.Drawing.Point(119, 203);
            this.checklistNameComboBoxEdit.Name = "checklistNameComboBoxEdit";
            this.checklistNameComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checklistNameComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.checklistNameComboBoxEdit.Size = new System.Drawing.Size(79, 20);
            this.checklistNameComboBoxEdit.StyleController = this.inspectionLayoutControl;
            this.checklistNameComboBoxEdit.TabIndex = 6;
            // 
            // scheduledDateDateEdit
            // 
            this.scheduledDateDateEdit.EditValue = null;
            this.scheduledDateDateEdit.Location = new System.Drawing.Point(426, 161);
            this.scheduledDateDateEdit.Name = "scheduledDateDateEdit";
            this.scheduledDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.scheduledDateDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.scheduledDateDateEdit.Size = new System.Drawing.Size(144, 20);
            this.scheduledDateDateEdit.StyleController = this.inspectionLayoutControl;
            this.scheduledDateDateEdit.TabIndex = 9;
            // 
            // inspectionTypeMdComboBox
            // 
            this.inspectionTypeMdComboBox.Location = new System.Drawing.Point(119, 155);
            this.inspectionTypeMdComboBox.Name = "inspectionTypeMdComboBox";
            this.inspectionTypeMdComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.inspectionTypeMdComboBox.Properties.ShortDescription = "Inspection Type";
            this.inspectionTypeMdComboBox.Size = new System.Drawing.Size(179, 20);
            this.inspectionTypeMdComboBox.StyleController = this.inspectionLayoutControl;
            toolTipTitleItem5.Text = "Current Value";
            superToolTip5.Items.Add(toolTipTitleItem5);
            toolTipItem5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image4")));
            toolTipItem5.Appearance.Options.UseImage = true;
            toolTipItem5.Image = ((System.Drawing.Image)(resources.GetObject("toolTipItem5.Image")));
            toolTipItem5.LeftIndent = 15;
            superToolTip5.Items.Add(toolTipItem5);
            this.inspectionTypeMdComboBox.SuperTip = superToolTip5;
            this.inspectionTypeMdComboBox.TabIndex = 4;
            // 
            // sendInspectionButton
            // 
            this.sendInspectionButton.Location = new System.Drawing.Point(108, 545);
            this.sendInspectionButton.Name = "sendInspectionButton";
            this.sendInspectionButton.Size = new System.Drawing.Size(92, 22);
            this.sendInspectionButton.StyleController = this.inspectionLayoutControl;
            this.sendInspectionButton.TabIndex = 21;
            this.sendInspectionButton.Text = "Send";
            this.sendInspectionButton.Click += new System.EventHandler(this.sendInspectionButton_Click);
            // 
            // inTimeOfReceivedTimeEdit
            // 
            this.inTimeOfReceivedTimeEdit.EditValue = new System.DateTime(2008, 10, 8, 0, 0, 0, 0);
            this.inTimeOfReceivedTimeEdit.Location = new System.Drawing.Point(401, 68);
            this.inTimeOfReceivedTimeEdit.Name = "inTimeOfReceivedTimeEdit";
            this.inTimeOfReceivedTimeEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.inTimeOfReceivedTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.inTimeOfReceivedTimeEdit.Size = new System.Drawing.Size(100, 20);
            this.inTimeOfReceivedTimeEdit.StyleController = this.inspectionLayoutControl;
            this.inTimeOfReceivedTimeEdit.TabIndex = 2;
            this.inTimeOfReceivedTimeEdit.TabStop = false;
            // 
            // inTimeOfReceivedDateEdit
            // 
            this.inTimeOfReceivedDateEdit.EditValue = null;
            this.inTimeOfReceivedDateEdit.Location = new System.Drawing.Point(253, 68);
            this.inTimeOfReceivedDateEdit.Name = "inTimeOfReceivedDateEdit";
            this.inTimeOfReceivedDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.inTimeOfReceivedDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.inTimeOfReceivedDateEdit.Size = new System.Drawing.Size(113, 20);
            this.inTimeOfReceivedDateEdit.StyleController = this.inspectionLayoutControl;
            this.inTimeOfReceivedDateEdit.TabIndex = 1;
            this.inTimeOfReceivedDateEdit.TabStop = false;
            // 
            // statusImageComboBoxEdit
            // 
            this.statusImageComboBoxEdit.Location = new System.Drawing.Point(137, 42);
            this.statusImageComboBoxEdit.Name = "statusImageComboBoxEdit";
            this.statusImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Created", WorkManagementProcessStatus.InspectionCreated, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("In Process", WorkManagementProcessStatus.InspectionInprocess, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Closed", WorkManagementProcessStatus.InspectionClosed, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Reopen", WorkManagementProcessStatus.InspectionReopen, 4)});
            this.statusImageComboBoxEdit.Properties.ReadOnly = true;
            this.statusImageComboBoxEdit.Properties.SmallImages = this.imageCollection1;
            this.statusImageComboBoxEdit.Size = new System.Drawing.Size(228, 20);
            this.statusImageComboBoxEdit.StyleController = this.inspectionLayoutControl;
            this.statusImageComboBoxEdit.TabIndex = 1;
            this.statusImageComboBoxEdit.TabStop = false;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // inIDTextEdit
            // 
            this.inIDTextEdit.Location = new System.Drawing.Point(44, 42);
            this.inIDTextEdit.Name = "inIDTextEdit";
            this.inIDTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.inIDTextEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.inIDTextEdit.Properties.ReadOnly = true;
            this.inIDTextEdit.Size = new System.Drawing.Size(89, 20);
            this.inIDTextEdit.StyleController = this.inspectionLayoutControl;
            this.inIDTextEdit.TabIndex = 0;
            this.inIDTextEdit.TabStop = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup2,
            this.tabbedControlGroup1,
            this.layoutControlItem27,
            this.layoutControlItem8,
            this.layoutControlItem29,
            this.lciRecurrentInspectionItem,
            this.layoutControlItem13,
            this.layoutControlItem30,
            this.layoutControlItem28});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(874, 579);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(394, 533);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(172, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "General";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem1,
            this.layoutControlItem31,
            this.lciCreateCaseButton,
            this.lciExternalType,
            this.lciExternalID,
            this.emptySpaceItem2,
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(854, 92);
            this.layoutControlGroup2.Text = "General";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.inIDTextEdit;
            this.layoutControlItem5.CustomizationFormText = "ID";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(113, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(113, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(113, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "ID:";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(15, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.statusImageComboBoxEdit;
            this.layoutControlItem4.CustomizationFormText = "Status";
            this.layoutControlItem4.Location = new System.Drawing.Point(113, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(54, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(232, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Status:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.inTimeOfReceivedTimeEdit;
            this.layoutControlItem1.CustomizationFormText = "Create Time";
            this.layoutControlItem1.Location = new System.Drawing.Point(346, 26);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(135, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(135, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(135, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Time:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(26, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.createdByButtonEdit;
            this.layoutControlItem31.CustomizationFormText = "Create By";
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem31.MaxSize = new System.Drawing.Size(197, 24);
            this.layoutControlItem31.MinSize = new System.Drawing.Size(197, 24);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem31.Text = "Create By:";
            this.layoutControlItem31.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem31.TextSize = new System.Drawing.Size(52, 13);
            this.layoutControlItem31.TextToControlDistance = 5;
            // 
            // lciCreateCaseButton
            // 
            this.lciCreateCaseButton.Control = this.createCaseButton;
            this.lciCreateCaseButton.CustomizationFormText = "layoutControlItem24";
            this.lciCreateCaseButton.Location = new System.Drawing.Point(734, 0);
            this.lciCreateCaseButton.MaxSize = new System.Drawing.Size(96, 26);
            this.lciCreateCaseButton.MinSize = new System.Drawing.Size(96, 26);
            this.lciCreateCaseButton.Name = "lciCreateCaseButton";
            this.lciCreateCaseButton.Size = new System.Drawing.Size(96, 26);
            this.lciCreateCaseButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCreateCaseButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciCreateCaseButton.TextVisible = false;
            this.lciCreateCaseButton.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciExternalType
            // 
            this.lciExternalType.Control = this.externalTypeTextEdit;
            this.lciExternalType.CustomizationFormText = "External Type";
            this.lciExternalType.Location = new System.Drawing.Point(345, 0);
            this.lciExternalType.MaxSize = new System.Drawing.Size(201, 26);
            this.lciExternalType.MinSize = new System.Drawing.Size(201, 26);
            this.lciExternalType.Name = "lciExternalType";
            this.lciExternalType.Size = new System.Drawing.Size(201, 26);
            this.lciExternalType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciExternalType.Text = "External Type:";
            this.lciExternalType.TextSize = new System.Drawing.Size(71, 13);
            // 
            // lciExternalID
            // 
            this.lciExternalID.Control = this.externalIDTextEdit;
            this.lciExternalID.CustomizationFormText = "External ID";
            this.lciExternalID.Location = new System.Drawing.Point(546, 0);
            this.lciExternalID.MaxSize = new System.Drawing.Size(188, 26);
            this.lciExternalID.MinSize = new System.Drawing.Size(188, 26);
            this.lciExternalID.Name = "lciExternalID";
            this.lciExternalID.Size = new System.Drawing.Size(188, 26);
            this.lciExternalID.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciExternalID.Text = "External ID:";
            this.lciExternalID.TextSize = new System.Drawing.Size(71, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(481, 26);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(349, 24);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.inTimeOfReceivedDateEdit;
            this.layoutControlItem2.CustomizationFormText = "Create Date";
            this.layoutControlItem2.Location = new System.Drawing.Point(197, 26);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(149, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(149, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(149, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Date:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.CustomizationFormText = "tabbedControlGroup1";
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 92);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup3;
            this.tabbedControlGroup1.SelectedTabPageIndex = 0;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(854, 441);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlGroup4});
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Info";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem14,
            this.layoutControlItem25,
            this.layoutControlItem9,
            this.layoutControlItem15,
            this.item3,
            this.layoutControlItem6,
            this.emptySpaceItem6,
            this.layoutControlItem3,
            this.layoutControlItem21,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlItem22,
            this.layoutControlItem16,
            this.layoutControlItem35,
            this.layoutControlItem24});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.UseParentOptions;
            this.layoutControlGroup3.Size = new System.Drawing.Size(844, 409);
            this.layoutControlGroup3.Text = "Summary";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.checklistNameComboBoxEdit;
            this.layoutControlItem11.CustomizationFormText = "Checklist Name";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(185, 26);
            this.layoutControlItem11.Text = "Checklist Name:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.setChecklistButton;
            this.layoutControlItem12.CustomizationFormText = "Set Button";
            this.layoutControlItem12.Location = new System.Drawing.Point(185, 72);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(50, 26);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "Set";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.resetChecklistButton;
            this.layoutControlItem14.CustomizationFormText = "Reset Button";
            this.layoutControlItem14.Location = new System.Drawing.Point(235, 72);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(50, 26);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "Reset";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.checklistGridControl;
            this.layoutControlItem25.CustomizationFormText = "Defect List";
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(285, 311);
            this.layoutControlItem25.Text = "Defects";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.inspectionTypeMdComboBox;
            this.layoutControlItem9.CustomizationFormText = "Inspection Type";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(285, 24);
            this.layoutControlItem9.Text = "Inspection Type:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.specificInstructionsMemoEdit;
            this.layoutControlItem15.CustomizationFormText = "Specific Instructions";
            this.layoutControlItem15.Location = new System.Drawing.Point(285, 114);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(559, 101);
            this.layoutControlItem15.Text = "Specific Instruction:";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem15.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(95, 13);
            this.layoutControlItem15.TextToControlDistance = 5;
            // 
            // item3
            // 
            this.item3.CustomizationFormText = "Inspection Date";
            this.item3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17,
            this.layoutControlItem10,
            this.layoutControlItem23,
            this.layoutControlItem32});
            this.item3.Location = new System.Drawing.Point(285, 0);
            this.item3.Name = "item3";
            this.item3.Size = new System.Drawing.Size(559, 90);
            this.item3.Text = "Inspection Date";
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.inspectionDateDateEdit;
            this.layoutControlItem17.CustomizationFormText = "Inspection Start Date";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem17.Text = "Inspection Start Date:";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.scheduledDateDateEdit;
            this.layoutControlItem10.CustomizationFormText = "Scheduled Start Date";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem10.Text = "Scheduled Start Date:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.inspectionCloseDateDateEdit;
            this.layoutControlItem23.CustomizationFormText = "Inspection Close Date";
            this.layoutControlItem23.Location = new System.Drawing.Point(260, 24);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(275, 24);
            this.layoutControlItem23.Text = "Inspection Close Date:";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.scheduledDueDateDateEdit;
            this.layoutControlItem32.CustomizationFormText = "Scheduled Due Date";
            this.layoutControlItem32.Location = new System.Drawing.Point(260, 0);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(275, 24);
            this.layoutControlItem32.Text = "Scheduled Due Date:";
            this.layoutControlItem32.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.inspectorButtonEdit;
            this.layoutControlItem6.CustomizationFormText = "Inspector";
            this.layoutControlItem6.Location = new System.Drawing.Point(285, 90);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(274, 24);
            this.layoutControlItem6.Text = "Inspector:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(99, 13);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(559, 90);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(285, 24);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.assetCategoryComboBoxEdit;
            this.layoutControlItem3.CustomizationFormText = "Asset Category";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(285, 24);
            this.layoutControlItem3.Text = "Asset Category:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.weatherConditionMdComboBox;
            this.layoutControlItem21.CustomizationFormText = "Weather Conditions";
            this.layoutControlItem21.Location = new System.Drawing.Point(285, 215);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(270, 24);
            this.layoutControlItem21.Text = "Weather Conditions:";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.equipmentUsedMdComboBox1;
            this.layoutControlItem18.CustomizationFormText = "Equipment Used - 1";
            this.layoutControlItem18.Location = new System.Drawing.Point(555, 215);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(289, 24);
            this.layoutControlItem18.Text = "Equipment Used - 1:";
            this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(97, 13);
            this.layoutControlItem18.TextToControlDistance = 5;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.equipmentUsedMdComboBox2;
            this.layoutControlItem19.CustomizationFormText = "Equipment Used - 2";
            this.layoutControlItem19.Location = new System.Drawing.Point(285, 239);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(270, 24);
            this.layoutControlItem19.Text = "Equipment Used - 2:";
            this.layoutControlItem19.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(97, 13);
            this.layoutControlItem19.TextToControlDistance = 5;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.equipmentUsedMdComboBox3;
            this.layoutControlItem20.CustomizationFormText = "Equipment Used - 3";
            this.layoutControlItem20.Location = new System.Drawing.Point(555, 239);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(289, 24);
            this.layoutControlItem20.Text = "Equipment Used - 3:";
            this.layoutControlItem20.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(97, 13);
            this.layoutControlItem20.TextToControlDistance = 5;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.inspectionCommentsMemoEdit;
            this.layoutControlItem22.CustomizationFormText = "Inspection  Comments";
            this.layoutControlItem22.Location = new System.Drawing.Point(285, 263);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(559, 98);
            this.layoutControlItem22.Text = "Inspection  Comments:";
            this.layoutControlItem22.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem22.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(110, 13);
            this.layoutControlItem22.TextToControlDistance = 5;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.inspectionNameTextEdit;
            this.layoutControlItem16.CustomizationFormText = "Inspection Name:";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(285, 24);
            this.layoutControlItem16.Text = "Inspection Name:";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.invoiceNumberTextEdit;
            this.layoutControlItem35.CustomizationFormText = "Invoice Number";
            this.layoutControlItem35.Location = new System.Drawing.Point(285, 385);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(559, 24);
            this.layoutControlItem35.Text = "Invoice Number:";
            this.layoutControlItem35.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.PurchaseOrderIdtextEdit;
            this.layoutControlItem24.Location = new System.Drawing.Point(285, 361);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(559, 24);
            this.layoutControlItem24.Text = "Purchase Order Id:";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Inspection Details";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.UseParentOptions;
            this.layoutControlGroup4.Size = new System.Drawing.Size(844, 409);
            this.layoutControlGroup4.Text = "Response";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.assetsWorkOrdersUserControl;
            this.layoutControlItem7.CustomizationFormText = "Assign assests and work tickets";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(844, 409);
            this.layoutControlItem7.Text = "Assign assests and work tickets";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.printButton;
            this.layoutControlItem27.CustomizationFormText = "Print Button";
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 533);
            this.layoutControlItem27.MaxSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem27.MinSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(96, 26);
            this.layoutControlItem27.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem27.Text = "Print";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.sendInspectionButton;
            this.layoutControlItem8.CustomizationFormText = "Send Button";
            this.layoutControlItem8.Location = new System.Drawing.Point(96, 533);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(96, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Send";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.cancelButton;
            this.layoutControlItem29.CustomizationFormText = "Cancel Button";
            this.layoutControlItem29.Location = new System.Drawing.Point(662, 533);
            this.layoutControlItem29.MaxSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem29.MinSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(96, 26);
            this.layoutControlItem29.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem29.Text = "Canel";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextVisible = false;
            // 
            // lciRecurrentInspectionItem
            // 
            this.lciRecurrentInspectionItem.Control = this.createRecurrenceButton;
            this.lciRecurrentInspectionItem.CustomizationFormText = "layoutControlItem33";
            this.lciRecurrentInspectionItem.Location = new System.Drawing.Point(192, 533);
            this.lciRecurrentInspectionItem.MaxSize = new System.Drawing.Size(106, 26);
            this.lciRecurrentInspectionItem.MinSize = new System.Drawing.Size(106, 26);
            this.lciRecurrentInspectionItem.Name = "lciRecurrentInspectionItem";
            this.lciRecurrentInspectionItem.Size = new System.Drawing.Size(106, 26);
            this.lciRecurrentInspectionItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciRecurrentInspectionItem.TextSize = new System.Drawing.Size(0, 0);
            this.lciRecurrentInspectionItem.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.editReportButton;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(298, 533);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(96, 26);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.okButton;
            this.layoutControlItem30.CustomizationFormText = "OK Button";
            this.layoutControlItem30.Location = new System.Drawing.Point(566, 533);
            this.layoutControlItem30.MaxSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem30.MinSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(96, 26);
            this.layoutControlItem30.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem30.Text = "OK";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.saveButton;
            this.layoutControlItem28.CustomizationFormText = "Apply Button";
            this.layoutControlItem28.Location = new System.Drawing.Point(758, 533);
            this.layoutControlItem28.MaxSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem28.MinSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(96, 26);
            this.layoutControlItem28.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem28.Text = "Apply";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextVisible = false;
            // 
            // errorManager1
            // 
            this.errorManager1.ParentContainer = this;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // InspectionDetailUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.inspectionLayoutControl);
            this.Name = "InspectionDetailUserControl";
            this.Size = new System.Drawing.Size(874, 579);
            this.Load += new System.EventHandler(this.InspectionDetailUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.inspectionLayoutControl)).EndInit();
            this.inspectionLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PurchaseOrderIdtextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.externalIDTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.externalTypeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduledDueDateDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduledDueDateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checklistGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checklistGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.createdByButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionCloseDateDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionCloseDateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionCommentsMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weatherConditionMdComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentUsedMdComboBox3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentUsedMdComboBox2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentUsedMdComboBox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionDateDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionDateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.specificInstructionsMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checklistNameComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduledDateDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduledDateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionTypeMdComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inTimeOfReceivedTimeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inTimeOfReceivedDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inTimeOfReceivedDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inIDTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCreateCaseButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExternalType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExternalID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.item3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRecurrentInspectionItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl inspectionLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TimeEdit inTimeOfReceivedTimeEdit;
        private DevExpress.XtraEditors.DateEdit inTimeOfReceivedDateEdit;
        private DevExpress.XtraEditors.ImageComboBoxEdit statusImageComboBoxEdit;
        private MyData.Controls.AutoIdTextBox.AutoIdTextBox inIDTextEdit;
        private Components.MDComboBoxNS.MDComboBox inspectionTypeMdComboBox;
        private DevExpress.XtraEditors.SimpleButton sendInspectionButton;
        private DevExpress.XtraEditors.DateEdit scheduledDateDateEdit;
        private DevExpress.XtraEditors.SimpleButton resetChecklistButton;
        private DevExpress.XtraEditors.SimpleButton setChecklistButton;
        private DevExpress.XtraEditors.ComboBoxEdit checklistNameComboBoxEdit;
        private DevExpress.XtraEditors.MemoEdit specificInstructionsMemoEdit;
        private DevExpress.XtraEditors.DateEdit inspectionDateDateEdit;
        private Components.MDComboBoxNS.MDComboBox equipmentUsedMdComboBox1;
        private Components.MDComboBoxNS.MDComboBox weatherConditionMdComboBox;
        private Components.MDComboBoxNS.MDComboBox equipmentUsedMdComboBox3;
        private Components.MDComboBoxNS.MDComboBox equipmentUsedMdComboBox2;
        private DevExpress.XtraEditors.MemoEdit inspectionCommentsMemoEdit;
        private DevExpress.XtraEditors.DateEdit inspectionCloseDateDateEdit;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton printButton;
        private Components.Contact.ContactButtonEdit createdByButtonEdit;
        private Components.Contact.ContactButtonEdit inspectorButtonEdit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlGroup item3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private AssetsWorkOrdersInspectionUserControl assetsWorkOrdersUserControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraGrid.GridControl checklistGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView checklistGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colChecklistName;
        private DevExpress.XtraGrid.Columns.GridColumn colDefectGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colDefectName;
        private DevExpress.XtraGrid.Columns.GridColumn colRelatedWorkOrderID;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DateEdit scheduledDueDateDateEdit;
        private DevExpress.XtraEditors.ComboBoxEdit assetCategoryComboBoxEdit;
        private DevExpress.XtraEditors.SimpleButton createRecurrenceButton;
        private DevExpress.XtraEditors.SimpleButton editReportButton;
        private DevExpress.XtraLayout.LayoutControlItem lciRecurrentInspectionItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.TextEdit inspectionNameTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.SimpleButton createCaseButton;
        private DevExpress.XtraLayout.LayoutControlItem lciCreateCaseButton;
        private DevExpress.XtraEditors.TextEdit externalIDTextEdit;
        private DevExpress.XtraEditors.TextEdit externalTypeTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem lciExternalType;
        private DevExpress.XtraLayout.LayoutControlItem lciExternalID;
        private DevExpress.XtraEditors.TextEdit invoiceNumberTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private Cysalix.Controls.Validation.ErrorManager.ErrorManager errorManager1;
        private Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider errorProvider1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.TextEdit PurchaseOrderIdtextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;


    }
}

namespace MyData.DeleteAssetCategoryData
{
    partial class DeleteAssetCategoryDataView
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lblDeletionStatus = new DevExpress.XtraEditors.LabelControl();
            this.btnShowLog = new DevExpress.XtraEditors.SimpleButton();
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.lblWarning = new DevExpress.XtraEditors.LabelControl();
            this.btnContinue = new DevExpress.XtraEditors.SimpleButton();
            this.clbOptionalWorkManagementItems = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.clbOptionalMyDataItems = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.clbWorkManagementItems = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.cmbAssetCategory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.clbMyDataItems = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemAssetCategory = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupMyDataItems = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemclbMyDataItems = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemclbOptionalMyDataItems = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupWorkManagement = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemclbWorkOrderItems = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemclbOptionalWorkManagementItems = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupWarning = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItembtnContinue = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemlblWarning = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItembtnCancle = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItembtnDelete = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemResize = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemlblInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItembtnShowLog = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clbOptionalWorkManagementItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbOptionalMyDataItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbWorkManagementItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAssetCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbMyDataItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAssetCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMyDataItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemclbMyDataItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemclbOptionalMyDataItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupWorkManagement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemclbWorkOrderItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemclbOptionalWorkManagementItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItembtnContinue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemlblWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItembtnCancle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItembtnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemResize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemlblInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItembtnShowLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.lblDeletionStatus);
            this.layoutControl1.Controls.Add(this.btnShowLog);
            this.layoutControl1.Controls.Add(this.lblInfo);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnDelete);
            this.layoutControl1.Controls.Add(this.lblWarning);
            this.layoutControl1.Controls.Add(this.btnContinue);
            this.layoutControl1.Controls.Add(this.clbOptionalWorkManagementItems);
            this.layoutControl1.Controls.Add(this.clbOptionalMyDataItems);
            this.layoutControl1.Controls.Add(this.clbWorkManagementItems);
            this.layoutControl1.Controls.Add(this.cmbAssetCategory);
            this.layoutControl1.Controls.Add(this.clbMyDataItems);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(339, 123, 344, 509);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(820, 445);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // lblDeletionStatus
            // 
            this.lblDeletionStatus.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblDeletionStatus.Location = new System.Drawing.Point(12, 411);
            this.lblDeletionStatus.Name = "lblDeletionStatus";
            this.lblDeletionStatus.Size = new System.Drawing.Size(63, 13);
            this.lblDeletionStatus.StyleController = this.layoutControl1;
            this.lblDeletionStatus.TabIndex = 17;
            // 
            // btnShowLog
            // 
            this.btnShowLog.Location = new System.Drawing.Point(602, 411);
            this.btnShowLog.Name = "btnShowLog";
            this.btnShowLog.Size = new System.Drawing.Size(101, 22);
            this.btnShowLog.StyleController = this.layoutControl1;
            this.btnShowLog.TabIndex = 16;
            this.btnShowLog.Text = "&Show Log";
            this.btnShowLog.Click += new System.EventHandler(this.btnShowLog_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblInfo.Location = new System.Drawing.Point(319, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(489, 20);
            this.lblInfo.StyleController = this.layoutControl1;
            this.lblInfo.TabIndex = 15;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(707, 411);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(101, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "&Cancel";
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(494, 411);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(104, 22);
            this.btnDelete.StyleController = this.layoutControl1;
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Text = "&Delete Asset data";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblWarning
            // 
            this.lblWarning.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblWarning.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblWarning.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.lblWarning.Location = new System.Drawing.Point(24, 308);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(772, 46);
            this.lblWarning.StyleController = this.layoutControl1;
            this.lblWarning.TabIndex = 11;
            this.lblWarning.Text = "Do you want to Delete the selected Data?  This action is Irreversible. Please confirm before proceeding further!";
            // 
            // btnContinue
            // 
            this.btnContinue.Enabled = false;
            this.btnContinue.Location = new System.Drawing.Point(695, 358);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(101, 23);
            this.btnContinue.StyleController = this.layoutControl1;
            this.btnContinue.TabIndex = 10;
            this.btnContinue.Text = "C&ontinue";
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // clbOptionalWorkManagementItems
            // 
            this.clbOptionalWorkManagementItems.CheckOnClick = true;
            this.clbOptionalWorkManagementItems.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.clbOptionalWorkManagementItems.HotTrackItems = true;
            this.clbOptionalWorkManagementItems.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
            this.clbOptionalWorkManagementItems.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Checklist", "Checklist"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("WorkActivity", "Work Activity"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("WorkActivityAction", "Work Activity Action"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("WorkActivityResourceItem", "Work Activity Resource Item")});
            this.clbOptionalWorkManagementItems.Location = new System.Drawing.Point(357, 202);
            this.clbOptionalWorkManagementItems.MultiColumn = true;
            this.clbOptionalWorkManagementItems.Name = "clbOptionalWorkManagementItems";
            this.clbOptionalWorkManagementItems.Size = new System.Drawing.Size(439, 58);
            this.clbOptionalWorkManagementItems.StyleController = this.layoutControl1;
            this.clbOptionalWorkManagementItems.TabIndex = 8;
            this.clbOptionalWorkManagementItems.Click += new System.EventHandler(this.clbOptionalWorkManagementItems_Click);
            // 
            // clbOptionalMyDataItems
            // 
            this.clbOptionalMyDataItems.CheckOnClick = true;
            this.clbOptionalMyDataItems.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.clbOptionalMyDataItems.HotTrackItems = true;
            this.clbOptionalMyDataItems.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
            this.clbOptionalMyDataItems.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("ComboBoxItems", "Combo box Items"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("ScalingRules", "Scaling Rules"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("SearchProfile", "Search Profiles")});
            this.clbOptionalMyDataItems.Location = new System.Drawing.Point(498, 84);
            this.clbOptionalMyDataItems.MultiColumn = true;
            this.clbOptionalMyDataItems.Name = "clbOptionalMyDataItems";
            this.clbOptionalMyDataItems.Size = new System.Drawing.Size(298, 54);
            this.clbOptionalMyDataItems.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.clbOptionalMyDataItems.StyleController = this.layoutControl1;
            this.clbOptionalMyDataItems.TabIndex = 7;
            this.clbOptionalMyDataItems.Click += new System.EventHandler(this.clbOptionalMyDataItems_Click);
            // 
            // clbWorkManagementItems
            // 
            this.clbWorkManagementItems.CheckOnClick = true;
            this.clbWorkManagementItems.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
            this.clbWorkManagementItems.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("", "Bill of Quantity Assets", System.Windows.Forms.CheckState.Checked, false),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("", "Inspection Defect Assets", System.Windows.Forms.CheckState.Checked, false),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("PMProgramItems", "PM Program Items", System.Windows.Forms.CheckState.Checked, false),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("", "Work Order Assets", System.Windows.Forms.CheckState.Checked, false),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("WorkManagementAsset", "Work Management Assets", System.Windows.Forms.CheckState.Checked, false)});
            this.clbWorkManagementItems.Location = new System.Drawing.Point(24, 202);
            this.clbWorkManagementItems.MultiColumn = true;
            this.clbWorkManagementItems.Name = "clbWorkManagementItems";
            this.clbWorkManagementItems.Size = new System.Drawing.Size(329, 58);
            this.clbWorkManagementItems.StyleController = this.layoutControl1;
            this.clbWorkManagementItems.TabIndex = 6;
            // 
            // cmbAssetCategory
            // 
            this.cmbAssetCategory.Location = new System.Drawing.Point(127, 12);
            this.cmbAssetCategory.Name = "cmbAssetCategory";
            this.cmbAssetCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbAssetCategory.Size = new System.Drawing.Size(188, 20);
            this.cmbAssetCategory.StyleController = this.layoutControl1;
            this.cmbAssetCategory.TabIndex = 5;
            this.cmbAssetCategory.SelectedIndexChanged += new System.EventHandler(this.cmbAssetCategory_SelectedIndexChanged);
            // 
            // clbMyDataItems
            // 
            this.clbMyDataItems.CheckOnClick = true;
            this.clbMyDataItems.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
            this.clbMyDataItems.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Assessments", "Assessments", System.Windows.Forms.CheckState.Checked, false),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("AssetManager", "Asset Manager", System.Windows.Forms.CheckState.Checked, false),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("SubAssets", "Associated Assets", System.Windows.Forms.CheckState.Checked, false),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Contacts", "Contacts", System.Windows.Forms.CheckState.Checked, false),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Documents", "Documents", System.Windows.Forms.CheckState.Checked, false),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Taxation", "Depr. Schedule", System.Windows.Forms.CheckState.Checked, false),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Indexation", "Indexation", System.Windows.Forms.CheckState.Checked, false),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Photos", "Photos", System.Windows.Forms.CheckState.Checked, false),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Risks", "Risks", System.Windows.Forms.CheckState.Checked, false),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Treatments", "Treatments", System.Windows.Forms.CheckState.Checked, false),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("", "Templates", System.Windows.Forms.CheckState.Checked, false),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("ValuationPeriod_Data", "Valuation Period", System.Windows.Forms.CheckState.Checked, false)});
            this.clbMyDataItems.Location = new System.Drawing.Point(24, 84);
            this.clbMyDataItems.MultiColumn = true;
            this.clbMyDataItems.Name = "clbMyDataItems";
            this.clbMyDataItems.Size = new System.Drawing.Size(470, 54);
            this.clbMyDataItems.StyleController = this.layoutControl1;
            this.clbMyDataItems.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemAssetCategory,
            this.layoutControlGroupMyDataItems,
            this.layoutControlGroupWorkManagement,
            this.layoutControlGroupWarning,
            this.layoutControlItembtnCancle,
            this.layoutControlItembtnDelete,
            this.emptySpaceItem3,
            this.emptySpaceItemResize,
            this.layoutControlItemlblInfo,
            this.layoutControlItembtnShowLog,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(820, 445);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemAssetCategory
            // 
            this.layoutControlItemAssetCategory.Control = this.cmbAssetCategory;
            this.layoutControlItemAssetCategory.CustomizationFormText = "Select Asset Category:";
            this.layoutControlItemAssetCategory.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemAssetCategory.MinSize = new System.Drawing.Size(169, 24);
            this.layoutControlItemAssetCategory.Name = "layoutControlItemAssetCategory";
            this.layoutControlItemAssetCategory.Size = new System.Drawing.Size(307, 24);
            this.layoutControlItemAssetCategory.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAssetCategory.Text = "Select Asset Category:";
            this.layoutControlItemAssetCategory.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlGroupMyDataItems
            // 
            this.layoutControlGroupMyDataItems.CustomizationFormText = "Asset Register Items";
            this.layoutControlGroupMyDataItems.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemclbMyDataItems,
            this.layoutControlItemclbOptionalMyDataItems});
            this.layoutControlGroupMyDataItems.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroupMyDataItems.Name = "layoutControlGroupMyDataItems";
            this.layoutControlGroupMyDataItems.Size = new System.Drawing.Size(800, 118);
            this.layoutControlGroupMyDataItems.Text = "Asset Register Items";
            // 
            // layoutControlItemclbMyDataItems
            // 
            this.layoutControlItemclbMyDataItems.Control = this.clbMyDataItems;
            this.layoutControlItemclbMyDataItems.CustomizationFormText = "layoutControlItemclbMyDataItems";
            this.layoutControlItemclbMyDataItems.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemclbMyDataItems.MaxSize = new System.Drawing.Size(0, 74);
            this.layoutControlItemclbMyDataItems.MinSize = new System.Drawing.Size(115, 74);
            this.layoutControlItemclbMyDataItems.Name = "layoutControlItemclbMyDataItems";
            this.layoutControlItemclbMyDataItems.Size = new System.Drawing.Size(474, 74);
            this.layoutControlItemclbMyDataItems.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemclbMyDataItems.Text = "Items to be Deleted";
            this.layoutControlItemclbMyDataItems.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemclbMyDataItems.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItemclbOptionalMyDataItems
            // 
            this.layoutControlItemclbOptionalMyDataItems.Control = this.clbOptionalMyDataItems;
            this.layoutControlItemclbOptionalMyDataItems.CustomizationFormText = "Optional Items";
            this.layoutControlItemclbOptionalMyDataItems.Location = new System.Drawing.Point(474, 0);
            this.layoutControlItemclbOptionalMyDataItems.MaxSize = new System.Drawing.Size(0, 74);
            this.layoutControlItemclbOptionalMyDataItems.MinSize = new System.Drawing.Size(115, 74);
            this.layoutControlItemclbOptionalMyDataItems.Name = "layoutControlItemclbOptionalMyDataItems";
            this.layoutControlItemclbOptionalMyDataItems.Size = new System.Drawing.Size(302, 74);
            this.layoutControlItemclbOptionalMyDataItems.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemclbOptionalMyDataItems.Text = "Optional Items";
            this.layoutControlItemclbOptionalMyDataItems.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemclbOptionalMyDataItems.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlGroupWorkManagement
            // 
            this.layoutControlGroupWorkManagement.CustomizationFormText = "Work Management Items";
            this.layoutControlGroupWorkManagement.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemclbWorkOrderItems,
            this.layoutControlItemclbOptionalWorkManagementItems});
            this.layoutControlGroupWorkManagement.Location = new System.Drawing.Point(0, 142);
            this.layoutControlGroupWorkManagement.Name = "layoutControlGroupWorkManagement";
            this.layoutControlGroupWorkManagement.Size = new System.Drawing.Size(800, 122);
            this.layoutControlGroupWorkManagement.Text = "Work Management Items";
            // 
            // layoutControlItemclbWorkOrderItems
            // 
            this.layoutControlItemclbWorkOrderItems.Control = this.clbWorkManagementItems;
            this.layoutControlItemclbWorkOrderItems.CustomizationFormText = "Items to be Deleted";
            this.layoutControlItemclbWorkOrderItems.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemclbWorkOrderItems.MaxSize = new System.Drawing.Size(0, 78);
            this.layoutControlItemclbWorkOrderItems.MinSize = new System.Drawing.Size(115, 78);
            this.layoutControlItemclbWorkOrderItems.Name = "layoutControlItemclbWorkOrderItems";
            this.layoutControlItemclbWorkOrderItems.Size = new System.Drawing.Size(333, 78);
            this.layoutControlItemclbWorkOrderItems.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemclbWorkOrderItems.Text = "Items to be Deleted";
            this.layoutControlItemclbWorkOrderItems.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemclbWorkOrderItems.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItemclbOptionalWorkManagementItems
            // 
            this.layoutControlItemclbOptionalWorkManagementItems.Control = this.clbOptionalWorkManagementItems;
            this.layoutControlItemclbOptionalWorkManagementItems.CustomizationFormText = "Optional Items";
            this.layoutControlItemclbOptionalWorkManagementItems.Location = new System.Drawing.Point(333, 0);
            this.layoutControlItemclbOptionalWorkManagementItems.MaxSize = new System.Drawing.Size(0, 78);
            this.layoutControlItemclbOptionalWorkManagementItems.MinSize = new System.Drawing.Size(115, 78);
            this.layoutControlItemclbOptionalWorkManagementItems.Name = "layoutControlItemclbOptionalWorkManagementItems";
            this.layoutControlItemclbOptionalWorkManagementItems.Size = new System.Drawing.Size(443, 78);
            this.layoutControlItemclbOptionalWorkManagementItems.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemclbOptionalWorkManagementItems.Text = "Optional Items";
            this.layoutControlItemclbOptionalWorkManagementItems.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemclbOptionalWorkManagementItems.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlGroupWarning
            // 
            this.layoutControlGroupWarning.AppearanceTabPage.Header.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupWarning.AppearanceTabPage.Header.Options.UseFont = true;
            this.layoutControlGroupWarning.CustomizationFormText = "Deletion Confirmation";
            this.layoutControlGroupWarning.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItembtnContinue,
            this.layoutControlItemlblWarning,
            this.emptySpaceItem2});
            this.layoutControlGroupWarning.Location = new System.Drawing.Point(0, 264);
            this.layoutControlGroupWarning.Name = "layoutControlGroupWarning";
            this.layoutControlGroupWarning.Size = new System.Drawing.Size(800, 121);
            this.layoutControlGroupWarning.Text = "Deletion Confirmation";
            this.layoutControlGroupWarning.TextLocation = DevExpress.Utils.Locations.Default;
            // 
            // layoutControlItembtnContinue
            // 
            this.layoutControlItembtnContinue.Control = this.btnContinue;
            this.layoutControlItembtnContinue.CustomizationFormText = "layoutControlItembtnContinue";
            this.layoutControlItembtnContinue.Location = new System.Drawing.Point(671, 50);
            this.layoutControlItembtnContinue.MaxSize = new System.Drawing.Size(105, 27);
            this.layoutControlItembtnContinue.MinSize = new System.Drawing.Size(105, 27);
            this.layoutControlItembtnContinue.Name = "layoutControlItembtnContinue";
            this.layoutControlItembtnContinue.Size = new System.Drawing.Size(105, 27);
            this.layoutControlItembtnContinue.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItembtnContinue.Text = "layoutControlItembtnContinue";
            this.layoutControlItembtnContinue.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItembtnContinue.TextToControlDistance = 0;
            this.layoutControlItembtnContinue.TextVisible = false;
            // 
            // layoutControlItemlblWarning
            // 
            this.layoutControlItemlblWarning.Control = this.lblWarning;
            this.layoutControlItemlblWarning.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItemlblWarning.CustomizationFormText = "layoutControlItemlblWarning";
            this.layoutControlItemlblWarning.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemlblWarning.MaxSize = new System.Drawing.Size(0, 50);
            this.layoutControlItemlblWarning.MinSize = new System.Drawing.Size(14, 50);
            this.layoutControlItemlblWarning.Name = "layoutControlItemlblWarning";
            this.layoutControlItemlblWarning.Size = new System.Drawing.Size(776, 50);
            this.layoutControlItemlblWarning.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemlblWarning.Text = "layoutControlItemlblWarning";
            this.layoutControlItemlblWarning.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemlblWarning.TextToControlDistance = 0;
            this.layoutControlItemlblWarning.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 50);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 27);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(104, 27);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(671, 27);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItembtnCancle
            // 
            this.layoutControlItembtnCancle.Control = this.btnCancel;
            this.layoutControlItembtnCancle.CustomizationFormText = "layoutControlItembtnCancle";
            this.layoutControlItembtnCancle.Location = new System.Drawing.Point(695, 399);
            this.layoutControlItembtnCancle.MaxSize = new System.Drawing.Size(105, 26);
            this.layoutControlItembtnCancle.MinSize = new System.Drawing.Size(105, 26);
            this.layoutControlItembtnCancle.Name = "layoutControlItembtnCancle";
            this.layoutControlItembtnCancle.Size = new System.Drawing.Size(105, 26);
            this.layoutControlItembtnCancle.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItembtnCancle.Text = "layoutControlItembtnCancle";
            this.layoutControlItembtnCancle.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItembtnCancle.TextToControlDistance = 0;
            this.layoutControlItembtnCancle.TextVisible = false;
            // 
            // layoutControlItembtnDelete
            // 
            this.layoutControlItembtnDelete.Control = this.btnDelete;
            this.layoutControlItembtnDelete.CustomizationFormText = "layoutControlItembtnDelete";
            this.layoutControlItembtnDelete.Location = new System.Drawing.Point(482, 399);
            this.layoutControlItembtnDelete.MaxSize = new System.Drawing.Size(108, 26);
            this.layoutControlItembtnDelete.MinSize = new System.Drawing.Size(108, 26);
            this.layoutControlItembtnDelete.Name = "layoutControlItembtnDelete";
            this.layoutControlItembtnDelete.Size = new System.Drawing.Size(108, 26);
            this.layoutControlItembtnDelete.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItembtnDelete.Text = "layoutControlItembtnDelete";
            this.layoutControlItembtnDelete.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItembtnDelete.TextToControlDistance = 0;
            this.layoutControlItembtnDelete.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(67, 399);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 26);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(415, 26);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemResize
            // 
            this.emptySpaceItemResize.AllowHotTrack = false;
            this.emptySpaceItemResize.CustomizationFormText = "emptySpaceItemResize";
            this.emptySpaceItemResize.Location = new System.Drawing.Point(0, 385);
            this.emptySpaceItemResize.Name = "emptySpaceItemResize";
            this.emptySpaceItemResize.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItemResize.Size = new System.Drawing.Size(800, 14);
            this.emptySpaceItemResize.Text = "emptySpaceItemResize";
            this.emptySpaceItemResize.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemlblInfo
            // 
            this.layoutControlItemlblInfo.Control = this.lblInfo;
            this.layoutControlItemlblInfo.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItemlblInfo.Location = new System.Drawing.Point(307, 0);
            this.layoutControlItemlblInfo.MinSize = new System.Drawing.Size(14, 4);
            this.layoutControlItemlblInfo.Name = "layoutControlItemlblInfo";
            this.layoutControlItemlblInfo.Size = new System.Drawing.Size(493, 24);
            this.layoutControlItemlblInfo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemlblInfo.Text = "layoutControlItemlblInfo";
            this.layoutControlItemlblInfo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemlblInfo.TextToControlDistance = 0;
            this.layoutControlItemlblInfo.TextVisible = false;
            // 
            // layoutControlItembtnShowLog
            // 
            this.layoutControlItembtnShowLog.Control = this.btnShowLog;
            this.layoutControlItembtnShowLog.CustomizationFormText = "layoutControlItembtnShowLog";
            this.layoutControlItembtnShowLog.Location = new System.Drawing.Point(590, 399);
            this.layoutControlItembtnShowLog.MaxSize = new System.Drawing.Size(105, 26);
            this.layoutControlItembtnShowLog.MinSize = new System.Drawing.Size(105, 26);
            this.layoutControlItembtnShowLog.Name = "layoutControlItembtnShowLog";
            this.layoutControlItembtnShowLog.Size = new System.Drawing.Size(105, 26);
            this.layoutControlItembtnShowLog.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItembtnShowLog.Text = "layoutControlItembtnShowLog";
            this.layoutControlItembtnShowLog.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItembtnShowLog.TextToControlDistance = 0;
            this.layoutControlItembtnShowLog.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblDeletionStatus;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 399);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(67, 26);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // DeleteAssetCategoryDataView
            // 
            this.AcceptButton = this.btnContinue;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(820, 445);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteAssetCategoryDataView";
            this.Text = "Delete Asset Category data";
            this.Shown += new System.EventHandler(this.DeleteAssetCategoryDataView_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clbOptionalWorkManagementItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbOptionalMyDataItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbWorkManagementItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAssetCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbMyDataItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAssetCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMyDataItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemclbMyDataItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemclbOptionalMyDataItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupWorkManagement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemclbWorkOrderItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemclbOptionalWorkManagementItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItembtnContinue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemlblWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItembtnCancle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItembtnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemResize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemlblInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItembtnShowLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckedListBoxControl clbMyDataItems;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemclbMyDataItems;
        private DevExpress.XtraEditors.CheckedListBoxControl clbWorkManagementItems;
        private DevExpress.XtraEditors.ComboBoxEdit cmbAssetCategory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAssetCategory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemclbWorkOrderItems;
        private DevExpress.XtraEditors.CheckedListBoxControl clbOptionalMyDataItems;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMyDataItems;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemclbOptionalMyDataItems;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupWorkManagement;
        private DevExpress.XtraEditors.CheckedListBoxControl clbOptionalWorkManagementItems;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemclbOptionalWorkManagementItems;
        private DevExpress.XtraEditors.LabelControl lblWarning;
        private DevExpress.XtraEditors.SimpleButton btnContinue;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupWarning;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItembtnContinue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemlblWarning;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItembtnCancle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItembtnDelete;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemResize;
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemlblInfo;
        private DevExpress.XtraEditors.SimpleButton btnShowLog;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItembtnShowLog;
        private DevExpress.XtraEditors.LabelControl lblDeletionStatus;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}

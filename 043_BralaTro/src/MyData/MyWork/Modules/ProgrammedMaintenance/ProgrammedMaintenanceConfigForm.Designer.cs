namespace MyData.MyWork.Modules.ProgrammedMaintenance
{
    partial class ProgrammedMaintenanceConfigForm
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
            this.renameGroupButton = new DevExpress.XtraEditors.SimpleButton();
            this.removeGroupButton = new DevExpress.XtraEditors.SimpleButton();
            this.addGroupButton = new DevExpress.XtraEditors.SimpleButton();
            this.duplicateProgramButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.programGroupGridControl = new DevExpress.XtraGrid.GridControl();
            this.programGroupsXpCollection = new DevExpress.Xpo.XPCollection();
            this.unitOfWork1 = new DevExpress.Xpo.UnitOfWork();
            this.programGroupGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProgramGroupID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProgramGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.filterStringLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.valueTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.operatorComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.fieldComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupFilterSTringLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.aggregateFunctionComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mdListComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.removeAggregateConditionButton = new DevExpress.XtraEditors.SimpleButton();
            this.addAggregateConditionButton = new DevExpress.XtraEditors.SimpleButton();
            this.aggregateConditionsGridControl = new DevExpress.XtraGrid.GridControl();
            this.aggregateConditionsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDisplayValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.configureFilterStringButton = new DevExpress.XtraEditors.SimpleButton();
            this.resetProgramButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveProgramButton = new DevExpress.XtraEditors.SimpleButton();
            this.removeProgramButton = new DevExpress.XtraEditors.SimpleButton();
            this.configureGroupFilterStringButton = new DevExpress.XtraEditors.SimpleButton();
            this.workActivityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.workActivityXpCollection = new DevExpress.Xpo.XPCollection();
            this.modeRepeatCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.modeOnceCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.descriptionMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.groupWorkActivityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.programGroupLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.addNewProgramButton = new DevExpress.XtraEditors.SimpleButton();
            this.programDetailTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.programsGridControl = new DevExpress.XtraGrid.GridControl();
            this.programsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProgramDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.assetCategoryListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programGroupGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programGroupsXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfWork1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programGroupGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aggregateFunctionComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdListComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aggregateConditionsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aggregateConditionsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workActivityLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workActivityXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modeRepeatCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modeOnceCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupWorkActivityLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programGroupLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programDetailTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.renameGroupButton);
            this.layoutControl1.Controls.Add(this.removeGroupButton);
            this.layoutControl1.Controls.Add(this.addGroupButton);
            this.layoutControl1.Controls.Add(this.duplicateProgramButton);
            this.layoutControl1.Controls.Add(this.closeButton);
            this.layoutControl1.Controls.Add(this.programGroupGridControl);
            this.layoutControl1.Controls.Add(this.filterStringLabelControl);
            this.layoutControl1.Controls.Add(this.valueTextEdit);
            this.layoutControl1.Controls.Add(this.operatorComboBoxEdit);
            this.layoutControl1.Controls.Add(this.fieldComboBoxEdit);
            this.layoutControl1.Controls.Add(this.groupFilterSTringLabelControl);
            this.layoutControl1.Controls.Add(this.aggregateFunctionComboBoxEdit);
            this.layoutControl1.Controls.Add(this.mdListComboBoxEdit);
            this.layoutControl1.Controls.Add(this.removeAggregateConditionButton);
            this.layoutControl1.Controls.Add(this.addAggregateConditionButton);
            this.layoutControl1.Controls.Add(this.aggregateConditionsGridControl);
            this.layoutControl1.Controls.Add(this.configureFilterStringButton);
            this.layoutControl1.Controls.Add(this.resetProgramButton);
            this.layoutControl1.Controls.Add(this.saveProgramButton);
            this.layoutControl1.Controls.Add(this.removeProgramButton);
            this.layoutControl1.Controls.Add(this.configureGroupFilterStringButton);
            this.layoutControl1.Controls.Add(this.workActivityLookUpEdit);
            this.layoutControl1.Controls.Add(this.modeRepeatCheckEdit);
            this.layoutControl1.Controls.Add(this.modeOnceCheckEdit);
            this.layoutControl1.Controls.Add(this.descriptionMemoEdit);
            this.layoutControl1.Controls.Add(this.groupWorkActivityLookUpEdit);
            this.layoutControl1.Controls.Add(this.programGroupLookUpEdit);
            this.layoutControl1.Controls.Add(this.addNewProgramButton);
            this.layoutControl1.Controls.Add(this.programDetailTextEdit);
            this.layoutControl1.Controls.Add(this.programsGridControl);
            this.layoutControl1.Controls.Add(this.assetCategoryListBoxControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem28,
            this.layoutControlItem30,
            this.layoutControlItem29});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(926, 614);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // renameGroupButton
            // 
            this.renameGroupButton.Enabled = false;
            this.renameGroupButton.Location = new System.Drawing.Point(142, 580);
            this.renameGroupButton.Name = "renameGroupButton";
            this.renameGroupButton.Size = new System.Drawing.Size(50, 22);
            this.renameGroupButton.StyleController = this.layoutControl1;
            this.renameGroupButton.TabIndex = 32;
            this.renameGroupButton.Text = "Rename";
            this.renameGroupButton.Visible = false;
            this.renameGroupButton.Click += new System.EventHandler(this.renameGroupButton_Click);
            // 
            // removeGroupButton
            // 
            this.removeGroupButton.Enabled = false;
            this.removeGroupButton.Location = new System.Drawing.Point(196, 580);
            this.removeGroupButton.Name = "removeGroupButton";
            this.removeGroupButton.Size = new System.Drawing.Size(50, 22);
            this.removeGroupButton.StyleController = this.layoutControl1;
            this.removeGroupButton.TabIndex = 30;
            this.removeGroupButton.Text = "Remove";
            this.removeGroupButton.Click += new System.EventHandler(this.removeGroupButton_Click);
            // 
            // addGroupButton
            // 
            this.addGroupButton.Enabled = false;
            this.addGroupButton.Location = new System.Drawing.Point(84, 580);
            this.addGroupButton.Name = "addGroupButton";
            this.addGroupButton.Size = new System.Drawing.Size(54, 22);
            this.addGroupButton.StyleController = this.layoutControl1;
            this.addGroupButton.TabIndex = 29;
            this.addGroupButton.Text = "Add New";
            this.addGroupButton.Click += new System.EventHandler(this.addGroupButton_Click);
            // 
            // duplicateProgramButton
            // 
            this.duplicateProgramButton.Enabled = false;
            this.duplicateProgramButton.Location = new System.Drawing.Point(667, 173);
            this.duplicateProgramButton.Name = "duplicateProgramButton";
            this.duplicateProgramButton.Size = new System.Drawing.Size(128, 22);
            this.duplicateProgramButton.StyleController = this.layoutControl1;
            this.duplicateProgramButton.TabIndex = 28;
            this.duplicateProgramButton.Text = "Duplicate";
            this.duplicateProgramButton.Click += new System.EventHandler(this.duplicateProgramButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(800, 568);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(102, 22);
            this.closeButton.StyleController = this.layoutControl1;
            this.closeButton.TabIndex = 27;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // programGroupGridControl
            // 
            this.programGroupGridControl.DataSource = this.programGroupsXpCollection;
            this.programGroupGridControl.Location = new System.Drawing.Point(12, 220);
            this.programGroupGridControl.MainView = this.programGroupGridView;
            this.programGroupGridControl.Name = "programGroupGridControl";
            this.programGroupGridControl.Size = new System.Drawing.Size(234, 356);
            this.programGroupGridControl.TabIndex = 31;
            this.programGroupGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.programGroupGridView});
            // 
            // programGroupsXpCollection
            // 
            this.programGroupsXpCollection.ObjectType = typeof(MyData.MyWork.Entity.XPO.MaintenanceProgramGroup);
            this.programGroupsXpCollection.Session = this.unitOfWork1;
            // 
            // programGroupGridView
            // 
            this.programGroupGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colProgramGroupID,
            this.colProgramGroupName});
            this.programGroupGridView.GridControl = this.programGroupGridControl;
            this.programGroupGridView.Name = "programGroupGridView";
            this.programGroupGridView.OptionsBehavior.Editable = false;
            this.programGroupGridView.OptionsDetail.EnableMasterViewMode = false;
            this.programGroupGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.programGroupGridView.OptionsView.ShowGroupPanel = false;
            this.programGroupGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colProgramGroupID, DevExpress.Data.ColumnSortOrder.Descending)});
            this.programGroupGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.programGroupGridView_FocusedRowChanged);
            // 
            // colProgramGroupID
            // 
            this.colProgramGroupID.Caption = "ID";
            this.colProgramGroupID.FieldName = "ID";
            this.colProgramGroupID.Name = "colProgramGroupID";
            this.colProgramGroupID.Visible = true;
            this.colProgramGroupID.VisibleIndex = 0;
            this.colProgramGroupID.Width = 162;
            // 
            // colProgramGroupName
            // 
            this.colProgramGroupName.Caption = "Name";
            this.colProgramGroupName.FieldName = "Name";
            this.colProgramGroupName.Name = "colProgramGroupName";
            this.colProgramGroupName.Visible = true;
            this.colProgramGroupName.VisibleIndex = 1;
            this.colProgramGroupName.Width = 761;
            // 
            // filterStringLabelControl
            // 
            this.filterStringLabelControl.Location = new System.Drawing.Point(377, 353);
            this.filterStringLabelControl.Name = "filterStringLabelControl";
            this.filterStringLabelControl.Size = new System.Drawing.Size(86, 13);
            this.filterStringLabelControl.StyleController = this.layoutControl1;
            this.filterStringLabelControl.TabIndex = 26;
            this.filterStringLabelControl.Text = "No filter string set";
            // 
            // valueTextEdit
            // 
            this.valueTextEdit.Location = new System.Drawing.Point(809, 518);
            this.valueTextEdit.Name = "valueTextEdit";
            this.valueTextEdit.Size = new System.Drawing.Size(93, 20);
            this.valueTextEdit.StyleController = this.layoutControl1;
            this.valueTextEdit.TabIndex = 25;
            // 
            // operatorComboBoxEdit
            // 
            this.operatorComboBoxEdit.EditValue = "is less than";
            this.operatorComboBoxEdit.Location = new System.Drawing.Point(664, 518);
            this.operatorComboBoxEdit.Name = "operatorComboBoxEdit";
            this.operatorComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.operatorComboBoxEdit.Properties.Items.AddRange(new object[] {
            "is less than",
            "is less than or equal to",
            "is greater than",
            "is greater than or equal to"});
            this.operatorComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.operatorComboBoxEdit.Size = new System.Drawing.Size(141, 20);
            this.operatorComboBoxEdit.StyleController = this.layoutControl1;
            this.operatorComboBoxEdit.TabIndex = 24;
            // 
            // fieldComboBoxEdit
            // 
            this.fieldComboBoxEdit.Location = new System.Drawing.Point(540, 518);
            this.fieldComboBoxEdit.Name = "fieldComboBoxEdit";
            this.fieldComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fieldComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fieldComboBoxEdit.Size = new System.Drawing.Size(120, 20);
            this.fieldComboBoxEdit.StyleController = this.layoutControl1;
            this.fieldComboBoxEdit.TabIndex = 23;
            this.fieldComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.fieldComboBoxEdit_SelectedIndexChanged);
            // 
            // groupFilterSTringLabelControl
            // 
            this.groupFilterSTringLabelControl.Location = new System.Drawing.Point(353, 16);
            this.groupFilterSTringLabelControl.Name = "groupFilterSTringLabelControl";
            this.groupFilterSTringLabelControl.Size = new System.Drawing.Size(86, 13);
            this.groupFilterSTringLabelControl.StyleController = this.layoutControl1;
            this.groupFilterSTringLabelControl.TabIndex = 26;
            this.groupFilterSTringLabelControl.Text = "No filter string set";
            // 
            // aggregateFunctionComboBoxEdit
            // 
            this.aggregateFunctionComboBoxEdit.EditValue = "AVG";
            this.aggregateFunctionComboBoxEdit.Location = new System.Drawing.Point(429, 518);
            this.aggregateFunctionComboBoxEdit.Name = "aggregateFunctionComboBoxEdit";
            this.aggregateFunctionComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.aggregateFunctionComboBoxEdit.Properties.Items.AddRange(new object[] {
            "AVG",
            "COUNT",
            "MAX",
            "MIN"});
            this.aggregateFunctionComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.aggregateFunctionComboBoxEdit.Size = new System.Drawing.Size(107, 20);
            this.aggregateFunctionComboBoxEdit.StyleController = this.layoutControl1;
            this.aggregateFunctionComboBoxEdit.TabIndex = 22;
            // 
            // mdListComboBoxEdit
            // 
            this.mdListComboBoxEdit.Location = new System.Drawing.Point(289, 518);
            this.mdListComboBoxEdit.Name = "mdListComboBoxEdit";
            this.mdListComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mdListComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mdListComboBoxEdit.Size = new System.Drawing.Size(136, 20);
            this.mdListComboBoxEdit.StyleController = this.layoutControl1;
            this.mdListComboBoxEdit.TabIndex = 21;
            this.mdListComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.mdListComboBoxEdit_SelectedIndexChanged);
            // 
            // removeAggregateConditionButton
            // 
            this.removeAggregateConditionButton.Enabled = false;
            this.removeAggregateConditionButton.Location = new System.Drawing.Point(801, 542);
            this.removeAggregateConditionButton.Name = "removeAggregateConditionButton";
            this.removeAggregateConditionButton.Size = new System.Drawing.Size(101, 22);
            this.removeAggregateConditionButton.StyleController = this.layoutControl1;
            this.removeAggregateConditionButton.TabIndex = 20;
            this.removeAggregateConditionButton.Text = "Remove";
            this.removeAggregateConditionButton.Click += new System.EventHandler(this.removeAggregateConditionButton_Click);
            // 
            // addAggregateConditionButton
            // 
            this.addAggregateConditionButton.Enabled = false;
            this.addAggregateConditionButton.Location = new System.Drawing.Point(594, 542);
            this.addAggregateConditionButton.Name = "addAggregateConditionButton";
            this.addAggregateConditionButton.Size = new System.Drawing.Size(203, 22);
            this.addAggregateConditionButton.StyleController = this.layoutControl1;
            this.addAggregateConditionButton.TabIndex = 19;
            this.addAggregateConditionButton.Text = "Add Aggregate Condition";
            this.addAggregateConditionButton.Click += new System.EventHandler(this.addAggregateConditionButton_Click);
            // 
            // aggregateConditionsGridControl
            // 
            this.aggregateConditionsGridControl.Location = new System.Drawing.Point(268, 391);
            this.aggregateConditionsGridControl.MainView = this.aggregateConditionsGridView;
            this.aggregateConditionsGridControl.Name = "aggregateConditionsGridControl";
            this.aggregateConditionsGridControl.Size = new System.Drawing.Size(634, 123);
            this.aggregateConditionsGridControl.TabIndex = 18;
            this.aggregateConditionsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.aggregateConditionsGridView});
            // 
            // aggregateConditionsGridView
            // 
            this.aggregateConditionsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDisplayValue});
            this.aggregateConditionsGridView.GridControl = this.aggregateConditionsGridControl;
            this.aggregateConditionsGridView.Name = "aggregateConditionsGridView";
            this.aggregateConditionsGridView.OptionsBehavior.Editable = false;
            this.aggregateConditionsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.aggregateConditionsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.aggregateConditionsGridView.OptionsView.ShowColumnHeaders = false;
            this.aggregateConditionsGridView.OptionsView.ShowGroupPanel = false;
            this.aggregateConditionsGridView.OptionsView.ShowIndicator = false;
            this.aggregateConditionsGridView.RowCountChanged += new System.EventHandler(this.aggregateConditionsGridView_RowCountChanged);
            // 
            // colDisplayValue
            // 
            this.colDisplayValue.Caption = "DisplayValue";
            this.colDisplayValue.FieldName = "DisplayValue";
            this.colDisplayValue.Name = "colDisplayValue";
            this.colDisplayValue.Visible = true;
            this.colDisplayValue.VisibleIndex = 0;
            // 
            // configureFilterStringButton
            // 
            this.configureFilterStringButton.Location = new System.Drawing.Point(467, 349);
            this.configureFilterStringButton.Name = "configureFilterStringButton";
            this.configureFilterStringButton.Size = new System.Drawing.Size(136, 22);
            this.configureFilterStringButton.StyleController = this.layoutControl1;
            this.configureFilterStringButton.TabIndex = 17;
            this.configureFilterStringButton.Text = "Configure Filter String";
            this.configureFilterStringButton.Click += new System.EventHandler(this.configureFilterStringButton_Click);
            // 
            // resetProgramButton
            // 
            this.resetProgramButton.Location = new System.Drawing.Point(693, 568);
            this.resetProgramButton.Name = "resetProgramButton";
            this.resetProgramButton.Size = new System.Drawing.Size(103, 22);
            this.resetProgramButton.StyleController = this.layoutControl1;
            this.resetProgramButton.TabIndex = 15;
            this.resetProgramButton.Text = "Reload";
            this.resetProgramButton.Click += new System.EventHandler(this.resetProgramButton_Click);
            // 
            // saveProgramButton
            // 
            this.saveProgramButton.Location = new System.Drawing.Point(594, 568);
            this.saveProgramButton.Name = "saveProgramButton";
            this.saveProgramButton.Size = new System.Drawing.Size(95, 22);
            this.saveProgramButton.StyleController = this.layoutControl1;
            this.saveProgramButton.TabIndex = 14;
            this.saveProgramButton.Text = "Save";
            this.saveProgramButton.Click += new System.EventHandler(this.saveProgramButton_Click);
            // 
            // removeProgramButton
            // 
            this.removeProgramButton.Location = new System.Drawing.Point(799, 173);
            this.removeProgramButton.Name = "removeProgramButton";
            this.removeProgramButton.Size = new System.Drawing.Size(115, 22);
            this.removeProgramButton.StyleController = this.layoutControl1;
            this.removeProgramButton.TabIndex = 13;
            this.removeProgramButton.Text = "Remove";
            this.removeProgramButton.Click += new System.EventHandler(this.removeProgramButton_Click);
            // 
            // configureGroupFilterStringButton
            // 
            this.configureGroupFilterStringButton.Location = new System.Drawing.Point(244, 12);
            this.configureGroupFilterStringButton.Name = "configureGroupFilterStringButton";
            this.configureGroupFilterStringButton.Size = new System.Drawing.Size(670, 22);
            this.configureGroupFilterStringButton.StyleController = this.layoutControl1;
            this.configureGroupFilterStringButton.TabIndex = 17;
            this.configureGroupFilterStringButton.Text = "Configure Filter String";
            this.configureGroupFilterStringButton.Click += new System.EventHandler(this.configureGroupFilterStringButton_Click);
            // 
            // workActivityLookUpEdit
            // 
            this.workActivityLookUpEdit.Location = new System.Drawing.Point(377, 325);
            this.workActivityLookUpEdit.Name = "workActivityLookUpEdit";
            this.workActivityLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.workActivityLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("WorkActivityName", "Work Activity Name"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("StandardUnitRate", "Unit Rate"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MeasurementUnit", "Measurement Unit")});
            this.workActivityLookUpEdit.Properties.DataSource = this.workActivityXpCollection;
            this.workActivityLookUpEdit.Properties.DisplayMember = "WorkActivityName";
            this.workActivityLookUpEdit.Properties.NullText = "";
            this.workActivityLookUpEdit.Properties.ValueMember = "This";
            this.workActivityLookUpEdit.Size = new System.Drawing.Size(355, 20);
            this.workActivityLookUpEdit.StyleController = this.layoutControl1;
            this.workActivityLookUpEdit.TabIndex = 11;
            // 
            // workActivityXpCollection
            // 
            this.workActivityXpCollection.CriteriaString = "[AssetCategory] = \' \'";
            this.workActivityXpCollection.DisplayableProperties = "This;ID;WorkActivityID;AssetCategory;WorkActivityName;StandardUnitRate;MeasurementU" +
    "nit;AnnualLOE;InventoryQuantity;DataGroup;PlanningDefectItems;ActualDefectItems" +
    ";ResourcesItems";
            this.workActivityXpCollection.ObjectType = typeof(MyData.MyWork.Entity.XPO.WorkActivity);
            this.workActivityXpCollection.Session = this.unitOfWork1;
            // 
            // modeRepeatCheckEdit
            // 
            this.modeRepeatCheckEdit.Location = new System.Drawing.Point(836, 325);
            this.modeRepeatCheckEdit.Name = "modeRepeatCheckEdit";
            this.modeRepeatCheckEdit.Properties.Caption = "Repeat";
            this.modeRepeatCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.modeRepeatCheckEdit.Properties.RadioGroupIndex = 0;
            this.modeRepeatCheckEdit.Size = new System.Drawing.Size(66, 19);
            this.modeRepeatCheckEdit.StyleController = this.layoutControl1;
            this.modeRepeatCheckEdit.TabIndex = 10;
            this.modeRepeatCheckEdit.TabStop = false;
            // 
            // modeOnceCheckEdit
            // 
            this.modeOnceCheckEdit.EditValue = true;
            this.modeOnceCheckEdit.Location = new System.Drawing.Point(784, 325);
            this.modeOnceCheckEdit.Name = "modeOnceCheckEdit";
            this.modeOnceCheckEdit.Properties.Caption = "Once";
            this.modeOnceCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.modeOnceCheckEdit.Properties.RadioGroupIndex = 0;
            this.modeOnceCheckEdit.Size = new System.Drawing.Size(48, 19);
            this.modeOnceCheckEdit.StyleController = this.layoutControl1;
            this.modeOnceCheckEdit.TabIndex = 9;
            this.modeOnceCheckEdit.CheckedChanged += new System.EventHandler(this.programModeCheckEdit_CheckedChanged);
            // 
            // descriptionMemoEdit
            // 
            this.descriptionMemoEdit.Location = new System.Drawing.Point(377, 285);
            this.descriptionMemoEdit.Name = "descriptionMemoEdit";
            this.descriptionMemoEdit.Size = new System.Drawing.Size(525, 36);
            this.descriptionMemoEdit.StyleController = this.layoutControl1;
            this.descriptionMemoEdit.TabIndex = 7;
            // 
            // groupWorkActivityLookUpEdit
            // 
            this.groupWorkActivityLookUpEdit.Location = new System.Drawing.Point(353, 38);
            this.groupWorkActivityLookUpEdit.Name = "groupWorkActivityLookUpEdit";
            this.groupWorkActivityLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.groupWorkActivityLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("WorkActivityName", "Work Activity Name"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("StandardUnitRate", "Unit Rate"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MeasurementUnit", "Measurement Unit")});
            this.groupWorkActivityLookUpEdit.Properties.DataSource = this.workActivityXpCollection;
            this.groupWorkActivityLookUpEdit.Properties.DisplayMember = "WorkActivityName";
            this.groupWorkActivityLookUpEdit.Properties.NullText = "";
            this.groupWorkActivityLookUpEdit.Properties.ValueMember = "This";
            this.groupWorkActivityLookUpEdit.Size = new System.Drawing.Size(561, 20);
            this.groupWorkActivityLookUpEdit.StyleController = this.layoutControl1;
            this.groupWorkActivityLookUpEdit.TabIndex = 11;
            // 
            // programGroupLookUpEdit
            // 
            this.programGroupLookUpEdit.Location = new System.Drawing.Point(377, 237);
            this.programGroupLookUpEdit.Name = "programGroupLookUpEdit";
            this.programGroupLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.programGroupLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.programGroupLookUpEdit.Properties.DataSource = this.programGroupsXpCollection;
            this.programGroupLookUpEdit.Properties.DisplayMember = "Name";
            this.programGroupLookUpEdit.Properties.NullText = "";
            this.programGroupLookUpEdit.Properties.ValueMember = "This";
            this.programGroupLookUpEdit.Size = new System.Drawing.Size(525, 20);
            this.programGroupLookUpEdit.StyleController = this.layoutControl1;
            this.programGroupLookUpEdit.TabIndex = 11;
            // 
            // addNewProgramButton
            // 
            this.addNewProgramButton.Location = new System.Drawing.Point(532, 173);
            this.addNewProgramButton.Name = "addNewProgramButton";
            this.addNewProgramButton.Size = new System.Drawing.Size(131, 22);
            this.addNewProgramButton.StyleController = this.layoutControl1;
            this.addNewProgramButton.TabIndex = 12;
            this.addNewProgramButton.Text = "Add New";
            this.addNewProgramButton.Click += new System.EventHandler(this.addNewProgramButton_Click);
            // 
            // programDetailTextEdit
            // 
            this.programDetailTextEdit.Location = new System.Drawing.Point(377, 261);
            this.programDetailTextEdit.Name = "programDetailTextEdit";
            this.programDetailTextEdit.Size = new System.Drawing.Size(525, 20);
            this.programDetailTextEdit.StyleController = this.layoutControl1;
            this.programDetailTextEdit.TabIndex = 6;
            // 
            // programsGridControl
            // 
            this.programsGridControl.Location = new System.Drawing.Point(256, 12);
            this.programsGridControl.MainView = this.programsGridView;
            this.programsGridControl.Name = "programsGridControl";
            this.programsGridControl.Size = new System.Drawing.Size(658, 157);
            this.programsGridControl.TabIndex = 5;
            this.programsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.programsGridView});
            // 
            // programsGridView
            // 
            this.programsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colName,
            this.colProgramDescription});
            this.programsGridView.GridControl = this.programsGridControl;
            this.programsGridView.Name = "programsGridView";
            this.programsGridView.OptionsBehavior.Editable = false;
            this.programsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.programsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.programsGridView.OptionsView.AutoCalcPreviewLineCount = true;
            this.programsGridView.OptionsView.ShowGroupPanel = false;
            this.programsGridView.PreviewFieldName = "Description";
            this.programsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.programsGridView_FocusedRowChanged);
            this.programsGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.programsGridView_CustomColumnDisplayText);
            // 
            // colID
            // 
            this.colID.Caption = "ID";
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.Visible = true;
            this.colID.VisibleIndex = 0;
            this.colID.Width = 65;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 97;
            // 
            // colProgramDescription
            // 
            this.colProgramDescription.Caption = "Description";
            this.colProgramDescription.FieldName = "Description";
            this.colProgramDescription.Name = "colProgramDescription";
            this.colProgramDescription.Visible = true;
            this.colProgramDescription.VisibleIndex = 2;
            this.colProgramDescription.Width = 462;
            // 
            // assetCategoryListBoxControl
            // 
            this.assetCategoryListBoxControl.Location = new System.Drawing.Point(12, 28);
            this.assetCategoryListBoxControl.Name = "assetCategoryListBoxControl";
            this.assetCategoryListBoxControl.Size = new System.Drawing.Size(234, 172);
            this.assetCategoryListBoxControl.StyleController = this.layoutControl1;
            this.assetCategoryListBoxControl.TabIndex = 4;
            this.assetCategoryListBoxControl.SelectedIndexChanged += new System.EventHandler(this.assetCategoryListBoxControl_SelectedIndexChanged);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.groupFilterSTringLabelControl;
            this.layoutControlItem28.CustomizationFormText = "Group Filter String:";
            this.layoutControlItem28.Location = new System.Drawing.Point(232, 0);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 2);
            this.layoutControlItem28.Size = new System.Drawing.Size(199, 26);
            this.layoutControlItem28.Text = "Group Filter String:";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(105, 13);
            this.layoutControlItem28.TextToControlDistance = 5;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.groupWorkActivityLookUpEdit;
            this.layoutControlItem30.CustomizationFormText = "Group Work Activity:";
            this.layoutControlItem30.Location = new System.Drawing.Point(232, 26);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(674, 24);
            this.layoutControlItem30.Text = "Group Work Activity:";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(105, 13);
            this.layoutControlItem30.TextToControlDistance = 5;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.configureGroupFilterStringButton;
            this.layoutControlItem29.CustomizationFormText = "layoutControlItem29";
            this.layoutControlItem29.Location = new System.Drawing.Point(232, 0);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(674, 26);
            this.layoutControlItem29.Text = "layoutControlItem29";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextToControlDistance = 0;
            this.layoutControlItem29.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlGroup2,
            this.splitterItem2,
            this.splitterItem1,
            this.layoutControlItem2,
            this.layoutControlItem9,
            this.layoutControlItem23,
            this.layoutControlItem5,
            this.emptySpaceItem1,
            this.layoutControlItem24,
            this.emptySpaceItem5,
            this.layoutControlItem25,
            this.layoutControlItem26,
            this.layoutControlItem31});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(926, 614);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.assetCategoryListBoxControl;
            this.layoutControlItem1.CustomizationFormText = "Asset Category";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(238, 192);
            this.layoutControlItem1.Text = "Asset Categories";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Program detail";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem8,
            this.layoutControlItem10,
            this.emptySpaceItem2,
            this.layoutControlItem14,
            this.emptySpaceItem3,
            this.layoutControlItem15,
            this.emptySpaceItem4,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem11,
            this.layoutControlItem22,
            this.layoutControlItem16,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.emptySpaceItem6,
            this.layoutControlItem27});
            this.layoutControlGroup2.Location = new System.Drawing.Point(244, 193);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(662, 401);
            this.layoutControlGroup2.Text = "Program detail";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.programDetailTextEdit;
            this.layoutControlItem3.CustomizationFormText = "Name";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(638, 24);
            this.layoutControlItem3.Text = "Name:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.descriptionMemoEdit;
            this.layoutControlItem4.CustomizationFormText = "Description";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(638, 40);
            this.layoutControlItem4.Text = "Description:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.workActivityLookUpEdit;
            this.layoutControlItem8.CustomizationFormText = "Work Activity";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 88);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(468, 24);
            this.layoutControlItem8.Text = "Work Activity:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.saveProgramButton;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(326, 331);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(99, 26);
            this.layoutControlItem10.Text = "layoutControlItem10";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 331);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(326, 26);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.aggregateConditionsGridControl;
            this.layoutControlItem14.CustomizationFormText = "Aggregate Conditions";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 138);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(638, 143);
            this.layoutControlItem14.Text = "Aggregate Conditions";
            this.layoutControlItem14.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(105, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(339, 112);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(299, 26);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.addAggregateConditionButton;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(326, 305);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(207, 26);
            this.layoutControlItem15.Text = "layoutControlItem15";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextToControlDistance = 0;
            this.layoutControlItem15.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 305);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(326, 26);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.mdListComboBoxEdit;
            this.layoutControlItem17.CustomizationFormText = "MDList";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 281);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(161, 24);
            this.layoutControlItem17.Text = "List";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(16, 13);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.aggregateFunctionComboBoxEdit;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            this.layoutControlItem18.Location = new System.Drawing.Point(161, 281);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(111, 24);
            this.layoutControlItem18.Text = "layoutControlItem18";
            this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextToControlDistance = 0;
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.fieldComboBoxEdit;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(272, 281);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(124, 24);
            this.layoutControlItem19.Text = "layoutControlItem19";
            this.layoutControlItem19.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextToControlDistance = 0;
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.operatorComboBoxEdit;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            this.layoutControlItem20.Location = new System.Drawing.Point(396, 281);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(145, 24);
            this.layoutControlItem20.Text = "layoutControlItem20";
            this.layoutControlItem20.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextToControlDistance = 0;
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.valueTextEdit;
            this.layoutControlItem21.CustomizationFormText = "layoutControlItem21";
            this.layoutControlItem21.Location = new System.Drawing.Point(541, 281);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(97, 24);
            this.layoutControlItem21.Text = "layoutControlItem21";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextToControlDistance = 0;
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.filterStringLabelControl;
            this.layoutControlItem12.CustomizationFormText = "Filter String: ";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 112);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 2);
            this.layoutControlItem12.Size = new System.Drawing.Size(199, 26);
            this.layoutControlItem12.Text = "Program Filter String: ";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.configureFilterStringButton;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(199, 112);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(140, 26);
            this.layoutControlItem13.Text = "layoutControlItem13";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextToControlDistance = 0;
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.resetProgramButton;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(425, 331);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(107, 26);
            this.layoutControlItem11.Text = "layoutControlItem11";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextToControlDistance = 0;
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.closeButton;
            this.layoutControlItem22.CustomizationFormText = "layoutControlItem22";
            this.layoutControlItem22.Location = new System.Drawing.Point(532, 331);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(106, 26);
            this.layoutControlItem22.Text = "layoutControlItem22";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextToControlDistance = 0;
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.removeAggregateConditionButton;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(533, 305);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(105, 26);
            this.layoutControlItem16.Text = "layoutControlItem16";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextToControlDistance = 0;
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.modeOnceCheckEdit;
            this.layoutControlItem6.CustomizationFormText = "Mode (once)";
            this.layoutControlItem6.Location = new System.Drawing.Point(481, 88);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(87, 24);
            this.layoutControlItem6.Text = "Mode:";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(30, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.modeRepeatCheckEdit;
            this.layoutControlItem7.CustomizationFormText = "Mode (repeat)";
            this.layoutControlItem7.Location = new System.Drawing.Point(568, 88);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(70, 24);
            this.layoutControlItem7.Text = "Mode:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(468, 88);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(13, 24);
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.programGroupLookUpEdit;
            this.layoutControlItem27.CustomizationFormText = "Program Group";
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(638, 24);
            this.layoutControlItem27.Text = "Program Group:";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(105, 13);
            // 
            // splitterItem2
            // 
            this.splitterItem2.AllowHotTrack = true;
            this.splitterItem2.CustomizationFormText = "splitterItem2";
            this.splitterItem2.Location = new System.Drawing.Point(238, 0);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(6, 594);
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(244, 187);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(662, 6);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.programsGridControl;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(244, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(662, 161);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.removeProgramButton;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(787, 161);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(119, 26);
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.duplicateProgramButton;
            this.layoutControlItem23.CustomizationFormText = "layoutControlItem23";
            this.layoutControlItem23.Location = new System.Drawing.Point(655, 161);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(132, 26);
            this.layoutControlItem23.Text = "layoutControlItem23";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextToControlDistance = 0;
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.addNewProgramButton;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(520, 161);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(135, 26);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(244, 161);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(276, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.addGroupButton;
            this.layoutControlItem24.CustomizationFormText = "layoutControlItem24";
            this.layoutControlItem24.Location = new System.Drawing.Point(72, 568);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(58, 26);
            this.layoutControlItem24.Text = "layoutControlItem24";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextToControlDistance = 0;
            this.layoutControlItem24.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 568);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(72, 26);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.removeGroupButton;
            this.layoutControlItem25.CustomizationFormText = "layoutControlItem25";
            this.layoutControlItem25.Location = new System.Drawing.Point(184, 568);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(54, 26);
            this.layoutControlItem25.Text = "layoutControlItem25";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextToControlDistance = 0;
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.programGroupGridControl;
            this.layoutControlItem26.CustomizationFormText = "layoutControlItem26";
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(238, 376);
            this.layoutControlItem26.Text = "Program Groups";
            this.layoutControlItem26.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.renameGroupButton;
            this.layoutControlItem31.CustomizationFormText = "layoutControlItem31";
            this.layoutControlItem31.Location = new System.Drawing.Point(130, 568);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(54, 26);
            this.layoutControlItem31.Text = "layoutControlItem31";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem31.TextToControlDistance = 0;
            this.layoutControlItem31.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem7.Location = new System.Drawing.Point(391, 0);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(515, 28);
            this.emptySpaceItem7.Text = "emptySpaceItem7";
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ProgrammedMaintenanceConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 614);
            this.Controls.Add(this.layoutControl1);
            this.Name = "ProgrammedMaintenanceConfigForm";
            this.Text = "Programmed Maintenance Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.programGroupGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programGroupsXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfWork1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programGroupGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aggregateFunctionComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdListComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aggregateConditionsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aggregateConditionsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workActivityLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workActivityXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modeRepeatCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modeOnceCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupWorkActivityLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programGroupLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programDetailTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl programsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView programsGridView;
        private DevExpress.XtraEditors.ListBoxControl assetCategoryListBoxControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraEditors.MemoEdit descriptionMemoEdit;
        private DevExpress.XtraEditors.TextEdit programDetailTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit modeRepeatCheckEdit;
        private DevExpress.XtraEditors.CheckEdit modeOnceCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.Xpo.UnitOfWork unitOfWork1;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.LookUpEdit workActivityLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton removeProgramButton;
        private DevExpress.XtraEditors.SimpleButton addNewProgramButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton resetProgramButton;
        private DevExpress.XtraEditors.SimpleButton saveProgramButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton configureFilterStringButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.Xpo.XPCollection workActivityXpCollection;
        private DevExpress.XtraGrid.GridControl aggregateConditionsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView aggregateConditionsGridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton removeAggregateConditionButton;
        private DevExpress.XtraEditors.SimpleButton addAggregateConditionButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.ComboBoxEdit operatorComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit fieldComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit aggregateFunctionComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit mdListComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.TextEdit valueTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayValue;
        private DevExpress.XtraEditors.LabelControl filterStringLabelControl;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.SimpleButton duplicateProgramButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.SimpleButton addGroupButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.SimpleButton removeGroupButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraGrid.GridControl programGroupGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView programGroupGridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraGrid.Columns.GridColumn colProgramGroupID;
        private DevExpress.XtraGrid.Columns.GridColumn colProgramGroupName;
        private DevExpress.Xpo.XPCollection programGroupsXpCollection;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.LookUpEdit programGroupLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraGrid.Columns.GridColumn colProgramDescription;
        private DevExpress.XtraEditors.LabelControl groupFilterSTringLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraEditors.SimpleButton configureGroupFilterStringButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraEditors.LookUpEdit groupWorkActivityLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraEditors.SimpleButton renameGroupButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
    }
}

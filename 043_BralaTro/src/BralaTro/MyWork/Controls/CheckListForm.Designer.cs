namespace MyData.MyWork.Controls
{
    partial class CheckListForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit assetCategoryComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.GridControl defectItemGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView defectGroupGridView;
        private DevExpress.XtraEditors.ImageListBoxControl checkListImageListBoxControl;
        private DevExpress.XtraEditors.SimpleButton setDefaultButton;
        private DevExpress.XtraEditors.SimpleButton removeCheckListButton;
        private DevExpress.XtraEditors.SimpleButton addCheckListButton;
        private DevExpress.XtraEditors.SimpleButton renameCheckListButton;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.ComboBoxEdit addNewDefectGroupComboBoxGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.SimpleButton removeItemOrGroupButton;
        private DevExpress.XtraEditors.SimpleButton addNewItemButton;
        private DevExpress.XtraEditors.MemoEdit itemNameMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraEditors.SimpleButton renameItemOrGroupButton;
        private DevExpress.XtraLayout.LayoutControlGroup addNewDefectItemControlGroup;
        private DevExpress.XtraEditors.SimpleButton openAddNewItemGroupButton;
        private DevExpress.Utils.ImageCollection imageCollection;
        private DevExpress.XtraEditors.SimpleButton linkWorkActivityButton;
        private DevExpress.XtraEditors.SimpleButton addDefectItemWorkActivityLinkButton;
        private DevExpress.XtraEditors.LookUpEdit workActivityListLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraGrid.GridControl plannedDefectItemWorkActivityGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView plannedDefectItemWorkActivityGridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.SimpleButton removeWorkActivityLinkButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem14;
        private DevExpress.XtraLayout.LayoutControlGroup linkWorkActivityLayoutControlGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colplannedUniqueID;
        private DevExpress.XtraGrid.Columns.GridColumn colplannedWorkActivityName;
        private DevExpress.XtraGrid.Columns.GridColumn colplannedStandardUnitRate;
        private DevExpress.XtraGrid.Columns.GridColumn colplannedAssetCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colplannedMeasurementUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colplannedDataGroup;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName;
        private DevExpress.XtraGrid.Views.Grid.GridView defectItemGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colDefectItemName;
        private DevExpress.XtraEditors.SimpleButton importChecklistButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.SimpleButton previewAndExportButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem openAddNewItemButtonLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem linkWorkActivityButtonLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckListForm));
            this.defectItemGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDefectItemName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.defectItemGridControl = new DevExpress.XtraGrid.GridControl();
            this.defectGroupGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.previewAndExportButton = new DevExpress.XtraEditors.SimpleButton();
            this.importChecklistButton = new DevExpress.XtraEditors.SimpleButton();
            this.linkWorkActivityButton = new DevExpress.XtraEditors.SimpleButton();
            this.openAddNewItemGroupButton = new DevExpress.XtraEditors.SimpleButton();
            this.renameItemOrGroupButton = new DevExpress.XtraEditors.SimpleButton();
            this.removeItemOrGroupButton = new DevExpress.XtraEditors.SimpleButton();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            this.renameCheckListButton = new DevExpress.XtraEditors.SimpleButton();
            this.setDefaultButton = new DevExpress.XtraEditors.SimpleButton();
            this.removeCheckListButton = new DevExpress.XtraEditors.SimpleButton();
            this.checkListImageListBoxControl = new DevExpress.XtraEditors.ImageListBoxControl();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.addCheckListButton = new DevExpress.XtraEditors.SimpleButton();
            this.assetCategoryComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.removeWorkActivityLinkButton = new DevExpress.XtraEditors.SimpleButton();
            this.plannedDefectItemWorkActivityGridControl = new DevExpress.XtraGrid.GridControl();
            this.plannedDefectItemWorkActivityGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colplannedUniqueID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colplannedWorkActivityName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colplannedStandardUnitRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colplannedAssetCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colplannedMeasurementUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colplannedDataGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.addDefectItemWorkActivityLinkButton = new DevExpress.XtraEditors.SimpleButton();
            this.workActivityListLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.addNewItemButton = new DevExpress.XtraEditors.SimpleButton();
            this.itemNameMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.addNewDefectGroupComboBoxGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.addNewDefectItemControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.linkWorkActivityLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem14 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.openAddNewItemButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.linkWorkActivityButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.defectItemGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defectItemGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defectGroupGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkListImageListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plannedDefectItemWorkActivityGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plannedDefectItemWorkActivityGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workActivityListLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemNameMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewDefectGroupComboBoxGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewDefectItemControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkWorkActivityLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openAddNewItemButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkWorkActivityButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // defectItemGridView
            // 
            this.defectItemGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDefectItemName});
            this.defectItemGridView.GridControl = this.defectItemGridControl;
            this.defectItemGridView.Name = "defectItemGridView";
            this.defectItemGridView.OptionsBehavior.Editable = false;
            this.defectItemGridView.OptionsDetail.EnableMasterViewMode = false;
            this.defectItemGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.defectItemGridView.OptionsView.ShowColumnHeaders = false;
            this.defectItemGridView.OptionsView.ShowDetailButtons = false;
            this.defectItemGridView.OptionsView.ShowGroupPanel = false;
            this.defectItemGridView.OptionsView.ShowIndicator = false;
            this.defectItemGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDefectItemName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.defectItemGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.defectItemGridView_FocusedRowChanged);
            // 
            // colDefectItemName
            // 
            this.colDefectItemName.Caption = "Name";
            this.colDefectItemName.FieldName = "Name";
            this.colDefectItemName.Name = "colDefectItemName";
            this.colDefectItemName.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.colDefectItemName.Visible = true;
            this.colDefectItemName.VisibleIndex = 0;
            // 
            // defectItemGridControl
            // 
            gridLevelNode1.LevelTemplate = this.defectItemGridView;
            gridLevelNode1.RelationName = "DefectItems";
            this.defectItemGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.defectItemGridControl.Location = new System.Drawing.Point(237, 38);
            this.defectItemGridControl.MainView = this.defectGroupGridView;
            this.defectItemGridControl.Name = "defectItemGridControl";
            this.defectItemGridControl.ShowOnlyPredefinedDetails = true;
            this.defectItemGridControl.Size = new System.Drawing.Size(619, 382);
            this.defectItemGridControl.TabIndex = 6;
            this.defectItemGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.defectGroupGridView,
            this.defectItemGridView});
            this.defectItemGridControl.FocusedViewChanged += new DevExpress.XtraGrid.ViewFocusEventHandler(this.defectItemGridControl_FocusedViewChanged);
            // 
            // defectGroupGridView
            // 
            this.defectGroupGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGroupName});
            this.defectGroupGridView.GridControl = this.defectItemGridControl;
            this.defectGroupGridView.Name = "defectGroupGridView";
            this.defectGroupGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.defectGroupGridView.OptionsBehavior.Editable = false;
            this.defectGroupGridView.OptionsCustomization.AllowColumnMoving = false;
            this.defectGroupGridView.OptionsCustomization.AllowColumnResizing = false;
            this.defectGroupGridView.OptionsCustomization.AllowFilter = false;
            this.defectGroupGridView.OptionsCustomization.AllowGroup = false;
            this.defectGroupGridView.OptionsDetail.AllowZoomDetail = false;
            this.defectGroupGridView.OptionsDetail.ShowDetailTabs = false;
            this.defectGroupGridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.defectGroupGridView.OptionsMenu.EnableColumnMenu = false;
            this.defectGroupGridView.OptionsMenu.EnableFooterMenu = false;
            this.defectGroupGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.defectGroupGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.defectGroupGridView.OptionsView.ShowColumnHeaders = false;
            this.defectGroupGridView.OptionsView.ShowGroupPanel = false;
            this.defectGroupGridView.OptionsView.ShowIndicator = false;
            this.defectGroupGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colGroupName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.defectGroupGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.defectItemGridView_FocusedRowChanged);
            // 
            // colGroupName
            // 
            this.colGroupName.Caption = "Name";
            this.colGroupName.DisplayFormat.FormatString = "Defect Group: {0}";
            this.colGroupName.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colGroupName.FieldName = "Name";
            this.colGroupName.Name = "colGroupName";
            this.colGroupName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colGroupName.Visible = true;
            this.colGroupName.VisibleIndex = 0;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.previewAndExportButton);
            this.layoutControl1.Controls.Add(this.importChecklistButton);
            this.layoutControl1.Controls.Add(this.linkWorkActivityButton);
            this.layoutControl1.Controls.Add(this.openAddNewItemGroupButton);
            this.layoutControl1.Controls.Add(this.renameItemOrGroupButton);
            this.layoutControl1.Controls.Add(this.removeItemOrGroupButton);
            this.layoutControl1.Controls.Add(this.buttonClose);
            this.layoutControl1.Controls.Add(this.renameCheckListButton);
            this.layoutControl1.Controls.Add(this.setDefaultButton);
            this.layoutControl1.Controls.Add(this.removeCheckListButton);
            this.layoutControl1.Controls.Add(this.checkListImageListBoxControl);
            this.layoutControl1.Controls.Add(this.addCheckListButton);
            this.layoutControl1.Controls.Add(this.assetCategoryComboBoxEdit);
            this.layoutControl1.Controls.Add(this.removeWorkActivityLinkButton);
            this.layoutControl1.Controls.Add(this.plannedDefectItemWorkActivityGridControl);
            this.layoutControl1.Controls.Add(this.addDefectItemWorkActivityLinkButton);
            this.layoutControl1.Controls.Add(this.workActivityListLookUpEdit);
            this.layoutControl1.Controls.Add(this.addNewItemButton);
            this.layoutControl1.Controls.Add(this.itemNameMemoEdit);
            this.layoutControl1.Controls.Add(this.addNewDefectGroupComboBoxGroup);
            this.layoutControl1.Controls.Add(this.defectItemGridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1024, 193, 424, 496);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(868, 542);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // previewAndExportButton
            // 
            this.previewAndExportButton.Location = new System.Drawing.Point(682, 12);
            this.previewAndExportButton.Name = "previewAndExportButton";
            this.previewAndExportButton.Size = new System.Drawing.Size(174, 22);
            this.previewAndExportButton.StyleController = this.layoutControl1;
            this.previewAndExportButton.TabIndex = 47;
            this.previewAndExportButton.Text = "Checklist Preview and Export";
            this.previewAndExportButton.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // importChecklistButton
            // 
            this.importChecklistButton.Location = new System.Drawing.Point(504, 12);
            this.importChecklistButton.Name = "importChecklistButton";
            this.importChecklistButton.Size = new System.Drawing.Size(174, 22);
            this.importChecklistButton.StyleController = this.layoutControl1;
            this.importChecklistButton.TabIndex = 46;
            this.importChecklistButton.Text = "Import Checklist";
            this.importChecklistButton.Visible = false;
            this.importChecklistButton.Click += new System.EventHandler(this.importChecklistButton_Click);
            // 
            // linkWorkActivityButton
            // 
            this.linkWorkActivityButton.Location = new System.Drawing.Point(760, 424);
            this.linkWorkActivityButton.Name = "linkWorkActivityButton";
            this.linkWorkActivityButton.Size = new System.Drawing.Size(96, 22);
            this.linkWorkActivityButton.StyleController = this.layoutControl1;
            this.linkWorkActivityButton.TabIndex = 40;
            this.linkWorkActivityButton.Text = "Link Work Activity";
            this.linkWorkActivityButton.Click += new System.EventHandler(this.linkWorkActivityButton_Click);
            // 
            // openAddNewItemGroupButton
            // 
            this.openAddNewItemGroupButton.Location = new System.Drawing.Point(460, 424);
            this.openAddNewItemGroupButton.Name = "openAddNewItemGroupButton";
            this.openAddNewItemGroupButton.Size = new System.Drawing.Size(96, 22);
            this.openAddNewItemGroupButton.StyleController = this.layoutControl1;
            this.openAddNewItemGroupButton.TabIndex = 38;
            this.openAddNewItemGroupButton.Text = "Add New";
            this.openAddNewItemGroupButton.Click += new System.EventHandler(this.openAddNewItemGroupButton_Click);
            // 
            // renameItemOrGroupButton
            // 
            this.renameItemOrGroupButton.Location = new System.Drawing.Point(560, 424);
            this.renameItemOrGroupButton.Name = "renameItemOrGroupButton";
            this.renameItemOrGroupButton.Size = new System.Drawing.Size(96, 22);
            this.renameItemOrGroupButton.StyleController = this.layoutControl1;
            this.renameItemOrGroupButton.TabIndex = 37;
            this.renameItemOrGroupButton.Text = "Rename";
            this.renameItemOrGroupButton.Click += new System.EventHandler(this.renameItemOrGroupButton_Click);
            // 
            // removeItemOrGroupButton
            // 
            this.removeItemOrGroupButton.Location = new System.Drawing.Point(660, 424);
            this.removeItemOrGroupButton.Name = "removeItemOrGroupButton";
            this.removeItemOrGroupButton.Size = new System.Drawing.Size(96, 22);
            this.removeItemOrGroupButton.StyleController = this.layoutControl1;
            this.removeItemOrGroupButton.TabIndex = 36;
            this.removeItemOrGroupButton.Text = "Remove";
            this.removeItemOrGroupButton.Click += new System.EventHandler(this.removeItemOrGroupButton_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(764, 508);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(92, 22);
            this.buttonClose.StyleController = this.layoutControl1;
            this.buttonClose.TabIndex = 30;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // renameCheckListButton
            // 
            this.renameCheckListButton.Location = new System.Drawing.Point(162, 456);
            this.renameCheckListButton.Name = "renameCheckListButton";
            this.renameCheckListButton.Size = new System.Drawing.Size(71, 22);
            this.renameCheckListButton.StyleController = this.layoutControl1;
            this.renameCheckListButton.TabIndex = 33;
            this.renameCheckListButton.Text = "Rename";
            this.renameCheckListButton.Click += new System.EventHandler(this.renameCheckListButton_Click);
            // 
            // setDefaultButton
            // 
            this.setDefaultButton.Enabled = false;
            this.setDefaultButton.Location = new System.Drawing.Point(12, 482);
            this.setDefaultButton.Name = "setDefaultButton";
            this.setDefaultButton.Size = new System.Drawing.Size(221, 22);
            this.setDefaultButton.StyleController = this.layoutControl1;
            this.setDefaultButton.TabIndex = 32;
            this.setDefaultButton.Text = "Set As Default";
            this.setDefaultButton.Click += new System.EventHandler(this.setDefaultButton_Click);
            // 
            // removeCheckListButton
            // 
            this.removeCheckListButton.Location = new System.Drawing.Point(87, 456);
            this.removeCheckListButton.Name = "removeCheckListButton";
            this.removeCheckListButton.Size = new System.Drawing.Size(71, 22);
            this.removeCheckListButton.StyleController = this.layoutControl1;
            this.removeCheckListButton.TabIndex = 31;
            this.removeCheckListButton.Text = "Remove";
            this.removeCheckListButton.Click += new System.EventHandler(this.removeCheckListButton_Click);
            // 
            // checkListImageListBoxControl
            // 
            this.checkListImageListBoxControl.ImageList = this.imageCollection;
            this.checkListImageListBoxControl.Location = new System.Drawing.Point(12, 37);
            this.checkListImageListBoxControl.Name = "checkListImageListBoxControl";
            this.checkListImageListBoxControl.Size = new System.Drawing.Size(221, 383);
            this.checkListImageListBoxControl.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.checkListImageListBoxControl.StyleController = this.layoutControl1;
            this.checkListImageListBoxControl.TabIndex = 5;
            // 
            // imageCollection
            // 
            this.imageCollection.ImageSize = new System.Drawing.Size(12, 12);
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            // 
            // addCheckListButton
            // 
            this.addCheckListButton.Location = new System.Drawing.Point(12, 456);
            this.addCheckListButton.Name = "addCheckListButton";
            this.addCheckListButton.Size = new System.Drawing.Size(71, 22);
            this.addCheckListButton.StyleController = this.layoutControl1;
            this.addCheckListButton.TabIndex = 30;
            this.addCheckListButton.Text = "Add";
            this.addCheckListButton.Click += new System.EventHandler(this.addCheckListButton_Click);
            // 
            // assetCategoryComboBoxEdit
            // 
            this.assetCategoryComboBoxEdit.Location = new System.Drawing.Point(90, 12);
            this.assetCategoryComboBoxEdit.Name = "assetCategoryComboBoxEdit";
            this.assetCategoryComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.assetCategoryComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.assetCategoryComboBoxEdit.Size = new System.Drawing.Size(143, 20);
            this.assetCategoryComboBoxEdit.StyleController = this.layoutControl1;
            this.assetCategoryComboBoxEdit.TabIndex = 4;
            // 
            // removeWorkActivityLinkButton
            // 
            this.removeWorkActivityLinkButton.Location = new System.Drawing.Point(740, 644);
            this.removeWorkActivityLinkButton.Name = "removeWorkActivityLinkButton";
            this.removeWorkActivityLinkButton.Size = new System.Drawing.Size(92, 22);
            this.removeWorkActivityLinkButton.StyleController = this.layoutControl1;
            this.removeWorkActivityLinkButton.TabIndex = 44;
            this.removeWorkActivityLinkButton.Text = "Remove";
            this.removeWorkActivityLinkButton.Click += new System.EventHandler(this.removeWorkActivityLinkButton_Click);
            // 
            // plannedDefectItemWorkActivityGridControl
            // 
            this.plannedDefectItemWorkActivityGridControl.Location = new System.Drawing.Point(236, 520);
            this.plannedDefectItemWorkActivityGridControl.MainView = this.plannedDefectItemWorkActivityGridView;
            this.plannedDefectItemWorkActivityGridControl.Name = "plannedDefectItemWorkActivityGridControl";
            this.plannedDefectItemWorkActivityGridControl.Size = new System.Drawing.Size(597, 121);
            this.plannedDefectItemWorkActivityGridControl.TabIndex = 43;
            this.plannedDefectItemWorkActivityGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.plannedDefectItemWorkActivityGridView});
            // 
            // plannedDefectItemWorkActivityGridView
            // 
            this.plannedDefectItemWorkActivityGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colplannedUniqueID,
            this.colplannedWorkActivityName,
            this.colplannedStandardUnitRate,
            this.colplannedAssetCategory,
            this.colplannedMeasurementUnit,
            this.colplannedDataGroup});
            this.plannedDefectItemWorkActivityGridView.GridControl = this.plannedDefectItemWorkActivityGridControl;
            this.plannedDefectItemWorkActivityGridView.Name = "plannedDefectItemWorkActivityGridView";
            this.plannedDefectItemWorkActivityGridView.OptionsBehavior.Editable = false;
            this.plannedDefectItemWorkActivityGridView.OptionsDetail.EnableMasterViewMode = false;
            this.plannedDefectItemWorkActivityGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.plannedDefectItemWorkActivityGridView.OptionsView.ColumnAutoWidth = false;
            this.plannedDefectItemWorkActivityGridView.OptionsView.ShowGroupPanel = false;
            this.plannedDefectItemWorkActivityGridView.OptionsView.ShowIndicator = false;
            // 
            // colplannedUniqueID
            // 
            this.colplannedUniqueID.Caption = "ID";
            this.colplannedUniqueID.FieldName = "WorkActivityID";
            this.colplannedUniqueID.Name = "colplannedUniqueID";
            this.colplannedUniqueID.Visible = true;
            this.colplannedUniqueID.VisibleIndex = 0;
            this.colplannedUniqueID.Width = 41;
            // 
            // colplannedWorkActivityName
            // 
            this.colplannedWorkActivityName.Caption = "Name";
            this.colplannedWorkActivityName.FieldName = "WorkActivityName";
            this.colplannedWorkActivityName.Name = "colplannedWorkActivityName";
            this.colplannedWorkActivityName.Visible = true;
            this.colplannedWorkActivityName.VisibleIndex = 1;
            this.colplannedWorkActivityName.Width = 386;
            // 
            // colplannedStandardUnitRate
            // 
            this.colplannedStandardUnitRate.Caption = "Rate";
            this.colplannedStandardUnitRate.FieldName = "StandardUnitRate";
            this.colplannedStandardUnitRate.Name = "colplannedStandardUnitRate";
            // 
            // colplannedAssetCategory
            // 
            this.colplannedAssetCategory.Caption = "Asset Category";
            this.colplannedAssetCategory.FieldName = "AssetCategory";
            this.colplannedAssetCategory.Name = "colplannedAssetCategory";
            // 
            // colplannedMeasurementUnit
            // 
            this.colplannedMeasurementUnit.Caption = "Unit";
            this.colplannedMeasurementUnit.FieldName = "MeasurementUnit";
            this.colplannedMeasurementUnit.Name = "colplannedMeasurementUnit";
            // 
            // colplannedDataGroup
            // 
            this.colplannedDataGroup.Caption = "Data Group";
            this.colplannedDataGroup.FieldName = "DataGroup";
            this.colplannedDataGroup.Name = "colplannedDataGroup";
            this.colplannedDataGroup.Visible = true;
            this.colplannedDataGroup.VisibleIndex = 2;
            // 
            // addDefectItemWorkActivityLinkButton
            // 
            this.addDefectItemWorkActivityLinkButton.Location = new System.Drawing.Point(740, 479);
            this.addDefectItemWorkActivityLinkButton.Name = "addDefectItemWorkActivityLinkButton";
            this.addDefectItemWorkActivityLinkButton.Size = new System.Drawing.Size(92, 22);
            this.addDefectItemWorkActivityLinkButton.StyleController = this.layoutControl1;
            this.addDefectItemWorkActivityLinkButton.TabIndex = 42;
            this.addDefectItemWorkActivityLinkButton.Text = "Add";
            this.addDefectItemWorkActivityLinkButton.Click += new System.EventHandler(this.addDefectItemWorkActivityLinkButton_Click);
            // 
            // workActivityListLookUpEdit
            // 
            this.workActivityListLookUpEdit.Location = new System.Drawing.Point(315, 479);
            this.workActivityListLookUpEdit.Name = "workActivityListLookUpEdit";
            this.workActivityListLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.workActivityListLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("WorkActivityID", "ID", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("WorkActivityName", "Name", 92, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("StandardUnitRate", "Rate", 91, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MeasurementUnit", "Unit", 90, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DataGroup", "Data Group", 57, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.workActivityListLookUpEdit.Properties.DisplayMember = "WorkActivityName";
            this.workActivityListLookUpEdit.Properties.NullText = "";
            this.workActivityListLookUpEdit.Properties.ValueMember = "WorkActivityID";
            this.workActivityListLookUpEdit.Size = new System.Drawing.Size(250, 20);
            this.workActivityListLookUpEdit.StyleController = this.layoutControl1;
            this.workActivityListLookUpEdit.TabIndex = 41;
            this.workActivityListLookUpEdit.EditValueChanged += new System.EventHandler(this.workActivityListLookUpEdit_EditValueChanged);
            // 
            // addNewItemButton
            // 
            this.addNewItemButton.Enabled = false;
            this.addNewItemButton.Location = new System.Drawing.Point(739, 569);
            this.addNewItemButton.Name = "addNewItemButton";
            this.addNewItemButton.Size = new System.Drawing.Size(93, 22);
            this.addNewItemButton.StyleController = this.layoutControl1;
            this.addNewItemButton.TabIndex = 35;
            this.addNewItemButton.Text = "Add";
            this.addNewItemButton.Click += new System.EventHandler(this.addNewItemButton_Click);
            // 
            // itemNameMemoEdit
            // 
            this.itemNameMemoEdit.Location = new System.Drawing.Point(238, 491);
            this.itemNameMemoEdit.Name = "itemNameMemoEdit";
            this.itemNameMemoEdit.Size = new System.Drawing.Size(593, 73);
            this.itemNameMemoEdit.StyleController = this.layoutControl1;
            this.itemNameMemoEdit.TabIndex = 34;
            this.itemNameMemoEdit.EditValueChanged += new System.EventHandler(this.itemNameMemoEdit_EditValueChanged);
            // 
            // addNewDefectGroupComboBoxGroup
            // 
            this.addNewDefectGroupComboBoxGroup.Location = new System.Drawing.Point(315, 450);
            this.addNewDefectGroupComboBoxGroup.Name = "addNewDefectGroupComboBoxGroup";
            this.addNewDefectGroupComboBoxGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.addNewDefectGroupComboBoxGroup.Size = new System.Drawing.Size(181, 20);
            this.addNewDefectGroupComboBoxGroup.StyleController = this.layoutControl1;
            this.addNewDefectGroupComboBoxGroup.TabIndex = 22;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.addNewDefectItemControlGroup,
            this.linkWorkActivityLayoutControlGroup,
            this.emptySpaceItem8,
            this.layoutControlItem15,
            this.layoutControlItem21,
            this.emptySpaceItem7,
            this.layoutControlItem2,
            this.layoutControlItem16,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem1,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(868, 542);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.buttonClose;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(752, 496);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(96, 26);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // addNewDefectItemControlGroup
            // 
            this.addNewDefectItemControlGroup.CustomizationFormText = "Add New";
            this.addNewDefectItemControlGroup.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.addNewDefectItemControlGroup.ExpandButtonVisible = true;
            this.addNewDefectItemControlGroup.Expanded = false;
            this.addNewDefectItemControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.emptySpaceItem9,
            this.layoutControlItem12,
            this.emptySpaceItem6});
            this.addNewDefectItemControlGroup.Location = new System.Drawing.Point(225, 438);
            this.addNewDefectItemControlGroup.Name = "addNewDefectItemControlGroup";
            this.addNewDefectItemControlGroup.Size = new System.Drawing.Size(623, 29);
            this.addNewDefectItemControlGroup.Text = "Add New";
            this.addNewDefectItemControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            this.addNewDefectItemControlGroup.Click += new System.EventHandler(this.addNewDefectItemControlGroup_Click);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.addNewDefectGroupComboBoxGroup;
            this.layoutControlItem10.CustomizationFormText = "Defect Group";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(263, 24);
            this.layoutControlItem10.Text = "Defect Group";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.itemNameMemoEdit;
            this.layoutControlItem11.CustomizationFormText = "Defect Type";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(0, 95);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(82, 95);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem11.Size = new System.Drawing.Size(599, 95);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Defect Type";
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(75, 13);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.CustomizationFormText = "emptySpaceItem9";
            this.emptySpaceItem9.Location = new System.Drawing.Point(0, 119);
            this.emptySpaceItem9.MaxSize = new System.Drawing.Size(0, 33);
            this.emptySpaceItem9.MinSize = new System.Drawing.Size(10, 33);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(502, 33);
            this.emptySpaceItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem9.Text = "emptySpaceItem9";
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.addNewItemButton;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(502, 119);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(97, 33);
            this.layoutControlItem12.Text = "layoutControlItem12";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(263, 0);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(336, 24);
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // linkWorkActivityLayoutControlGroup
            // 
            this.linkWorkActivityLayoutControlGroup.CustomizationFormText = "Link Work Activity";
            this.linkWorkActivityLayoutControlGroup.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.linkWorkActivityLayoutControlGroup.ExpandButtonVisible = true;
            this.linkWorkActivityLayoutControlGroup.Expanded = false;
            this.linkWorkActivityLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.emptySpaceItem14,
            this.layoutControlItem20,
            this.emptySpaceItem5});
            this.linkWorkActivityLayoutControlGroup.Location = new System.Drawing.Point(225, 467);
            this.linkWorkActivityLayoutControlGroup.Name = "linkWorkActivityLayoutControlGroup";
            this.linkWorkActivityLayoutControlGroup.Size = new System.Drawing.Size(623, 29);
            this.linkWorkActivityLayoutControlGroup.Text = "Link Work Activity";
            this.linkWorkActivityLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.workActivityListLookUpEdit;
            this.layoutControlItem17.CustomizationFormText = "Work Activity";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(332, 26);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(332, 26);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(332, 26);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.Text = "Work Activity";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.addDefectItemWorkActivityLinkButton;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            this.layoutControlItem18.Location = new System.Drawing.Point(503, 0);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(96, 26);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Text = "layoutControlItem18";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextToControlDistance = 0;
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.plannedDefectItemWorkActivityGridControl;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(0, 139);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(111, 139);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem19.Size = new System.Drawing.Size(599, 139);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.Text = "Work Activity";
            this.layoutControlItem19.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(75, 13);
            // 
            // emptySpaceItem14
            // 
            this.emptySpaceItem14.AllowHotTrack = false;
            this.emptySpaceItem14.CustomizationFormText = "emptySpaceItem14";
            this.emptySpaceItem14.Location = new System.Drawing.Point(0, 165);
            this.emptySpaceItem14.Name = "emptySpaceItem14";
            this.emptySpaceItem14.Size = new System.Drawing.Size(503, 26);
            this.emptySpaceItem14.Text = "emptySpaceItem14";
            this.emptySpaceItem14.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.removeWorkActivityLinkButton;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            this.layoutControlItem20.Location = new System.Drawing.Point(503, 165);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(96, 26);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.Text = "layoutControlItem20";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextToControlDistance = 0;
            this.layoutControlItem20.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(332, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(171, 26);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            this.emptySpaceItem8.Location = new System.Drawing.Point(225, 0);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(267, 26);
            this.emptySpaceItem8.Text = "emptySpaceItem8";
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.importChecklistButton;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(492, 0);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(178, 26);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(178, 26);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(178, 26);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Text = "layoutControlItem15";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextToControlDistance = 0;
            this.layoutControlItem15.TextVisible = false;
            this.layoutControlItem15.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.previewAndExportButton;
            this.layoutControlItem21.CustomizationFormText = "layoutControlItem21";
            this.layoutControlItem21.Location = new System.Drawing.Point(670, 0);
            this.layoutControlItem21.MaxSize = new System.Drawing.Size(178, 26);
            this.layoutControlItem21.MinSize = new System.Drawing.Size(178, 26);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(178, 26);
            this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem21.Text = "layoutControlItem21";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextToControlDistance = 0;
            this.layoutControlItem21.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 496);
            this.emptySpaceItem7.MaxSize = new System.Drawing.Size(0, 26);
            this.emptySpaceItem7.MinSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(752, 26);
            this.emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem7.Text = "emptySpaceItem7";
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkListImageListBoxControl;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 25);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(225, 387);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(225, 387);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(225, 387);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.CustomizationFormText = "is the default check list in this asset category";
            this.layoutControlItem16.Image = global::MyData.MyWork.Properties.Resources.BlueStatusRound;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 412);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(225, 32);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(225, 32);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem16.Size = new System.Drawing.Size(225, 32);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "Default checklist";
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(99, 16);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.addCheckListButton;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 444);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(75, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(75, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(75, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.setDefaultButton;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 470);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(225, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(225, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(225, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.removeCheckListButton;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(75, 444);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(75, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(75, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(75, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.renameCheckListButton;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(150, 444);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(75, 26);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(75, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(75, 26);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.assetCategoryComboBoxEdit;
            this.layoutControlItem1.CustomizationFormText = "Asset Category";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(132, 25);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(225, 25);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Asset Category";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem4,
            this.openAddNewItemButtonLayoutControlItem,
            this.layoutControlItem14,
            this.linkWorkActivityButtonLayoutControlItem,
            this.layoutControlItem13,
            this.layoutControlGroup3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(225, 26);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(623, 412);
            this.layoutControlGroup2.Text = "layoutControlGroup2";
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 386);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(223, 26);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // openAddNewItemButtonLayoutControlItem
            // 
            this.openAddNewItemButtonLayoutControlItem.Control = this.openAddNewItemGroupButton;
            this.openAddNewItemButtonLayoutControlItem.CustomizationFormText = "layoutControlItem15";
            this.openAddNewItemButtonLayoutControlItem.Location = new System.Drawing.Point(223, 386);
            this.openAddNewItemButtonLayoutControlItem.MaxSize = new System.Drawing.Size(100, 26);
            this.openAddNewItemButtonLayoutControlItem.MinSize = new System.Drawing.Size(100, 26);
            this.openAddNewItemButtonLayoutControlItem.Name = "openAddNewItemButtonLayoutControlItem";
            this.openAddNewItemButtonLayoutControlItem.Size = new System.Drawing.Size(100, 26);
            this.openAddNewItemButtonLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.openAddNewItemButtonLayoutControlItem.Text = "openAddNewItemButtonLayoutControlItem";
            this.openAddNewItemButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.openAddNewItemButtonLayoutControlItem.TextToControlDistance = 0;
            this.openAddNewItemButtonLayoutControlItem.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.renameItemOrGroupButton;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(323, 386);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "layoutControlItem14";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextToControlDistance = 0;
            this.layoutControlItem14.TextVisible = false;
            // 
            // linkWorkActivityButtonLayoutControlItem
            // 
            this.linkWorkActivityButtonLayoutControlItem.Control = this.linkWorkActivityButton;
            this.linkWorkActivityButtonLayoutControlItem.CustomizationFormText = "layoutControlItem15";
            this.linkWorkActivityButtonLayoutControlItem.Location = new System.Drawing.Point(523, 386);
            this.linkWorkActivityButtonLayoutControlItem.MaxSize = new System.Drawing.Size(100, 26);
            this.linkWorkActivityButtonLayoutControlItem.MinSize = new System.Drawing.Size(100, 26);
            this.linkWorkActivityButtonLayoutControlItem.Name = "linkWorkActivityButtonLayoutControlItem";
            this.linkWorkActivityButtonLayoutControlItem.Size = new System.Drawing.Size(100, 26);
            this.linkWorkActivityButtonLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.linkWorkActivityButtonLayoutControlItem.Text = "linkWorkActivityButtonLayoutControlItem";
            this.linkWorkActivityButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.linkWorkActivityButtonLayoutControlItem.TextToControlDistance = 0;
            this.linkWorkActivityButtonLayoutControlItem.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.removeItemOrGroupButton;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(423, 386);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "layoutControlItem13";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextToControlDistance = 0;
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(623, 386);
            this.layoutControlGroup3.Text = "layoutControlGroup3";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.defectItemGridControl;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(623, 386);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem13
            // 
            this.emptySpaceItem13.AllowHotTrack = false;
            this.emptySpaceItem13.CustomizationFormText = "emptySpaceItem13";
            this.emptySpaceItem13.Location = new System.Drawing.Point(705, 199);
            this.emptySpaceItem13.Name = "emptySpaceItem13";
            this.emptySpaceItem13.Size = new System.Drawing.Size(10, 334);
            this.emptySpaceItem13.Text = "emptySpaceItem13";
            this.emptySpaceItem13.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(715, 209);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(330, 10);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // CheckListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(868, 542);
            this.Controls.Add(this.layoutControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inspection Form Setup";
            ((System.ComponentModel.ISupportInitialize)(this.defectItemGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defectItemGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defectGroupGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkListImageListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plannedDefectItemWorkActivityGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plannedDefectItemWorkActivityGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workActivityListLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemNameMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewDefectGroupComboBoxGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewDefectItemControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkWorkActivityLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openAddNewItemButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkWorkActivityButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

namespace MyData.Components.TreeView
{
    partial class SearchableTreeView
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchableTreeView));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            this.colInvisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsFiltered = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imgListIcons = new System.Windows.Forms.ImageList(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.assetCategoryButton = new DevExpress.XtraEditors.SimpleButton();
            this.searchImageComboBox = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.searchKeyWordButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.chkShowDisabledAssets = new DevExpress.XtraEditors.CheckEdit();
            this.assetRecordGridControl = new DevExpress.XtraGrid.GridControl();
            this.assetRecordGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAssetName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSegment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLocality = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSuburb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetSubType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetSubClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinancialClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinancialSubClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRoadNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRoadName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetHierarchy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.assetCategoryGridControl = new DevExpress.XtraGrid.GridControl();
            this.assetCategoryGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTreeDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostCentre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.hideEmptyCategoriesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditCustomiseRecordView = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.assetCategoryViewLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.assetItemGridViewLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.customizeRecordViewLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.hideEmptyCategoryLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchImageComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchKeyWordButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowDisabledAssets.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetRecordGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetRecordGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hideEmptyCategoriesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCustomiseRecordView.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryViewLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetItemGridViewLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customizeRecordViewLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hideEmptyCategoryLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // colInvisible
            // 
            this.colInvisible.Caption = "Invisible";
            this.colInvisible.FieldName = "invisible";
            this.colInvisible.Name = "colInvisible";
            this.colInvisible.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colIsFiltered
            // 
            this.colIsFiltered.Caption = "IsFiltered";
            this.colIsFiltered.FieldName = "IsFiltered";
            this.colIsFiltered.Name = "colIsFiltered";
            // 
            // imgListIcons
            // 
            this.imgListIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgListIcons.ImageSize = new System.Drawing.Size(16, 16);
            this.imgListIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "ZoomHS.png");
            this.imageList.Images.SetKeyName(1, "ZoomHSplus.png");
            this.imageList.Images.SetKeyName(2, "ProfileSearch.png");
            this.imageList.Images.SetKeyName(3, "ProfileDot.png");
            this.imageList.Images.SetKeyName(4, "Search-Asset.png");
            this.imageList.Images.SetKeyName(5, "Arrow-Down.png");
            this.imageList.Images.SetKeyName(6, "Arrow-Right.png");
            this.imageList.Images.SetKeyName(7, "refresh.png");
            // 
            // refreshButton
            // 
            this.refreshButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.refreshButton.Image = global::MyData.Components.Properties.Resources._112_RefreshArrow_Blue_16x16_72;
            this.refreshButton.ImageIndex = 7;
            this.refreshButton.ImageList = this.imageList;
            this.refreshButton.Location = new System.Drawing.Point(7, 578);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(94, 22);
            this.refreshButton.TabIndex = 7;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.assetCategoryButton);
            this.layoutControl1.Controls.Add(this.refreshButton);
            this.layoutControl1.Controls.Add(this.searchImageComboBox);
            this.layoutControl1.Controls.Add(this.searchKeyWordButtonEdit);
            this.layoutControl1.Controls.Add(this.chkShowDisabledAssets);
            this.layoutControl1.Controls.Add(this.assetRecordGridControl);
            this.layoutControl1.Controls.Add(this.assetCategoryGridControl);
            this.layoutControl1.Controls.Add(this.hideEmptyCategoriesCheckEdit);
            this.layoutControl1.Controls.Add(this.checkEditCustomiseRecordView);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1183, -15, 200, 350);
            this.layoutControl1.OptionsView.ShareLookAndFeelWithChildren = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(272, 607);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // assetCategoryButton
            // 
            this.assetCategoryButton.AllowFocus = false;
            this.assetCategoryButton.Appearance.BackColor = System.Drawing.Color.FromArgb(219, 239, 255);
            this.assetCategoryButton.Appearance.BorderColor = System.Drawing.Color.FromArgb(191, 179, 169);
            this.assetCategoryButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.assetCategoryButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 94, 171);
            this.assetCategoryButton.Appearance.Options.UseBackColor = true;
            this.assetCategoryButton.Appearance.Options.UseBorderColor = true;
            this.assetCategoryButton.Appearance.Options.UseFont = true;
            this.assetCategoryButton.Appearance.Options.UseForeColor = true;
            this.assetCategoryButton.Appearance.Options.UseTextOptions = true;
            this.assetCategoryButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.assetCategoryButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.assetCategoryButton.ImageIndex = 5;
            this.assetCategoryButton.ImageList = this.imageList;
            this.assetCategoryButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.assetCategoryButton.Location = new System.Drawing.Point(7, 63);
            this.assetCategoryButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.assetCategoryButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this.assetCategoryButton.Name = "assetCategoryButton";
            this.assetCategoryButton.Size = new System.Drawing.Size(258, 37);
            this.assetCategoryButton.TabIndex = 8;
            this.assetCategoryButton.Text = "No Category Selected";
            this.assetCategoryButton.Click += new System.EventHandler(this.assetCategoryButton_Click);
            this.assetCategoryButton.Paint += new System.Windows.Forms.PaintEventHandler(this.assetCategoryButton_Paint);
            // 
            // searchImageComboBox
            // 
            this.searchImageComboBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.searchImageComboBox.EditValue = 0;
            this.searchImageComboBox.Location = new System.Drawing.Point(13, 33);
            this.searchImageComboBox.Name = "searchImageComboBox";
            this.searchImageComboBox.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchImageComboBox.Properties.Appearance.Options.UseFont = true;
            this.searchImageComboBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.searchImageComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchImageComboBox.Properties.DropDownItemHeight = 16;
            this.searchImageComboBox.Properties.DropDownRows = 10;
            this.searchImageComboBox.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.searchImageComboBox.Properties.SmallImages = this.imageList;
            this.searchImageComboBox.Size = new System.Drawing.Size(52, 20);
            this.searchImageComboBox.TabIndex = 6;
            this.searchImageComboBox.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.searchImageComboBox_Closed);
            // 
            // searchKeyWordButtonEdit
            // 
            this.searchKeyWordButtonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchKeyWordButtonEdit.Location = new System.Drawing.Point(69, 33);
            this.searchKeyWordButtonEdit.Name = "searchKeyWordButtonEdit";
            this.searchKeyWordButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.searchKeyWordButtonEdit.Size = new System.Drawing.Size(190, 20);
            this.searchKeyWordButtonEdit.TabIndex = 1;
            this.searchKeyWordButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.searchKeyWordButtonEdit_ButtonClick);
            this.searchKeyWordButtonEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.searchKeyWordButtonEdit_KeyPress);
            // 
            // chkShowDisabledAssets
            // 
            this.chkShowDisabledAssets.Location = new System.Drawing.Point(10, 507);
            this.chkShowDisabledAssets.Name = "chkShowDisabledAssets";
            this.chkShowDisabledAssets.Properties.Caption = "Show Disposed Assets";
            this.chkShowDisabledAssets.Size = new System.Drawing.Size(252, 19);
            this.chkShowDisabledAssets.TabIndex = 6;
            // 
            // assetRecordGridControl
            // 
            this.assetRecordGridControl.Location = new System.Drawing.Point(7, 130);
            this.assetRecordGridControl.MainView = this.assetRecordGridView;
            this.assetRecordGridControl.Name = "assetRecordGridControl";
            this.assetRecordGridControl.Size = new System.Drawing.Size(258, 350);
            this.assetRecordGridControl.TabIndex = 5;
            this.assetRecordGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.assetRecordGridView});
            this.assetRecordGridControl.Paint += new System.Windows.Forms.PaintEventHandler(this.assetRecordGridControl_Paint);
            // 
            // assetRecordGridView
            // 
            this.assetRecordGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAssetName,
            this.colSegment,
            this.colInvisible,
            this.colAssetID,
            this.colZone,
            this.colLocality,
            this.colSuburb,
            this.colAssetType,
            this.colAssetSubType,
            this.colAssetClass,
            this.colAssetSubClass,
            this.colFinancialClass,
            this.colFinancialSubClass,
            this.colRoadNumber,
            this.colRoadName,
            this.colAssetHierarchy,
            this.colCostCentre});
            this.assetRecordGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            styleFormatCondition1.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            styleFormatCondition1.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colInvisible;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Expression = "[invisible] = 1";
            styleFormatCondition1.Value1 = 1;
            this.assetRecordGridView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            this.assetRecordGridView.GridControl = this.assetRecordGridControl;
            this.assetRecordGridView.GroupCount = 1;
            this.assetRecordGridView.GroupFormat = "[#image]{1} {2}";
            this.assetRecordGridView.Images = this.imgListIcons;
            this.assetRecordGridView.IndicatorWidth = 4;
            this.assetRecordGridView.Name = "assetRecordGridView";
            this.assetRecordGridView.OptionsBehavior.Editable = false;
            this.assetRecordGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.assetRecordGridView.OptionsView.ShowColumnHeaders = false;
            this.assetRecordGridView.OptionsView.ShowGroupPanel = false;
            this.assetRecordGridView.OptionsView.ShowIndicator = false;
            this.assetRecordGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAssetClass, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAssetName, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSegment, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAssetID, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colZone, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colLocality, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSuburb, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAssetType, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAssetSubType, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAssetSubClass, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colFinancialClass, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colFinancialSubClass, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAssetHierarchy, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.assetRecordGridView.ViewCaption = "AssetRecordView";
            this.assetRecordGridView.HideCustomizationForm += new System.EventHandler(this.assetRecordGridView_HideCustomizationForm);
            this.assetRecordGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.assetRecordGridView_FocusedRowChanged);
            this.assetRecordGridView.BeforeLeaveRow += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.assetRecordGridView_BeforeLeaveRow);
            this.assetRecordGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.assetRecordGridView_CustomColumnSort);
            this.assetRecordGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.assetRecordGridView_KeyDown);
            this.assetRecordGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.assetRecordGridView_MouseDown);
            // 
            // colAssetName
            // 
            this.colAssetName.Caption = "Asset Name";
            this.colAssetName.FieldName = "assetName";
            this.colAssetName.Name = "colAssetName";
            this.colAssetName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colAssetName.Visible = true;
            this.colAssetName.VisibleIndex = 1;
            // 
            // colSegment
            // 
            this.colSegment.Caption = "Segment / Amenity";
            this.colSegment.FieldName = "segmentID";
            this.colSegment.Name = "colSegment";
            this.colSegment.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // colAssetID
            // 
            this.colAssetID.Caption = "Asset ID";
            this.colAssetID.FieldName = "assetID";
            this.colAssetID.Name = "colAssetID";
            this.colAssetID.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colAssetID.Visible = true;
            this.colAssetID.VisibleIndex = 0;
            // 
            // colZone
            // 
            this.colZone.Caption = "Zone";
            this.colZone.FieldName = "zone";
            this.colZone.Name = "colZone";
            this.colZone.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // colLocality
            // 
            this.colLocality.Caption = "Locality";
            this.colLocality.FieldName = "locality";
            this.colLocality.Name = "colLocality";
            this.colLocality.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // colSuburb
            // 
            this.colSuburb.Caption = "Suburb";
            this.colSuburb.FieldName = "suburb";
            this.colSuburb.Name = "colSuburb";
            this.colSuburb.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // colAssetType
            // 
            this.colAssetType.Caption = "Asset Type";
            this.colAssetType.FieldName = "assetType";
            this.colAssetType.Name = "colAssetType";
            this.colAssetType.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // colAssetSubType
            // 
            this.colAssetSubType.Caption = "Asset Sub Type";
            this.colAssetSubType.FieldName = "assetSubType";
            this.colAssetSubType.Name = "colAssetSubType";
            this.colAssetSubType.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // colAssetClass
            // 
            this.colAssetClass.Caption = "Asset Class";
            this.colAssetClass.FieldName = "assetClass";
            this.colAssetClass.Name = "colAssetClass";
            this.colAssetClass.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // colAssetSubClass
            // 
            this.colAssetSubClass.Caption = "Asset Sub Class";
            this.colAssetSubClass.FieldName = "assetSubClass";
            this.colAssetSubClass.Name = "colAssetSubClass";
            this.colAssetSubClass.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // colFinancialClass
            // 
            this.colFinancialClass.Caption = "Financial Class";
            this.colFinancialClass.FieldName = "financialClass";
            this.colFinancialClass.Name = "colFinancialClass";
            this.colFinancialClass.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // colFinancialSubClass
            // 
            this.colFinancialSubClass.Caption = "Financial Sub Class";
            this.colFinancialSubClass.FieldName = "financialSubClass";
            this.colFinancialSubClass.Name = "colFinancialSubClass";
            this.colFinancialSubClass.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // colRoadNumber
            // 
            this.colRoadNumber.Caption = "Road Number";
            this.colRoadNumber.FieldName = "roadNumber";
            this.colRoadNumber.Name = "colRoadNumber";
            // 
            // colRoadName
            // 
            this.colRoadName.Caption = "Road Name";
            this.colRoadName.FieldName = "roadName";
            this.colRoadName.Name = "colRoadName";
            // 
            // colAssetHierarchy
            // 
            this.colAssetHierarchy.Caption = "Hierarchy";
            this.colAssetHierarchy.FieldName = "hierarchy";
            this.colAssetHierarchy.Name = "colAssetHierarchy";
            this.colAssetHierarchy.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // assetCategoryGridControl
            // 
            this.assetCategoryGridControl.Location = new System.Drawing.Point(7, 100);
            this.assetCategoryGridControl.MainView = this.assetCategoryGridView;
            this.assetCategoryGridControl.Name = "assetCategoryGridControl";
            this.assetCategoryGridControl.Size = new System.Drawing.Size(258, 28);
            this.assetCategoryGridControl.TabIndex = 4;
            this.assetCategoryGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.assetCategoryGridView});
            this.assetCategoryGridControl.Paint += new System.Windows.Forms.PaintEventHandler(this.assetCategoryGridControl_Paint);
            // 
            // assetCategoryGridView
            // 
            this.assetCategoryGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTreeDisplayName,
            this.colCount,
            this.colIsFiltered});
            this.assetCategoryGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            styleFormatCondition2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition2.Appearance.Options.UseFont = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.colIsFiltered;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = true;
            this.assetCategoryGridView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition2});
            this.assetCategoryGridView.GridControl = this.assetCategoryGridControl;
            this.assetCategoryGridView.IndicatorWidth = 4;
            this.assetCategoryGridView.Name = "assetCategoryGridView";
            this.assetCategoryGridView.OptionsBehavior.Editable = false;
            this.assetCategoryGridView.OptionsDetail.EnableMasterViewMode = false;
            this.assetCategoryGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.assetCategoryGridView.OptionsView.ShowColumnHeaders = false;
            this.assetCategoryGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.assetCategoryGridView.OptionsView.ShowGroupPanel = false;
            this.assetCategoryGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.assetCategoryGridView_CustomDrawRowIndicator);
            this.assetCategoryGridView.Click += new System.EventHandler(this.assetCategoryGridView_Click);
            // 
            // colTreeDisplayName
            // 
            this.colTreeDisplayName.Caption = "Name";
            this.colTreeDisplayName.FieldName = "DisplayNameWithCount";
            this.colTreeDisplayName.Name = "colTreeDisplayName";
            this.colTreeDisplayName.Visible = true;
            this.colTreeDisplayName.VisibleIndex = 0;
            // 
            // colCount
            // 
            this.colCount.Caption = "Count";
            this.colCount.FieldName = "RecordCount";
            this.colCount.Name = "colCount";
            // 
            // hideEmptyCategoriesCheckEdit
            // 
            this.hideEmptyCategoriesCheckEdit.Location = new System.Drawing.Point(10, 530);
            this.hideEmptyCategoriesCheckEdit.Name = "hideEmptyCategoriesCheckEdit";
            this.hideEmptyCategoriesCheckEdit.Properties.Caption = "Hide Empty Categories";
            this.hideEmptyCategoriesCheckEdit.Size = new System.Drawing.Size(252, 19);
            this.hideEmptyCategoriesCheckEdit.TabIndex = 6;
            this.hideEmptyCategoriesCheckEdit.CheckedChanged += new System.EventHandler(this.hideEmptyCategoriesCheckEdit_CheckedChanged);
            // 
            // checkEditCustomiseRecordView
            // 
            this.checkEditCustomiseRecordView.EditValue = false;
            this.checkEditCustomiseRecordView.Location = new System.Drawing.Point(10, 553);
            this.checkEditCustomiseRecordView.Name = "checkEditCustomiseRecordView";
            this.checkEditCustomiseRecordView.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject2.ForeColor = System.Drawing.Color.Black;
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject3.ForeColor = System.Drawing.Color.Black;
            serializableAppearanceObject3.Options.UseForeColor = true;
            this.checkEditCustomiseRecordView.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Customise View", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Reset View", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.checkEditCustomiseRecordView.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.checkEditCustomiseRecordView.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.checkEditCustomiseRecordView_Properties_ButtonClick);
            this.checkEditCustomiseRecordView.Size = new System.Drawing.Size(183, 18);
            this.checkEditCustomiseRecordView.TabIndex = 9;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.assetCategoryViewLayoutControlItem,
            this.assetItemGridViewLayoutControlItem,
            this.layoutControlGroup2,
            this.layoutControlItem1,
            this.layoutControlGroup3,
            this.layoutControlItem5,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(272, 607);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // assetCategoryViewLayoutControlItem
            // 
            this.assetCategoryViewLayoutControlItem.Control = this.assetCategoryGridControl;
            this.assetCategoryViewLayoutControlItem.CustomizationFormText = "layoutControlItem1";
            this.assetCategoryViewLayoutControlItem.Location = new System.Drawing.Point(0, 95);
            this.assetCategoryViewLayoutControlItem.Name = "assetCategoryViewLayoutControlItem";
            this.assetCategoryViewLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 2);
            this.assetCategoryViewLayoutControlItem.Size = new System.Drawing.Size(262, 30);
            this.assetCategoryViewLayoutControlItem.Text = "assetCategoryViewLayoutControlItem";
            this.assetCategoryViewLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.assetCategoryViewLayoutControlItem.TextToControlDistance = 0;
            this.assetCategoryViewLayoutControlItem.TextVisible = false;
            // 
            // assetItemGridViewLayoutControlItem
            // 
            this.assetItemGridViewLayoutControlItem.Control = this.assetRecordGridControl;
            this.assetItemGridViewLayoutControlItem.CustomizationFormText = "layoutControlItem2";
            this.assetItemGridViewLayoutControlItem.Location = new System.Drawing.Point(0, 125);
            this.assetItemGridViewLayoutControlItem.Name = "assetItemGridViewLayoutControlItem";
            this.assetItemGridViewLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 2);
            this.assetItemGridViewLayoutControlItem.Size = new System.Drawing.Size(262, 352);
            this.assetItemGridViewLayoutControlItem.Text = "assetItemGridViewLayoutControlItem";
            this.assetItemGridViewLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.assetItemGridViewLayoutControlItem.TextToControlDistance = 0;
            this.assetItemGridViewLayoutControlItem.TextVisible = false;
            this.assetItemGridViewLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Search";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem6});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup2.Size = new System.Drawing.Size(262, 56);
            this.layoutControlGroup2.Text = "Search";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.searchImageComboBox;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(56, 24);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.searchKeyWordButtonEdit;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(56, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(194, 24);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.assetCategoryButton;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 39);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(82, 39);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(262, 39);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Advance Settings";
            this.layoutControlGroup3.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup3.ExpandButtonVisible = true;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.customizeRecordViewLayoutControlItem,
            this.hideEmptyCategoryLayoutControlItem,
            this.layoutControlItem3,
            this.emptySpaceItem2});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 477);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(262, 94);
            this.layoutControlGroup3.Text = "Advanced Settings";
            this.layoutControlGroup3.Click += new System.EventHandler(this.layoutControlGroup3_Click);
            // 
            // customizeRecordViewLayoutControlItem
            // 
            this.customizeRecordViewLayoutControlItem.Control = this.checkEditCustomiseRecordView;
            this.customizeRecordViewLayoutControlItem.CustomizationFormText = "layoutControlItem4";
            this.customizeRecordViewLayoutControlItem.Location = new System.Drawing.Point(0, 46);
            this.customizeRecordViewLayoutControlItem.MaxSize = new System.Drawing.Size(187, 22);
            this.customizeRecordViewLayoutControlItem.MinSize = new System.Drawing.Size(187, 22);
            this.customizeRecordViewLayoutControlItem.Name = "customizeRecordViewLayoutControlItem";
            this.customizeRecordViewLayoutControlItem.Size = new System.Drawing.Size(187, 22);
            this.customizeRecordViewLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.customizeRecordViewLayoutControlItem.Text = "Customise Record View";
            this.customizeRecordViewLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.customizeRecordViewLayoutControlItem.TextToControlDistance = 0;
            this.customizeRecordViewLayoutControlItem.TextVisible = false;
            this.customizeRecordViewLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // hideEmptyCategoryLayoutControlItem
            // 
            this.hideEmptyCategoryLayoutControlItem.Control = this.hideEmptyCategoriesCheckEdit;
            this.hideEmptyCategoryLayoutControlItem.CustomizationFormText = "layoutControlItem2";
            this.hideEmptyCategoryLayoutControlItem.Location = new System.Drawing.Point(0, 23);
            this.hideEmptyCategoryLayoutControlItem.Name = "hideEmptyCategoryLayoutControlItem";
            this.hideEmptyCategoryLayoutControlItem.Size = new System.Drawing.Size(256, 23);
            this.hideEmptyCategoryLayoutControlItem.Text = "hideEmptyCategoryLayoutControlItem";
            this.hideEmptyCategoryLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.hideEmptyCategoryLayoutControlItem.TextToControlDistance = 0;
            this.hideEmptyCategoryLayoutControlItem.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chkShowDisabledAssets;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(256, 23);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(187, 46);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(69, 22);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.refreshButton;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 571);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(98, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(98, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(98, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(98, 571);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(164, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // colCostCentre
            // 
            this.colCostCentre.Caption = "Cost Centre";
            this.colCostCentre.FieldName = "costCentre";
            this.colCostCentre.Name = "colCostCentre";
            // 
            // SearchableTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "SearchableTreeView";
            this.Size = new System.Drawing.Size(272, 607);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchImageComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchKeyWordButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowDisabledAssets.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetRecordGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetRecordGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hideEmptyCategoriesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCustomiseRecordView.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryViewLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetItemGridViewLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customizeRecordViewLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hideEmptyCategoryLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ImageList imgListIcons;
        private DevExpress.XtraEditors.CheckEdit chkShowDisabledAssets;
        private DevExpress.XtraEditors.ImageComboBoxEdit searchImageComboBox;
        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraEditors.ButtonEdit searchKeyWordButtonEdit;
        private DevExpress.XtraEditors.SimpleButton refreshButton;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl assetRecordGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView assetRecordGridView;
        private DevExpress.XtraGrid.GridControl assetCategoryGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView assetCategoryGridView;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem assetCategoryViewLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem assetItemGridViewLayoutControlItem;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetName;
        private DevExpress.XtraGrid.Columns.GridColumn colSegment;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraGrid.Columns.GridColumn colTreeDisplayName;
        private DevExpress.XtraGrid.Columns.GridColumn colInvisible;
        private DevExpress.XtraEditors.SimpleButton assetCategoryButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit hideEmptyCategoriesCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem hideEmptyCategoryLayoutControlItem;
        private DevExpress.XtraGrid.Columns.GridColumn colCount;
        private DevExpress.XtraLayout.LayoutControlItem customizeRecordViewLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraGrid.Columns.GridColumn colIsFiltered;
        private DevExpress.XtraEditors.ButtonEdit checkEditCustomiseRecordView;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetID;
        private DevExpress.XtraGrid.Columns.GridColumn colZone;
        private DevExpress.XtraGrid.Columns.GridColumn colLocality;
        private DevExpress.XtraGrid.Columns.GridColumn colSuburb;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetType;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetSubType;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetClass;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetSubClass;
        private DevExpress.XtraGrid.Columns.GridColumn colFinancialClass;
        private DevExpress.XtraGrid.Columns.GridColumn colFinancialSubClass;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraGrid.Columns.GridColumn colRoadNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colRoadName;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetHierarchy;
        private DevExpress.XtraGrid.Columns.GridColumn colCostCentre;
    }
}

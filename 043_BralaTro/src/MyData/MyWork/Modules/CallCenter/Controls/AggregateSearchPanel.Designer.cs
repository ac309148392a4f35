namespace MyData.MyWork.Modules.CallCenter.Controls
{
    partial class AggregateSearchPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.aggregateSearchLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.linkTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.hierarchyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.searchSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.suburbComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.localityComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.zoneTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.segmentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.locationTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.crossingTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.roadNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.roadNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.assetNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.assetIDTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.categoryComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.localityLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.zoneLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.locationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.hierarchyLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.assetIDLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.crossingLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.categoryLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.assetNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.segmentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.suburbLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.searchButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.roadNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.roadNumberLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.linkLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.searchPanelLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.aggregateSearchLayoutControl)).BeginInit();
            this.aggregateSearchLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hierarchyTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.suburbComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localityComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoneTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.segmentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossingTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roadNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roadNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetIDTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localityLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoneLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hierarchyLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetIDLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossingLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetNameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.segmentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.suburbLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roadNameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roadNumberLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchPanelLayoutControlGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // aggregateSearchLayoutControl
            // 
            this.aggregateSearchLayoutControl.Controls.Add(this.linkTextEdit);
            this.aggregateSearchLayoutControl.Controls.Add(this.hierarchyTextEdit);
            this.aggregateSearchLayoutControl.Controls.Add(this.searchSimpleButton);
            this.aggregateSearchLayoutControl.Controls.Add(this.suburbComboBoxEdit);
            this.aggregateSearchLayoutControl.Controls.Add(this.localityComboBoxEdit);
            this.aggregateSearchLayoutControl.Controls.Add(this.zoneTextEdit);
            this.aggregateSearchLayoutControl.Controls.Add(this.segmentTextEdit);
            this.aggregateSearchLayoutControl.Controls.Add(this.locationTextEdit);
            this.aggregateSearchLayoutControl.Controls.Add(this.crossingTextEdit);
            this.aggregateSearchLayoutControl.Controls.Add(this.roadNameTextEdit);
            this.aggregateSearchLayoutControl.Controls.Add(this.roadNumberTextEdit);
            this.aggregateSearchLayoutControl.Controls.Add(this.assetNameTextEdit);
            this.aggregateSearchLayoutControl.Controls.Add(this.assetIDTextEdit);
            this.aggregateSearchLayoutControl.Controls.Add(this.categoryComboBoxEdit);
            this.aggregateSearchLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aggregateSearchLayoutControl.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.localityLayoutControlItem,
            this.zoneLayoutControlItem,
            this.locationLayoutControlItem,
            this.hierarchyLayoutControlItem,
            this.assetIDLayoutControlItem,
            this.crossingLayoutControlItem});
            this.aggregateSearchLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.aggregateSearchLayoutControl.Name = "aggregateSearchLayoutControl";
            this.aggregateSearchLayoutControl.Root = this.Root;
            this.aggregateSearchLayoutControl.Size = new System.Drawing.Size(255, 216);
            this.aggregateSearchLayoutControl.TabIndex = 0;
            this.aggregateSearchLayoutControl.Text = "layoutControl1";
            // 
            // linkTextEdit
            // 
            this.linkTextEdit.Location = new System.Drawing.Point(75, 150);
            this.linkTextEdit.Name = "linkTextEdit";
            this.linkTextEdit.Size = new System.Drawing.Size(174, 20);
            this.linkTextEdit.StyleController = this.aggregateSearchLayoutControl;
            this.linkTextEdit.TabIndex = 15;
            // 
            // hierarchyTextEdit
            // 
            this.hierarchyTextEdit.Location = new System.Drawing.Point(118, 156);
            this.hierarchyTextEdit.Name = "hierarchyTextEdit";
            this.hierarchyTextEdit.Size = new System.Drawing.Size(111, 20);
            this.hierarchyTextEdit.StyleController = this.aggregateSearchLayoutControl;
            this.hierarchyTextEdit.TabIndex = 14;
            // 
            // searchSimpleButton
            // 
            this.searchSimpleButton.Location = new System.Drawing.Point(161, 174);
            this.searchSimpleButton.Name = "searchSimpleButton";
            this.searchSimpleButton.Size = new System.Drawing.Size(88, 23);
            this.searchSimpleButton.StyleController = this.aggregateSearchLayoutControl;
            this.searchSimpleButton.TabIndex = 13;
            this.searchSimpleButton.Text = "Search";
            this.searchSimpleButton.Click += new System.EventHandler(this.searchSimpleButton_Click);
            // 
            // suburbComboBoxEdit
            // 
            this.suburbComboBoxEdit.Location = new System.Drawing.Point(75, 102);
            this.suburbComboBoxEdit.Name = "suburbComboBoxEdit";
            this.suburbComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.suburbComboBoxEdit.Size = new System.Drawing.Size(174, 20);
            this.suburbComboBoxEdit.StyleController = this.aggregateSearchLayoutControl;
            this.suburbComboBoxEdit.TabIndex = 9;
            this.suburbComboBoxEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.doSearch);
            // 
            // localityComboBoxEdit
            // 
            this.localityComboBoxEdit.Location = new System.Drawing.Point(87, 223);
            this.localityComboBoxEdit.Name = "localityComboBoxEdit";
            this.localityComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.localityComboBoxEdit.Size = new System.Drawing.Size(145, 20);
            this.localityComboBoxEdit.StyleController = this.aggregateSearchLayoutControl;
            this.localityComboBoxEdit.TabIndex = 10;
            this.localityComboBoxEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.doSearch);
            // 
            // zoneTextEdit
            // 
            this.zoneTextEdit.Location = new System.Drawing.Point(87, 93);
            this.zoneTextEdit.Name = "zoneTextEdit";
            this.zoneTextEdit.Size = new System.Drawing.Size(145, 20);
            this.zoneTextEdit.StyleController = this.aggregateSearchLayoutControl;
            this.zoneTextEdit.TabIndex = 4;
            this.zoneTextEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.doSearch);
            // 
            // segmentTextEdit
            // 
            this.segmentTextEdit.Location = new System.Drawing.Point(96, 54);
            this.segmentTextEdit.Name = "segmentTextEdit";
            this.segmentTextEdit.Size = new System.Drawing.Size(153, 20);
            this.segmentTextEdit.StyleController = this.aggregateSearchLayoutControl;
            this.segmentTextEdit.TabIndex = 3;
            this.segmentTextEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.doSearch);
            // 
            // locationTextEdit
            // 
            this.locationTextEdit.Location = new System.Drawing.Point(87, 179);
            this.locationTextEdit.Name = "locationTextEdit";
            this.locationTextEdit.Size = new System.Drawing.Size(145, 20);
            this.locationTextEdit.StyleController = this.aggregateSearchLayoutControl;
            this.locationTextEdit.TabIndex = 8;
            this.locationTextEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.doSearch);
            // 
            // crossingTextEdit
            // 
            this.crossingTextEdit.Location = new System.Drawing.Point(79, 32);
            this.crossingTextEdit.Name = "crossingTextEdit";
            this.crossingTextEdit.Size = new System.Drawing.Size(170, 20);
            this.crossingTextEdit.StyleController = this.aggregateSearchLayoutControl;
            this.crossingTextEdit.TabIndex = 7;
            this.crossingTextEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.doSearch);
            // 
            // roadNameTextEdit
            // 
            this.roadNameTextEdit.Location = new System.Drawing.Point(75, 78);
            this.roadNameTextEdit.Name = "roadNameTextEdit";
            this.roadNameTextEdit.Size = new System.Drawing.Size(174, 20);
            this.roadNameTextEdit.StyleController = this.aggregateSearchLayoutControl;
            this.roadNameTextEdit.TabIndex = 6;
            this.roadNameTextEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.doSearch);
            // 
            // roadNumberTextEdit
            // 
            this.roadNumberTextEdit.Location = new System.Drawing.Point(75, 126);
            this.roadNumberTextEdit.Name = "roadNumberTextEdit";
            this.roadNumberTextEdit.Size = new System.Drawing.Size(174, 20);
            this.roadNumberTextEdit.StyleController = this.aggregateSearchLayoutControl;
            this.roadNumberTextEdit.TabIndex = 5;
            this.roadNumberTextEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.doSearch);
            // 
            // assetNameTextEdit
            // 
            this.assetNameTextEdit.Location = new System.Drawing.Point(75, 30);
            this.assetNameTextEdit.Name = "assetNameTextEdit";
            this.assetNameTextEdit.Size = new System.Drawing.Size(174, 20);
            this.assetNameTextEdit.StyleController = this.aggregateSearchLayoutControl;
            this.assetNameTextEdit.TabIndex = 2;
            this.assetNameTextEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.doSearch);
            // 
            // assetIDTextEdit
            // 
            this.assetIDTextEdit.Location = new System.Drawing.Point(87, 32);
            this.assetIDTextEdit.Name = "assetIDTextEdit";
            this.assetIDTextEdit.Size = new System.Drawing.Size(162, 20);
            this.assetIDTextEdit.StyleController = this.aggregateSearchLayoutControl;
            this.assetIDTextEdit.TabIndex = 1;
            this.assetIDTextEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.doSearch);
            // 
            // categoryComboBoxEdit
            // 
            this.categoryComboBoxEdit.Location = new System.Drawing.Point(75, 6);
            this.categoryComboBoxEdit.Name = "categoryComboBoxEdit";
            this.categoryComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.categoryComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.categoryComboBoxEdit.Size = new System.Drawing.Size(174, 20);
            this.categoryComboBoxEdit.StyleController = this.aggregateSearchLayoutControl;
            this.categoryComboBoxEdit.TabIndex = 0;
            this.categoryComboBoxEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.doSearch);
            // 
            // localityLayoutControlItem
            // 
            this.localityLayoutControlItem.AllowHotTrack = false;
            this.localityLayoutControlItem.Control = this.localityComboBoxEdit;
            this.localityLayoutControlItem.CustomizationFormText = "Locality";
            this.localityLayoutControlItem.Location = new System.Drawing.Point(156, 60);
            this.localityLayoutControlItem.Name = "localityLayoutControlItem";
            this.localityLayoutControlItem.Size = new System.Drawing.Size(159, 25);
            this.localityLayoutControlItem.Text = "Locality";
            this.localityLayoutControlItem.TextSize = new System.Drawing.Size(65, 20);
            this.localityLayoutControlItem.TextToControlDistance = 5;
            // 
            // zoneLayoutControlItem
            // 
            this.zoneLayoutControlItem.AllowHotTrack = false;
            this.zoneLayoutControlItem.Control = this.zoneTextEdit;
            this.zoneLayoutControlItem.CustomizationFormText = "Zone";
            this.zoneLayoutControlItem.Location = new System.Drawing.Point(156, 60);
            this.zoneLayoutControlItem.Name = "zoneLayoutControlItem";
            this.zoneLayoutControlItem.Size = new System.Drawing.Size(325, 25);
            this.zoneLayoutControlItem.Text = "Zone";
            this.zoneLayoutControlItem.TextSize = new System.Drawing.Size(65, 20);
            this.zoneLayoutControlItem.TextToControlDistance = 5;
            // 
            // locationLayoutControlItem
            // 
            this.locationLayoutControlItem.AllowHotTrack = false;
            this.locationLayoutControlItem.Control = this.locationTextEdit;
            this.locationLayoutControlItem.CustomizationFormText = "Location";
            this.locationLayoutControlItem.Location = new System.Drawing.Point(10, 110);
            this.locationLayoutControlItem.Name = "locationLayoutControlItem";
            this.locationLayoutControlItem.Size = new System.Drawing.Size(236, 25);
            this.locationLayoutControlItem.Text = "Location";
            this.locationLayoutControlItem.TextSize = new System.Drawing.Size(65, 20);
            this.locationLayoutControlItem.TextToControlDistance = 5;
            // 
            // hierarchyLayoutControlItem
            // 
            this.hierarchyLayoutControlItem.Control = this.hierarchyTextEdit;
            this.hierarchyLayoutControlItem.CustomizationFormText = "Hierarchy";
            this.hierarchyLayoutControlItem.Location = new System.Drawing.Point(10, 175);
            this.hierarchyLayoutControlItem.Name = "hierarchyLayoutControlItem";
            this.hierarchyLayoutControlItem.Size = new System.Drawing.Size(220, 31);
            this.hierarchyLayoutControlItem.Text = "Hierarchy";
            this.hierarchyLayoutControlItem.TextSize = new System.Drawing.Size(50, 20);
            this.hierarchyLayoutControlItem.TextToControlDistance = 5;
            // 
            // assetIDLayoutControlItem
            // 
            this.assetIDLayoutControlItem.AllowHotTrack = false;
            this.assetIDLayoutControlItem.Control = this.assetIDTextEdit;
            this.assetIDLayoutControlItem.CustomizationFormText = "Asset ID";
            this.assetIDLayoutControlItem.Location = new System.Drawing.Point(10, 25);
            this.assetIDLayoutControlItem.Name = "assetIDLayoutControlItem";
            this.assetIDLayoutControlItem.Size = new System.Drawing.Size(237, 25);
            this.assetIDLayoutControlItem.Text = "Asset ID";
            this.assetIDLayoutControlItem.TextSize = new System.Drawing.Size(65, 20);
            this.assetIDLayoutControlItem.TextToControlDistance = 5;
            // 
            // crossingLayoutControlItem
            // 
            this.crossingLayoutControlItem.AllowHotTrack = false;
            this.crossingLayoutControlItem.Control = this.crossingTextEdit;
            this.crossingLayoutControlItem.CustomizationFormText = "Crossing";
            this.crossingLayoutControlItem.Location = new System.Drawing.Point(10, 25);
            this.crossingLayoutControlItem.Name = "crossingLayoutControlItem";
            this.crossingLayoutControlItem.Size = new System.Drawing.Size(237, 25);
            this.crossingLayoutControlItem.Text = "Link";
            this.crossingLayoutControlItem.TextSize = new System.Drawing.Size(57, 20);
            this.crossingLayoutControlItem.TextToControlDistance = 5;
            // 
            // Root
            // 
            this.Root.CustomizationFormText = "layoutControlGroup1";
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.categoryLayoutControlItem,
            this.assetNameLayoutControlItem,
            this.segmentLayoutControlItem,
            this.suburbLayoutControlItem,
            this.searchButtonLayoutControlItem,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.roadNameLayoutControlItem,
            this.roadNumberLayoutControlItem,
            this.linkLayoutControlItem});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.Root.Size = new System.Drawing.Size(255, 216);
            this.Root.Text = "Root";
            this.Root.TextVisible = false;
            // 
            // categoryLayoutControlItem
            // 
            this.categoryLayoutControlItem.AllowHotTrack = false;
            this.categoryLayoutControlItem.Control = this.categoryComboBoxEdit;
            this.categoryLayoutControlItem.CustomizationFormText = "Category";
            this.categoryLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.categoryLayoutControlItem.Name = "categoryLayoutControlItem";
            this.categoryLayoutControlItem.Size = new System.Drawing.Size(247, 24);
            this.categoryLayoutControlItem.Text = "Category";
            this.categoryLayoutControlItem.TextSize = new System.Drawing.Size(65, 13);
            // 
            // assetNameLayoutControlItem
            // 
            this.assetNameLayoutControlItem.AllowHotTrack = false;
            this.assetNameLayoutControlItem.Control = this.assetNameTextEdit;
            this.assetNameLayoutControlItem.CustomizationFormText = "Asset Name";
            this.assetNameLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.assetNameLayoutControlItem.Name = "assetNameLayoutControlItem";
            this.assetNameLayoutControlItem.Size = new System.Drawing.Size(247, 24);
            this.assetNameLayoutControlItem.Text = "Asset Name";
            this.assetNameLayoutControlItem.TextSize = new System.Drawing.Size(65, 13);
            // 
            // segmentLayoutControlItem
            // 
            this.segmentLayoutControlItem.AllowHotTrack = false;
            this.segmentLayoutControlItem.Control = this.segmentTextEdit;
            this.segmentLayoutControlItem.CustomizationFormText = "Segment";
            this.segmentLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.segmentLayoutControlItem.Name = "segmentLayoutControlItem";
            this.segmentLayoutControlItem.Size = new System.Drawing.Size(247, 24);
            this.segmentLayoutControlItem.Text = "Segment/Amenity";
            this.segmentLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.segmentLayoutControlItem.TextSize = new System.Drawing.Size(85, 13);
            this.segmentLayoutControlItem.TextToControlDistance = 5;
            // 
            // suburbLayoutControlItem
            // 
            this.suburbLayoutControlItem.AllowHotTrack = false;
            this.suburbLayoutControlItem.Control = this.suburbComboBoxEdit;
            this.suburbLayoutControlItem.CustomizationFormText = "Suburb";
            this.suburbLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.suburbLayoutControlItem.Name = "suburbLayoutControlItem";
            this.suburbLayoutControlItem.Size = new System.Drawing.Size(247, 24);
            this.suburbLayoutControlItem.Text = "Suburb";
            this.suburbLayoutControlItem.TextSize = new System.Drawing.Size(65, 13);
            // 
            // searchButtonLayoutControlItem
            // 
            this.searchButtonLayoutControlItem.Control = this.searchSimpleButton;
            this.searchButtonLayoutControlItem.CustomizationFormText = "searchButtonLayoutControlItem";
            this.searchButtonLayoutControlItem.Location = new System.Drawing.Point(155, 168);
            this.searchButtonLayoutControlItem.MaxSize = new System.Drawing.Size(92, 27);
            this.searchButtonLayoutControlItem.MinSize = new System.Drawing.Size(92, 27);
            this.searchButtonLayoutControlItem.Name = "searchButtonLayoutControlItem";
            this.searchButtonLayoutControlItem.Size = new System.Drawing.Size(92, 27);
            this.searchButtonLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.searchButtonLayoutControlItem.Text = "searchButtonLayoutControlItem";
            this.searchButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.searchButtonLayoutControlItem.TextToControlDistance = 0;
            this.searchButtonLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 168);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(155, 27);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 195);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(247, 13);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // roadNameLayoutControlItem
            // 
            this.roadNameLayoutControlItem.AllowHotTrack = false;
            this.roadNameLayoutControlItem.Control = this.roadNameTextEdit;
            this.roadNameLayoutControlItem.CustomizationFormText = "Road Name";
            this.roadNameLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.roadNameLayoutControlItem.Name = "roadNameLayoutControlItem";
            this.roadNameLayoutControlItem.Size = new System.Drawing.Size(247, 24);
            this.roadNameLayoutControlItem.Text = "Road Name";
            this.roadNameLayoutControlItem.TextSize = new System.Drawing.Size(65, 13);
            // 
            // roadNumberLayoutControlItem
            // 
            this.roadNumberLayoutControlItem.AllowHotTrack = false;
            this.roadNumberLayoutControlItem.Control = this.roadNumberTextEdit;
            this.roadNumberLayoutControlItem.CustomizationFormText = "Road Number";
            this.roadNumberLayoutControlItem.Location = new System.Drawing.Point(0, 120);
            this.roadNumberLayoutControlItem.Name = "roadNumberLayoutControlItem";
            this.roadNumberLayoutControlItem.Size = new System.Drawing.Size(247, 24);
            this.roadNumberLayoutControlItem.Text = "Road Number";
            this.roadNumberLayoutControlItem.TextSize = new System.Drawing.Size(65, 13);
            this.roadNumberLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // linkLayoutControlItem
            // 
            this.linkLayoutControlItem.Control = this.linkTextEdit;
            this.linkLayoutControlItem.CustomizationFormText = "Link";
            this.linkLayoutControlItem.Location = new System.Drawing.Point(0, 144);
            this.linkLayoutControlItem.Name = "linkLayoutControlItem";
            this.linkLayoutControlItem.Size = new System.Drawing.Size(247, 24);
            this.linkLayoutControlItem.Text = "Link";
            this.linkLayoutControlItem.TextSize = new System.Drawing.Size(65, 13);
            this.linkLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // searchPanelLayoutControlGroup
            // 
            this.searchPanelLayoutControlGroup.CustomizationFormText = "Search Panel";
            this.searchPanelLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.searchPanelLayoutControlGroup.Name = "searchPanelLayoutControlGroup";
            this.searchPanelLayoutControlGroup.OptionsItemText.TextToControlDistance = 5;
            this.searchPanelLayoutControlGroup.Size = new System.Drawing.Size(253, 232);
            this.searchPanelLayoutControlGroup.Text = "Search Panel";
            // 
            // AggregateSearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aggregateSearchLayoutControl);
            this.Name = "AggregateSearchPanel";
            this.Size = new System.Drawing.Size(255, 216);
            ((System.ComponentModel.ISupportInitialize)(this.aggregateSearchLayoutControl)).EndInit();
            this.aggregateSearchLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.linkTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hierarchyTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.suburbComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localityComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoneTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.segmentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossingTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roadNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roadNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetIDTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localityLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoneLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hierarchyLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetIDLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossingLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetNameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.segmentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.suburbLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roadNameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roadNumberLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchPanelLayoutControlGroup)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl aggregateSearchLayoutControl;
        private DevExpress.XtraEditors.ComboBoxEdit categoryComboBoxEdit;
        private DevExpress.XtraEditors.TextEdit assetNameTextEdit;
        private DevExpress.XtraEditors.TextEdit assetIDTextEdit;
        private DevExpress.XtraEditors.TextEdit roadNameTextEdit;
        private DevExpress.XtraEditors.TextEdit roadNumberTextEdit;
        private DevExpress.XtraEditors.TextEdit locationTextEdit;
        private DevExpress.XtraEditors.TextEdit crossingTextEdit;
        private DevExpress.XtraEditors.TextEdit segmentTextEdit;
        private DevExpress.XtraEditors.TextEdit zoneTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem assetIDLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem zoneLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem roadNumberLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem crossingLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem locationLayoutControlItem;
        private DevExpress.XtraEditors.ComboBoxEdit suburbComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit localityComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem localityLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup searchPanelLayoutControlGroup;
        private DevExpress.XtraEditors.SimpleButton searchSimpleButton;
        private DevExpress.XtraEditors.TextEdit hierarchyTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem hierarchyLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem categoryLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem assetNameLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem segmentLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem suburbLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem searchButtonLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem roadNameLayoutControlItem;
        private DevExpress.XtraEditors.TextEdit linkTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem linkLayoutControlItem;
    }
}

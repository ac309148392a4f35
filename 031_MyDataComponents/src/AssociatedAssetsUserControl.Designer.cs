namespace MyData.Components
{
    partial class AssociatedAssetsUserControl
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

        private void InitializeComponent()
        {
            DevExpress.XtraGrid.StyleFormatCondition childInvisibleCondition = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition parentInvisibleCondition = new DevExpress.XtraGrid.StyleFormatCondition();
            this.childInvisibleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.parentInvisibleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.childAssetsGridControl = new DevExpress.XtraGrid.GridControl();
            this.childAssetsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.childCatagoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.childAssetIDColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.childAssetNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.childSegmentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.childZoneColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.childTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.parentAssetsGridControl = new DevExpress.XtraGrid.GridControl();
            this.parentAssetsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.parentCatagoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.parentAssetIDColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.parentAssetNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.parentSegmentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.parentZoneColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.parentTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.addButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.childAssetsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.childAssetsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentAssetsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentAssetsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // childInvisibleColumn
            // 
            this.childInvisibleColumn.Caption = "Invisible";
            this.childInvisibleColumn.FieldName = "Invisible";
            this.childInvisibleColumn.Name = "childInvisibleColumn";
            // 
            // parentInvisibleColumn
            // 
            this.parentInvisibleColumn.Caption = "Invisible";
            this.parentInvisibleColumn.FieldName = "Invisible";
            this.parentInvisibleColumn.Name = "parentInvisibleColumn";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer1.Panel2.Controls.Add(this.refreshButton);
            this.splitContainer1.Panel2.Controls.Add(this.deleteButton);
            this.splitContainer1.Panel2.Controls.Add(this.addButton);
            this.splitContainer1.Size = new System.Drawing.Size(790, 500);
            this.splitContainer1.SplitterDistance = 452;
            this.splitContainer1.TabIndex = 3;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.childAssetsGridControl);
            this.splitContainer3.Panel2.Controls.Add(this.parentAssetsGridControl);
            this.splitContainer3.Size = new System.Drawing.Size(790, 452);
            this.splitContainer3.SplitterDistance = 280;
            this.splitContainer3.TabIndex = 1;
            // 
            // childAssetsGridControl
            // 
            this.childAssetsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.childAssetsGridControl.Location = new System.Drawing.Point(0, 0);
            this.childAssetsGridControl.MainView = this.childAssetsGridView;
            this.childAssetsGridControl.Name = "childAssetsGridControl";
            this.childAssetsGridControl.Size = new System.Drawing.Size(790, 280);
            this.childAssetsGridControl.TabIndex = 0;
            this.childAssetsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.childAssetsGridView});
            // 
            // childAssetsGridView
            // 
            this.childAssetsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.childCatagoryColumn,
            this.childAssetIDColumn,
            this.childAssetNameColumn,
            this.childSegmentColumn,
            this.childZoneColumn,
            this.childTypeColumn,
            this.childInvisibleColumn});
            childInvisibleCondition.Appearance.ForeColor = System.Drawing.Color.Red;
            childInvisibleCondition.Appearance.Options.UseForeColor = true;
            childInvisibleCondition.ApplyToRow = true;
            childInvisibleCondition.Column = this.childInvisibleColumn;
            childInvisibleCondition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            childInvisibleCondition.Value1 = "true";
            this.childAssetsGridView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            childInvisibleCondition});
            this.childAssetsGridView.GridControl = this.childAssetsGridControl;
            this.childAssetsGridView.Name = "childAssetsGridView";
            this.childAssetsGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.childAssetsGridView.OptionsBehavior.Editable = false;
            this.childAssetsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.childAssetsGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.childAssetsGridView.OptionsView.EnableAppearanceOddRow = true;
            this.childAssetsGridView.OptionsView.ShowIndicator = false;
            this.childAssetsGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.assetsGridView_CustomDrawCell);
            this.childAssetsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.childAssetsGridView_SelectionChanged);
            this.childAssetsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.childAssetsGridView_FocusedRowChanged);
            this.childAssetsGridView.DoubleClick += new System.EventHandler(this.gridView_DoubleClick);
            // 
            // childCatagoryColumn
            // 
            this.childCatagoryColumn.Caption = "Child Category";
            this.childCatagoryColumn.FieldName = "Catagory";
            this.childCatagoryColumn.Name = "childCatagoryColumn";
            this.childCatagoryColumn.Visible = true;
            this.childCatagoryColumn.VisibleIndex = 0;
            // 
            // childAssetIDColumn
            // 
            this.childAssetIDColumn.Caption = "Asset ID";
            this.childAssetIDColumn.FieldName = "AssetID";
            this.childAssetIDColumn.Name = "childAssetIDColumn";
            this.childAssetIDColumn.Visible = true;
            this.childAssetIDColumn.VisibleIndex = 1;
            // 
            // childAssetNameColumn
            // 
            this.childAssetNameColumn.Caption = "Asset Name";
            this.childAssetNameColumn.FieldName = "AssetName";
            this.childAssetNameColumn.Name = "childAssetNameColumn";
            this.childAssetNameColumn.Visible = true;
            this.childAssetNameColumn.VisibleIndex = 2;
            // 
            // childSegmentColumn
            // 
            this.childSegmentColumn.Caption = "Segment / Group Name";
            this.childSegmentColumn.FieldName = "Segment";
            this.childSegmentColumn.Name = "childSegmentColumn";
            this.childSegmentColumn.Visible = true;
            this.childSegmentColumn.VisibleIndex = 3;
            // 
            // childZoneColumn
            // 
            this.childZoneColumn.Caption = "Zone";
            this.childZoneColumn.FieldName = "Zone";
            this.childZoneColumn.Name = "childZoneColumn";
            this.childZoneColumn.Visible = true;
            this.childZoneColumn.VisibleIndex = 4;
            // 
            // childTypeColumn
            // 
            this.childTypeColumn.Caption = "Type";
            this.childTypeColumn.FieldName = "Type";
            this.childTypeColumn.Name = "childTypeColumn";
            this.childTypeColumn.Visible = true;
            this.childTypeColumn.VisibleIndex = 5;
            // 
            // parentAssetsGridControl
            // 
            this.parentAssetsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parentAssetsGridControl.Location = new System.Drawing.Point(0, 0);
            this.parentAssetsGridControl.MainView = this.parentAssetsGridView;
            this.parentAssetsGridControl.Name = "parentAssetsGridControl";
            this.parentAssetsGridControl.Size = new System.Drawing.Size(790, 168);
            this.parentAssetsGridControl.TabIndex = 10;
            this.parentAssetsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.parentAssetsGridView});
            // 
            // parentAssetsGridView
            // 
            this.parentAssetsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.parentCatagoryColumn,
            this.parentAssetIDColumn,
            this.parentAssetNameColumn,
            this.parentSegmentColumn,
            this.parentZoneColumn,
            this.parentTypeColumn,
            this.parentInvisibleColumn});
            parentInvisibleCondition.Appearance.ForeColor = System.Drawing.Color.Red;
            parentInvisibleCondition.Appearance.Options.UseForeColor = true;
            parentInvisibleCondition.ApplyToRow = true;
            parentInvisibleCondition.Column = this.parentInvisibleColumn;
            parentInvisibleCondition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            parentInvisibleCondition.Value1 = "true";
            this.parentAssetsGridView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            parentInvisibleCondition});
            this.parentAssetsGridView.GridControl = this.parentAssetsGridControl;
            this.parentAssetsGridView.Name = "parentAssetsGridView";
            this.parentAssetsGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.parentAssetsGridView.OptionsBehavior.Editable = false;
            this.parentAssetsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.parentAssetsGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.parentAssetsGridView.OptionsView.EnableAppearanceOddRow = true;
            this.parentAssetsGridView.OptionsView.ShowIndicator = false;
            this.parentAssetsGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.assetsGridView_CustomDrawCell);
            this.parentAssetsGridView.DoubleClick += new System.EventHandler(this.gridView_DoubleClick);
            // 
            // parentCatagoryColumn
            // 
            this.parentCatagoryColumn.Caption = "Parent Category";
            this.parentCatagoryColumn.FieldName = "Catagory";
            this.parentCatagoryColumn.Name = "parentCatagoryColumn";
            this.parentCatagoryColumn.Visible = true;
            this.parentCatagoryColumn.VisibleIndex = 0;
            // 
            // parentAssetIDColumn
            // 
            this.parentAssetIDColumn.Caption = "Asset ID";
            this.parentAssetIDColumn.FieldName = "AssetID";
            this.parentAssetIDColumn.Name = "parentAssetIDColumn";
            this.parentAssetIDColumn.Visible = true;
            this.parentAssetIDColumn.VisibleIndex = 1;
            // 
            // parentAssetNameColumn
            // 
            this.parentAssetNameColumn.Caption = "Asset Name";
            this.parentAssetNameColumn.FieldName = "AssetName";
            this.parentAssetNameColumn.Name = "parentAssetNameColumn";
            this.parentAssetNameColumn.Visible = true;
            this.parentAssetNameColumn.VisibleIndex = 2;
            // 
            // parentSegmentColumn
            // 
            this.parentSegmentColumn.Caption = "Segment / Group Name";
            this.parentSegmentColumn.FieldName = "Segment";
            this.parentSegmentColumn.Name = "parentSegmentColumn";
            this.parentSegmentColumn.Visible = true;
            this.parentSegmentColumn.VisibleIndex = 3;
            // 
            // parentZoneColumn
            // 
            this.parentZoneColumn.Caption = "Zone";
            this.parentZoneColumn.FieldName = "Zone";
            this.parentZoneColumn.Name = "parentZoneColumn";
            this.parentZoneColumn.Visible = true;
            this.parentZoneColumn.VisibleIndex = 4;
            // 
            // parentTypeColumn
            // 
            this.parentTypeColumn.Caption = "Type";
            this.parentTypeColumn.FieldName = "Type";
            this.parentTypeColumn.Name = "parentTypeColumn";
            this.parentTypeColumn.Visible = true;
            this.parentTypeColumn.VisibleIndex = 5;
            // 
            // refreshButton
            // 
            this.refreshButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.refreshButton.Location = new System.Drawing.Point(3, 12);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(75, 23);
            this.refreshButton.TabIndex = 2;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.Visible = false;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.deleteButton.Enabled = false;
            this.deleteButton.Location = new System.Drawing.Point(666, 12);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(121, 23);
            this.deleteButton.TabIndex = 1;
            this.deleteButton.Text = "Remove Child Asset";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // addButton
            // 
            this.addButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.addButton.Location = new System.Drawing.Point(539, 12);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(121, 23);
            this.addButton.TabIndex = 0;
            this.addButton.Text = "Add Child Asset";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // AssociatedAssetsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "AssociatedAssetsUserControl";
            this.Size = new System.Drawing.Size(790, 500);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.childAssetsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.childAssetsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentAssetsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentAssetsGridView)).EndInit();
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.SplitContainer splitContainer1;
        protected DevExpress.XtraEditors.SimpleButton refreshButton;
        protected DevExpress.XtraEditors.SimpleButton deleteButton;
        protected DevExpress.XtraEditors.SimpleButton addButton;
        private DevExpress.XtraGrid.GridControl childAssetsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView childAssetsGridView;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private DevExpress.XtraGrid.GridControl parentAssetsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView parentAssetsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn childCatagoryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn childAssetIDColumn;
        private DevExpress.XtraGrid.Columns.GridColumn childAssetNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn childSegmentColumn;
        private DevExpress.XtraGrid.Columns.GridColumn childZoneColumn;
        private DevExpress.XtraGrid.Columns.GridColumn parentCatagoryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn parentAssetIDColumn;
        private DevExpress.XtraGrid.Columns.GridColumn parentAssetNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn parentSegmentColumn;
        private DevExpress.XtraGrid.Columns.GridColumn parentZoneColumn;
        private DevExpress.XtraGrid.Columns.GridColumn childInvisibleColumn;
        private DevExpress.XtraGrid.Columns.GridColumn parentInvisibleColumn;
        private DevExpress.XtraGrid.Columns.GridColumn childTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn parentTypeColumn;
    }
}

namespace  MyData.Components.MDList
{
    partial class ListViewControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton editButton;
        private DevExpress.XtraEditors.SimpleButton addButton;
        private DevExpress.XtraEditors.SimpleButton deleteButton;
        protected DevExpress.XtraGrid.GridControl gridControl;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.SimpleButton refreshButton;
        private Cysalix.Controls.FilterPanel.GridControlFilterPanel gridControlFilterPanel1;
        private Cysalix.Controls.GridControlExport.ExportToDropDownButton exportToDropDownButton1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem gridLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem exportLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem refreshLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem editLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem addLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem deleteLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem buttonLeftEmptySpaceItem;
        private DevExpress.XtraLayout.LayoutControlItem filtersLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem gridButtonEmptySpaceItem;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlFilterPanel1 = new Cysalix.Controls.FilterPanel.GridControlFilterPanel();
            this.exportToDropDownButton1 = new Cysalix.Controls.GridControlExport.ExportToDropDownButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.addButton = new DevExpress.XtraEditors.SimpleButton();
            this.editButton = new DevExpress.XtraEditors.SimpleButton();
            this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.gridLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.exportLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.refreshLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.editLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.addLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.deleteLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.buttonLeftEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.filtersLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridButtonEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize) (this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.gridLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.exportLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.refreshLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.editLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.addLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.deleteLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.buttonLeftEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.filtersLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.gridButtonEmptySpaceItem)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(5, 5);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(1020, 521);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridControl.DoubleClick += new System.EventHandler(this.gridControl_DoubleClick);
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AutoPopulateColumns = false;
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.RowCountChanged += new System.EventHandler(this.gridView_RowCountChanged);
            // 
            // gridControlFilterPanel1
            // 
            this.gridControlFilterPanel1.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.gridControlFilterPanel1.Appearance.Options.UseFont = true;
            this.gridControlFilterPanel1.GridControl = this.gridControl;
            this.gridControlFilterPanel1.Location = new System.Drawing.Point(5, 530);
            this.gridControlFilterPanel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.gridControlFilterPanel1.Name = "gridControlFilterPanel1";
            this.gridControlFilterPanel1.Size = new System.Drawing.Size(1020, 32);
            this.gridControlFilterPanel1.TabIndex = 1;
            // 
            // exportToDropDownButton1
            // 
            this.exportToDropDownButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exportToDropDownButton1.GridControl = this.gridControl;
            this.exportToDropDownButton1.Location = new System.Drawing.Point(479, 573);
            this.exportToDropDownButton1.Name = "exportToDropDownButton1";
            this.exportToDropDownButton1.Size = new System.Drawing.Size(146, 22);
            this.exportToDropDownButton1.StyleController = this.layoutControl1;
            this.exportToDropDownButton1.TabIndex = 4;
            this.exportToDropDownButton1.Text = "&Preview or Export To...";
            this.exportToDropDownButton1.UseNativeFormat = false;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.gridControlFilterPanel1);
            this.layoutControl1.Controls.Add(this.deleteButton);
            this.layoutControl1.Controls.Add(this.addButton);
            this.layoutControl1.Controls.Add(this.editButton);
            this.layoutControl1.Controls.Add(this.refreshButton);
            this.layoutControl1.Controls.Add(this.gridControl);
            this.layoutControl1.Controls.Add(this.exportToDropDownButton1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(222, 268, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1030, 600);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteButton.Location = new System.Drawing.Point(929, 573);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(96, 22);
            this.deleteButton.StyleController = this.layoutControl1;
            this.deleteButton.TabIndex = 0;
            this.deleteButton.Text = "&Delete";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addButton.Location = new System.Drawing.Point(729, 573);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(96, 22);
            this.addButton.StyleController = this.layoutControl1;
            this.addButton.TabIndex = 1;
            this.addButton.Text = "&Add";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // editButton
            // 
            this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.editButton.Location = new System.Drawing.Point(829, 573);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(96, 22);
            this.editButton.StyleController = this.layoutControl1;
            this.editButton.TabIndex = 2;
            this.editButton.Text = "&Edit";
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.refreshButton.Location = new System.Drawing.Point(629, 573);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(96, 22);
            this.refreshButton.StyleController = this.layoutControl1;
            this.refreshButton.TabIndex = 3;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.gridLayoutControlItem,
            this.exportLayoutControlItem,
            this.refreshLayoutControlItem,
            this.editLayoutControlItem,
            this.addLayoutControlItem,
            this.deleteLayoutControlItem,
            this.buttonLeftEmptySpaceItem,
            this.filtersLayoutControlItem,
            this.gridButtonEmptySpaceItem});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1030, 600);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // gridLayoutControlItem
            // 
            this.gridLayoutControlItem.Control = this.gridControl;
            this.gridLayoutControlItem.CustomizationFormText = "Grid";
            this.gridLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.gridLayoutControlItem.Name = "gridLayoutControlItem";
            this.gridLayoutControlItem.Size = new System.Drawing.Size(1024, 525);
            this.gridLayoutControlItem.Text = "Grid";
            this.gridLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.gridLayoutControlItem.TextToControlDistance = 0;
            this.gridLayoutControlItem.TextVisible = false;
            // 
            // exportLayoutControlItem
            // 
            this.exportLayoutControlItem.Control = this.exportToDropDownButton1;
            this.exportLayoutControlItem.CustomizationFormText = "Export Button";
            this.exportLayoutControlItem.Location = new System.Drawing.Point(474, 568);
            this.exportLayoutControlItem.MaxSize = new System.Drawing.Size(150, 26);
            this.exportLayoutControlItem.MinSize = new System.Drawing.Size(150, 26);
            this.exportLayoutControlItem.Name = "exportLayoutControlItem";
            this.exportLayoutControlItem.Size = new System.Drawing.Size(150, 26);
            this.exportLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.exportLayoutControlItem.Text = "Export Button";
            this.exportLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.exportLayoutControlItem.TextToControlDistance = 0;
            this.exportLayoutControlItem.TextVisible = false;
            // 
            // refreshLayoutControlItem
            // 
            this.refreshLayoutControlItem.Control = this.refreshButton;
            this.refreshLayoutControlItem.CustomizationFormText = "Refresh Button";
            this.refreshLayoutControlItem.Location = new System.Drawing.Point(624, 568);
            this.refreshLayoutControlItem.MaxSize = new System.Drawing.Size(100, 26);
            this.refreshLayoutControlItem.MinSize = new System.Drawing.Size(100, 26);
            this.refreshLayoutControlItem.Name = "refreshLayoutControlItem";
            this.refreshLayoutControlItem.Size = new System.Drawing.Size(100, 26);
            this.refreshLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.refreshLayoutControlItem.Text = "Refresh Button";
            this.refreshLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.refreshLayoutControlItem.TextToControlDistance = 0;
            this.refreshLayoutControlItem.TextVisible = false;
            // 
            // editLayoutControlItem
            // 
            this.editLayoutControlItem.Control = this.editButton;
            this.editLayoutControlItem.CustomizationFormText = "Edit Button";
            this.editLayoutControlItem.Location = new System.Drawing.Point(824, 568);
            this.editLayoutControlItem.MaxSize = new System.Drawing.Size(100, 26);
            this.editLayoutControlItem.MinSize = new System.Drawing.Size(100, 26);
            this.editLayoutControlItem.Name = "editLayoutControlItem";
            this.editLayoutControlItem.Size = new System.Drawing.Size(100, 26);
            this.editLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.editLayoutControlItem.Text = "Edit Button";
            this.editLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.editLayoutControlItem.TextToControlDistance = 0;
            this.editLayoutControlItem.TextVisible = false;
            // 
            // addLayoutControlItem
            // 
            this.addLayoutControlItem.Control = this.addButton;
            this.addLayoutControlItem.CustomizationFormText = "Add Button";
            this.addLayoutControlItem.Location = new System.Drawing.Point(724, 568);
            this.addLayoutControlItem.MaxSize = new System.Drawing.Size(100, 26);
            this.addLayoutControlItem.MinSize = new System.Drawing.Size(100, 26);
            this.addLayoutControlItem.Name = "addLayoutControlItem";
            this.addLayoutControlItem.Size = new System.Drawing.Size(100, 26);
            this.addLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.addLayoutControlItem.Text = "Add Button";
            this.addLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.addLayoutControlItem.TextToControlDistance = 0;
            this.addLayoutControlItem.TextVisible = false;
            // 
            // deleteLayoutControlItem
            // 
            this.deleteLayoutControlItem.Control = this.deleteButton;
            this.deleteLayoutControlItem.CustomizationFormText = "Delete Button";
            this.deleteLayoutControlItem.Location = new System.Drawing.Point(924, 568);
            this.deleteLayoutControlItem.MaxSize = new System.Drawing.Size(100, 26);
            this.deleteLayoutControlItem.MinSize = new System.Drawing.Size(100, 26);
            this.deleteLayoutControlItem.Name = "deleteLayoutControlItem";
            this.deleteLayoutControlItem.Size = new System.Drawing.Size(100, 26);
            this.deleteLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.deleteLayoutControlItem.Text = "Delete Button";
            this.deleteLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.deleteLayoutControlItem.TextToControlDistance = 0;
            this.deleteLayoutControlItem.TextVisible = false;
            // 
            // buttonLeftEmptySpaceItem
            // 
            this.buttonLeftEmptySpaceItem.AllowHotTrack = false;
            this.buttonLeftEmptySpaceItem.CustomizationFormText = "buttonLeftEmptySpaceItem";
            this.buttonLeftEmptySpaceItem.Location = new System.Drawing.Point(0, 568);
            this.buttonLeftEmptySpaceItem.MaxSize = new System.Drawing.Size(0, 26);
            this.buttonLeftEmptySpaceItem.MinSize = new System.Drawing.Size(10, 26);
            this.buttonLeftEmptySpaceItem.Name = "buttonLeftEmptySpaceItem";
            this.buttonLeftEmptySpaceItem.Size = new System.Drawing.Size(474, 26);
            this.buttonLeftEmptySpaceItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.buttonLeftEmptySpaceItem.Text = "buttonLeftEmptySpaceItem";
            this.buttonLeftEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // filtersLayoutControlItem
            // 
            this.filtersLayoutControlItem.Control = this.gridControlFilterPanel1;
            this.filtersLayoutControlItem.CustomizationFormText = "Filter Panel";
            this.filtersLayoutControlItem.Location = new System.Drawing.Point(0, 525);
            this.filtersLayoutControlItem.MaxSize = new System.Drawing.Size(0, 36);
            this.filtersLayoutControlItem.MinSize = new System.Drawing.Size(104, 36);
            this.filtersLayoutControlItem.Name = "filtersLayoutControlItem";
            this.filtersLayoutControlItem.Size = new System.Drawing.Size(1024, 36);
            this.filtersLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.filtersLayoutControlItem.Text = "Filter Panel";
            this.filtersLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.filtersLayoutControlItem.TextToControlDistance = 0;
            this.filtersLayoutControlItem.TextVisible = false;
            // 
            // gridButtonEmptySpaceItem
            // 
            this.gridButtonEmptySpaceItem.AllowHotTrack = false;
            this.gridButtonEmptySpaceItem.CustomizationFormText = "gridButtonEmptySpaceItem";
            this.gridButtonEmptySpaceItem.Location = new System.Drawing.Point(0, 561);
            this.gridButtonEmptySpaceItem.MaxSize = new System.Drawing.Size(0, 7);
            this.gridButtonEmptySpaceItem.MinSize = new System.Drawing.Size(1, 7);
            this.gridButtonEmptySpaceItem.Name = "gridButtonEmptySpaceItem";
            this.gridButtonEmptySpaceItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.gridButtonEmptySpaceItem.Size = new System.Drawing.Size(1024, 7);
            this.gridButtonEmptySpaceItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.gridButtonEmptySpaceItem.Text = "gridButtonEmptySpaceItem";
            this.gridButtonEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            this.gridButtonEmptySpaceItem.TrimClientAreaToControl = false;
            // 
            // ListViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ListViewControl";
            this.Size = new System.Drawing.Size(1030, 600);
            ((System.ComponentModel.ISupportInitialize) (this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.gridLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.exportLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.refreshLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.editLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.addLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.deleteLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.buttonLeftEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.filtersLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.gridButtonEmptySpaceItem)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

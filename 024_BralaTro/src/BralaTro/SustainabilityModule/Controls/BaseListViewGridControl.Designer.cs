namespace MyData.SustainabilityModule.Controls
{
    partial class BaseListViewGridControl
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
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.removeButton = new DevExpress.XtraEditors.SimpleButton();
            this.editButton = new DevExpress.XtraEditors.SimpleButton();
            this.addButton = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.gridControlLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.addLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.editLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.removeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.refreshLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.baseEmptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.exportToDropDownButton = new Cysalix.Controls.GridControlExport.ExportToDropDownButton();
            this.exportLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refreshLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseEmptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.Controls.Add(this.exportToDropDownButton);
            this.mainLayoutControl.Controls.Add(this.refreshButton);
            this.mainLayoutControl.Controls.Add(this.removeButton);
            this.mainLayoutControl.Controls.Add(this.editButton);
            this.mainLayoutControl.Controls.Add(this.addButton);
            this.mainLayoutControl.Controls.Add(this.gridControl);
            this.mainLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.Root = this.mainLayoutControlGroup;
            this.mainLayoutControl.Size = new System.Drawing.Size(676, 521);
            this.mainLayoutControl.TabIndex = 0;
            this.mainLayoutControl.Text = "layoutControl1";
            // 
            // refreshButton
            // 
            this.refreshButton.Enabled = false;
            this.refreshButton.Location = new System.Drawing.Point(211, 12);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(68, 22);
            this.refreshButton.StyleController = this.mainLayoutControl;
            this.refreshButton.TabIndex = 8;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.Click += new System.EventHandler(refreshButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Enabled = false;
            this.removeButton.Location = new System.Drawing.Point(146, 12);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(61, 22);
            this.removeButton.StyleController = this.mainLayoutControl;
            this.removeButton.TabIndex = 7;
            this.removeButton.Text = "Remove";
            this.removeButton.Click += new System.EventHandler(removeButton_Click);
            // 
            // editButton
            // 
            this.editButton.Enabled = false;
            this.editButton.Location = new System.Drawing.Point(81, 12);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(61, 22);
            this.editButton.StyleController = this.mainLayoutControl;
            this.editButton.TabIndex = 6;
            this.editButton.Text = "Edit";
            this.editButton.Click += new System.EventHandler(editButton_Click);
            // 
            // addButton
            // 
            this.addButton.Enabled = false;
            this.addButton.Location = new System.Drawing.Point(12, 12);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(65, 22);
            this.addButton.StyleController = this.mainLayoutControl;
            this.addButton.TabIndex = 5;
            this.addButton.Text = "Add";
            this.addButton.Click += new System.EventHandler(addButton_Click);
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(12, 38);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(652, 471);
            this.gridControl.TabIndex = 4;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridView_FocusedRowChanged);
            this.gridView.DataSourceChanged += new System.EventHandler(gridView_DataSourceChanged);
            this.gridView.DoubleClick += new System.EventHandler(gridView_DoubleClick);
            // 
            // mainLayoutControlGroup
            // 
            this.mainLayoutControlGroup.CustomizationFormText = "Root";
            this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.mainLayoutControlGroup.GroupBordersVisible = false;
            this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.gridControlLayoutControlItem,
            this.addLayoutControlItem,
            this.editLayoutControlItem,
            this.removeLayoutControlItem,
            this.refreshLayoutControlItem,
            this.baseEmptySpaceItem1,
            this.exportLayoutControlItem});
            this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControlGroup.Name = "mainLayoutControlGroup";
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(676, 521);
            this.mainLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.mainLayoutControlGroup.Text = "mainLayoutControlGroup";
            this.mainLayoutControlGroup.TextVisible = false;
            // 
            // gridControlLayoutControlItem
            // 
            this.gridControlLayoutControlItem.Control = this.gridControl;
            this.gridControlLayoutControlItem.CustomizationFormText = "exportLayoutControlItem";
            this.gridControlLayoutControlItem.Location = new System.Drawing.Point(0, 26);
            this.gridControlLayoutControlItem.Name = "gridControlLayoutControlItem";
            this.gridControlLayoutControlItem.Size = new System.Drawing.Size(656, 475);
            this.gridControlLayoutControlItem.Text = "gridControlLayoutControlItem";
            this.gridControlLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.gridControlLayoutControlItem.TextToControlDistance = 0;
            this.gridControlLayoutControlItem.TextVisible = false;
            // 
            // addLayoutControlItem
            // 
            this.addLayoutControlItem.Control = this.addButton;
            this.addLayoutControlItem.CustomizationFormText = "layoutControlItem2";
            this.addLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.addLayoutControlItem.Name = "addLayoutControlItem";
            this.addLayoutControlItem.Size = new System.Drawing.Size(69, 26);
            this.addLayoutControlItem.Text = "addLayoutControlItem";
            this.addLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.addLayoutControlItem.TextToControlDistance = 0;
            this.addLayoutControlItem.TextVisible = false;
            // 
            // editLayoutControlItem
            // 
            this.editLayoutControlItem.Control = this.editButton;
            this.editLayoutControlItem.CustomizationFormText = "layoutControlItem3";
            this.editLayoutControlItem.Location = new System.Drawing.Point(69, 0);
            this.editLayoutControlItem.Name = "editLayoutControlItem";
            this.editLayoutControlItem.Size = new System.Drawing.Size(65, 26);
            this.editLayoutControlItem.Text = "editLayoutControlItem";
            this.editLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.editLayoutControlItem.TextToControlDistance = 0;
            this.editLayoutControlItem.TextVisible = false;
            // 
            // removeLayoutControlItem
            // 
            this.removeLayoutControlItem.Control = this.removeButton;
            this.removeLayoutControlItem.CustomizationFormText = "layoutControlItem4";
            this.removeLayoutControlItem.Location = new System.Drawing.Point(134, 0);
            this.removeLayoutControlItem.Name = "removeLayoutControlItem";
            this.removeLayoutControlItem.Size = new System.Drawing.Size(65, 26);
            this.removeLayoutControlItem.Text = "removeLayoutControlItem";
            this.removeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.removeLayoutControlItem.TextToControlDistance = 0;
            this.removeLayoutControlItem.TextVisible = false;
            // 
            // refreshLayoutControlItem
            // 
            this.refreshLayoutControlItem.Control = this.refreshButton;
            this.refreshLayoutControlItem.CustomizationFormText = "layoutControlItem5";
            this.refreshLayoutControlItem.Location = new System.Drawing.Point(199, 0);
            this.refreshLayoutControlItem.Name = "refreshLayoutControlItem";
            this.refreshLayoutControlItem.Size = new System.Drawing.Size(72, 26);
            this.refreshLayoutControlItem.Text = "refreshLayoutControlItem";
            this.refreshLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.refreshLayoutControlItem.TextToControlDistance = 0;
            this.refreshLayoutControlItem.TextVisible = false;
            // 
            // baseEmptySpaceItem1
            // 
            this.baseEmptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.baseEmptySpaceItem1.Location = new System.Drawing.Point(271, 0);
            this.baseEmptySpaceItem1.Name = "emptySpaceItem1";
            this.baseEmptySpaceItem1.Size = new System.Drawing.Size(237, 26);
            this.baseEmptySpaceItem1.Text = "emptySpaceItem1";
            this.baseEmptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // exportToDropDownButton
            // 
            this.exportToDropDownButton.GridControl = this.gridControl;
            this.exportToDropDownButton.Location = new System.Drawing.Point(520, 12);
            this.exportToDropDownButton.Name = "exportToDropDownButton";
            this.exportToDropDownButton.Size = new System.Drawing.Size(144, 20);
            this.exportToDropDownButton.StyleController = this.mainLayoutControl;
            this.exportToDropDownButton.TabIndex = 9;
            this.exportToDropDownButton.Text = "Preview and Export to...";
            this.exportToDropDownButton.UseNativeFormat = false;
            // 
            // exportLayoutControlItem
            // 
            this.exportLayoutControlItem.Control = this.exportToDropDownButton;
            this.exportLayoutControlItem.CustomizationFormText = "exportLayoutControlItem";
            this.exportLayoutControlItem.Location = new System.Drawing.Point(508, 0);
            this.exportLayoutControlItem.Name = "exportLayoutControlItem";
            this.exportLayoutControlItem.Size = new System.Drawing.Size(148, 26);
            this.exportLayoutControlItem.Text = "exportLayoutControlItem";
            this.exportLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.exportLayoutControlItem.TextToControlDistance = 0;
            this.exportLayoutControlItem.TextVisible = false;
            // 
            // BaseListViewGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainLayoutControl);
            this.Name = "BaseListViewGridControl";
            this.Size = new System.Drawing.Size(676, 521);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refreshLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseEmptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        protected DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
        protected DevExpress.XtraGrid.GridControl gridControl;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
        protected DevExpress.XtraLayout.LayoutControlItem gridControlLayoutControlItem;
        protected DevExpress.XtraEditors.SimpleButton refreshButton;
        protected DevExpress.XtraEditors.SimpleButton removeButton;
        protected DevExpress.XtraEditors.SimpleButton editButton;
        protected DevExpress.XtraEditors.SimpleButton addButton;
        protected DevExpress.XtraLayout.LayoutControlItem addLayoutControlItem;
        protected DevExpress.XtraLayout.LayoutControlItem editLayoutControlItem;
        protected DevExpress.XtraLayout.LayoutControlItem removeLayoutControlItem;
        protected DevExpress.XtraLayout.LayoutControlItem refreshLayoutControlItem;
        protected DevExpress.XtraLayout.EmptySpaceItem baseEmptySpaceItem1;
        protected Cysalix.Controls.GridControlExport.ExportToDropDownButton exportToDropDownButton;
        protected DevExpress.XtraLayout.LayoutControlItem exportLayoutControlItem;
    }
}

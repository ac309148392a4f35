namespace Cysalix.Controls.FilterPanel
{
    partial class GridControlFilterPanel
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

        private void InitializeComponent()
        {
            this.clearFilterButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleFilterButton = new DevExpress.XtraEditors.SimpleButton();
            this.advancedFilterButton = new DevExpress.XtraEditors.SimpleButton();
            this.enableFilterChB = new DevExpress.XtraEditors.CheckEdit();
            this.keywordsMRUEdit = new DevExpress.XtraEditors.MRUEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enableFilterChB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keywordsMRUEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // clearFilterButton
            // 
            this.clearFilterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.clearFilterButton.Location = new System.Drawing.Point(370, 6);
            this.clearFilterButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.clearFilterButton.MinimumSize = new System.Drawing.Size(62, 19);
            this.clearFilterButton.Name = "clearFilterButton";
            this.clearFilterButton.Size = new System.Drawing.Size(81, 20);
            this.clearFilterButton.StyleController = this.layoutControl1;
            this.clearFilterButton.TabIndex = 10;
            this.clearFilterButton.Text = "Clear Search";
            this.clearFilterButton.Enabled = false;
            this.clearFilterButton.Click += new System.EventHandler(this.clearFilterButton_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.simpleFilterButton);
            this.layoutControl1.Controls.Add(this.advancedFilterButton);
            this.layoutControl1.Controls.Add(this.clearFilterButton);
            this.layoutControl1.Controls.Add(this.enableFilterChB);
            this.layoutControl1.Controls.Add(this.keywordsMRUEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(577, 32);
            this.layoutControl1.TabIndex = 13;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleFilterButton
            // 
            this.simpleFilterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleFilterButton.Enabled = false;
            this.simpleFilterButton.Location = new System.Drawing.Point(174, 6);
            this.simpleFilterButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.simpleFilterButton.MinimumSize = new System.Drawing.Size(54, 19);
            this.simpleFilterButton.Name = "simpleFilterButton";
            this.simpleFilterButton.Size = new System.Drawing.Size(82, 20);
            this.simpleFilterButton.StyleController = this.layoutControl1;
            this.simpleFilterButton.TabIndex = 8;
            this.simpleFilterButton.Text = "Search";
            this.simpleFilterButton.Click += new System.EventHandler(this.simpleFilterButton_Click);
            // 
            // advancedFilterButton
            // 
            this.advancedFilterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.advancedFilterButton.Location = new System.Drawing.Point(260, 6);
            this.advancedFilterButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.advancedFilterButton.MinimumSize = new System.Drawing.Size(85, 19);
            this.advancedFilterButton.Name = "advancedFilterButton";
            this.advancedFilterButton.Size = new System.Drawing.Size(106, 20);
            this.advancedFilterButton.StyleController = this.layoutControl1;
            this.advancedFilterButton.TabIndex = 9;
            this.advancedFilterButton.Text = "Advanced Search";
            this.advancedFilterButton.Click += new System.EventHandler(this.advancedFilterButton_Click);
            // 
            // enableFilterChB
            // 
            this.enableFilterChB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.enableFilterChB.EditValue = true;
            this.enableFilterChB.Location = new System.Drawing.Point(455, 6);
            this.enableFilterChB.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.enableFilterChB.MinimumSize = new System.Drawing.Size(75, 19);
            this.enableFilterChB.Name = "enableFilterChB";
            this.enableFilterChB.Properties.Caption = "Enable search";
            this.enableFilterChB.Size = new System.Drawing.Size(106, 19);
            this.enableFilterChB.StyleController = this.layoutControl1;
            this.enableFilterChB.TabIndex = 11;
            this.enableFilterChB.CheckedChanged += new System.EventHandler(this.enableFilterChB_CheckedChanged);
            // 
            // keywordsMRUEdit
            // 
            this.keywordsMRUEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.keywordsMRUEdit.Location = new System.Drawing.Point(60, 6);
            this.keywordsMRUEdit.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.keywordsMRUEdit.MinimumSize = new System.Drawing.Size(75, 19);
            this.keywordsMRUEdit.Name = "keywordsMRUEdit";
            this.keywordsMRUEdit.Properties.AutoHeight = false;
            this.keywordsMRUEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.keywordsMRUEdit.Properties.MaxItemCount = 10;
            this.keywordsMRUEdit.Size = new System.Drawing.Size(110, 20);
            this.keywordsMRUEdit.StyleController = this.layoutControl1;
            this.keywordsMRUEdit.TabIndex = 12;
            this.keywordsMRUEdit.TextChanged += new System.EventHandler(this.keywordsMRUEdit_TextChanged);
            this.keywordsMRUEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keywordsMRUEdit_KeyPress);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem2,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(577, 32);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleFilterButton;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(168, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(86, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(86, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(86, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.advancedFilterButton;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(254, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(110, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(110, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(110, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.clearFilterButton;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(364, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(85, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(85, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(85, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.enableFilterChB;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(449, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(110, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(110, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(110, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.keywordsMRUEdit;
            this.layoutControlItem2.CustomizationFormText = "Keywords";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(134, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(168, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Keywords:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(51, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(559, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 24);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // GridControlFilterPanel
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 11F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "GridControlFilterPanel";
            this.Size = new System.Drawing.Size(577, 32);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.enableFilterChB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keywordsMRUEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton clearFilterButton;
        private DevExpress.XtraEditors.SimpleButton advancedFilterButton;
        private DevExpress.XtraEditors.SimpleButton simpleFilterButton;
        private DevExpress.XtraEditors.CheckEdit enableFilterChB;
        private DevExpress.XtraEditors.MRUEdit keywordsMRUEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}

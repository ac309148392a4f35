namespace MyData.Components.AssetRegister.DataExchange.Wizard.Pages
{
    partial class AssetCompletePageUserControl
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
            this.components = new System.ComponentModel.Container();
            this.saveProfileButton = new DevExpress.XtraEditors.SimpleButton();
            this.ignoredGridControl = new DevExpress.XtraGrid.GridControl();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ignoredGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ignoredTB = new DevExpress.XtraEditors.MemoEdit();
            this.summaryTB = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ignoredGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ignoredGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ignoredTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.summaryTB.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // saveProfileButton
            // 
            this.saveProfileButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.saveProfileButton.Location = new System.Drawing.Point(0, 335);
            this.saveProfileButton.Name = "saveProfileButton";
            this.saveProfileButton.Size = new System.Drawing.Size(376, 23);
            this.saveProfileButton.TabIndex = 1;
            this.saveProfileButton.Text = "Click here to save the profile";
            this.saveProfileButton.Click += new System.EventHandler(this.saveProfileButton_Click);
            // 
            // ignoredGridControl
            // 
            this.ignoredGridControl.DataSource = this.bindingSource;
            this.ignoredGridControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ignoredGridControl.Location = new System.Drawing.Point(0, 236);
            this.ignoredGridControl.MainView = this.ignoredGridView;
            this.ignoredGridControl.Name = "ignoredGridControl";
            this.ignoredGridControl.Size = new System.Drawing.Size(376, 99);
            this.ignoredGridControl.TabIndex = 2;
            this.ignoredGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ignoredGridView});
            // 
            // ignoredGridView
            // 
            this.ignoredGridView.GridControl = this.ignoredGridControl;
            this.ignoredGridView.Name = "ignoredGridView";
            // 
            // ignoredTB
            // 
            this.ignoredTB.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ignoredTB.Location = new System.Drawing.Point(0, 182);
            this.ignoredTB.Name = "ignoredTB";
            this.ignoredTB.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(246, 244, 240);
            this.ignoredTB.Properties.Appearance.Options.UseBackColor = true;
            this.ignoredTB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.ignoredTB.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ignoredTB.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ignoredTB.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ignoredTB.Properties.UseParentBackground = true;
            this.ignoredTB.Size = new System.Drawing.Size(376, 54);
            this.ignoredTB.TabIndex = 3;
            // 
            // summaryTB
            // 
            this.summaryTB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryTB.Location = new System.Drawing.Point(0, 0);
            this.summaryTB.Name = "summaryTB";
            this.summaryTB.Size = new System.Drawing.Size(376, 182);
            this.summaryTB.TabIndex = 4;
            // 
            // AssetCompletePageUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.summaryTB);
            this.Controls.Add(this.ignoredTB);
            this.Controls.Add(this.ignoredGridControl);
            this.Controls.Add(this.saveProfileButton);
            this.Name = "AssetCompletePageUserControl";
            this.Size = new System.Drawing.Size(376, 358);
            ((System.ComponentModel.ISupportInitialize)(this.ignoredGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ignoredGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ignoredTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.summaryTB.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton saveProfileButton;
        private DevExpress.XtraGrid.GridControl ignoredGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ignoredGridView;
        private System.Windows.Forms.BindingSource bindingSource;
        private DevExpress.XtraEditors.MemoEdit ignoredTB;
        private DevExpress.XtraEditors.MemoEdit summaryTB;
    }
}

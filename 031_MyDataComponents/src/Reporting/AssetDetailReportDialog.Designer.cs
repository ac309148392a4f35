namespace MyData.Components.Reporting
{
    partial class AssetDetailReportDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckedListBox checkedListBoxTabs;
        private DevExpress.XtraEditors.SimpleButton buttonPreview;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private System.Windows.Forms.ListBox listBoxColumns;
        private DevExpress.XtraEditors.LabelControl label1;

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
            this.checkedListBoxTabs = new System.Windows.Forms.CheckedListBox();
            this.buttonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxColumns = new System.Windows.Forms.ListBox();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // checkedListBoxTabs
            // 
            this.checkedListBoxTabs.FormattingEnabled = true;
            this.checkedListBoxTabs.Location = new System.Drawing.Point(12, 30);
            this.checkedListBoxTabs.Name = "checkedListBoxTabs";
            this.checkedListBoxTabs.Size = new System.Drawing.Size(267, 100);
            this.checkedListBoxTabs.TabIndex = 1;
            this.checkedListBoxTabs.SelectedValueChanged += new System.EventHandler(this.CheckedListBoxTabsSelectedValueChanged);
            // 
            // buttonPreview
            // 
            this.buttonPreview.Location = new System.Drawing.Point(129, 393);
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Size = new System.Drawing.Size(75, 23);
            this.buttonPreview.TabIndex = 2;
            this.buttonPreview.Text = "Preview";
            this.buttonPreview.Click += new System.EventHandler(this.ButtonPreviewClick);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(206, 393);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // listBoxColumns
            // 
            this.listBoxColumns.FormattingEnabled = true;
            this.listBoxColumns.Location = new System.Drawing.Point(14, 136);
            this.listBoxColumns.Name = "listBoxColumns";
            this.listBoxColumns.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxColumns.Size = new System.Drawing.Size(267, 251);
            this.listBoxColumns.Sorted = true;
            this.listBoxColumns.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Available Tabs:";
            // 
            // AssetDetailReportDialog
            // 
            this.AcceptButton = this.buttonPreview;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(293, 434);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxColumns);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonPreview);
            this.Controls.Add(this.checkedListBoxTabs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AssetDetailReportDialog";
            this.Text = "Asset Detail Report";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

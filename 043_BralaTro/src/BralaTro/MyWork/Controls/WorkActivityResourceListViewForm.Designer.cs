namespace MyData.MyWork.Controls
{
    partial class WorkActivityResourceListViewForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.workActivityResourceListViewUserControl1 = new MyData.MyWork.Controls.WorkActivityResourceListViewUserControl();
            this.assetCategoryComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // workActivityResourceListViewUserControl1
            // 
            this.workActivityResourceListViewUserControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.workActivityResourceListViewUserControl1.Location = new System.Drawing.Point(0, 33);
            this.workActivityResourceListViewUserControl1.Name = "workActivityResourceListViewUserControl1";
            this.workActivityResourceListViewUserControl1.Size = new System.Drawing.Size(671, 520);
            this.workActivityResourceListViewUserControl1.TabIndex = 0;
            // 
            // assetCategoryComboBoxEdit
            // 
            this.assetCategoryComboBoxEdit.Location = new System.Drawing.Point(96, 7);
            this.assetCategoryComboBoxEdit.Name = "assetCategoryComboBoxEdit";
            this.assetCategoryComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.assetCategoryComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.assetCategoryComboBoxEdit.Size = new System.Drawing.Size(205, 20);
            this.assetCategoryComboBoxEdit.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(63, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Select Asset:";
            // 
            // WorkActivityResourceListViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(671, 553);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.assetCategoryComboBoxEdit);
            this.Controls.Add(this.workActivityResourceListViewUserControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "WorkActivityResourceListViewForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Work Activity Resource";
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WorkActivityResourceListViewUserControl workActivityResourceListViewUserControl1;
        private DevExpress.XtraEditors.ComboBoxEdit assetCategoryComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}

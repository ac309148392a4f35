namespace MyData.MyWork.Modules.DataExchange
{
    partial class StandardExcelImportUserControl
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
            this.currentFieldsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.sheetNameComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.currentFieldsListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.useProfileUserControl1 = new Cysalix.Controls.DataExchange.Wizards.UseProfileUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.currentFieldsGroupControl)).BeginInit();
            this.currentFieldsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sheetNameComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentFieldsListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // currentFieldsGroupControl
            // 
            this.currentFieldsGroupControl.Controls.Add(this.sheetNameComboBoxEdit);
            this.currentFieldsGroupControl.Controls.Add(this.labelControl3);
            this.currentFieldsGroupControl.Controls.Add(this.currentFieldsListBoxControl);
            this.currentFieldsGroupControl.Location = new System.Drawing.Point(448, 17);
            this.currentFieldsGroupControl.Name = "currentFieldsGroupControl";
            this.currentFieldsGroupControl.Size = new System.Drawing.Size(369, 358);
            this.currentFieldsGroupControl.TabIndex = 5;
            this.currentFieldsGroupControl.Text = "Please select a worksheet";
            // 
            // sheetNameComboBoxEdit
            // 
            this.sheetNameComboBoxEdit.Location = new System.Drawing.Point(78, 23);
            this.sheetNameComboBoxEdit.Name = "sheetNameComboBoxEdit";
            this.sheetNameComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sheetNameComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sheetNameComboBoxEdit.Size = new System.Drawing.Size(286, 20);
            this.sheetNameComboBoxEdit.TabIndex = 6;
            this.sheetNameComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.sheetNameComboBoxEdit_SelectedIndexChanged);
            this.sheetNameComboBoxEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.sheetNameComboBoxEdit_EditValueChanging);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 26);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(67, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Sheet Names:";
            // 
            // currentFieldsListBoxControl
            // 
            this.currentFieldsListBoxControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.currentFieldsListBoxControl.Location = new System.Drawing.Point(2, 49);
            this.currentFieldsListBoxControl.MultiColumn = true;
            this.currentFieldsListBoxControl.Name = "currentFieldsListBoxControl";
            this.currentFieldsListBoxControl.Size = new System.Drawing.Size(365, 307);
            this.currentFieldsListBoxControl.TabIndex = 0;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.useProfileUserControl1);
            this.groupControl1.Location = new System.Drawing.Point(13, 17);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(429, 358);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "Please select a profile";
            // 
            // useProfileUserControl1
            // 
            this.useProfileUserControl1.Location = new System.Drawing.Point(5, 23);
            this.useProfileUserControl1.Name = "useProfileUserControl1";
            this.useProfileUserControl1.Size = new System.Drawing.Size(419, 330);
            this.useProfileUserControl1.TabIndex = 0;
            // 
            // StandardExcelImportUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.currentFieldsGroupControl);
            this.Controls.Add(this.groupControl1);
            this.Name = "StandardExcelImportUserControl";
            this.Size = new System.Drawing.Size(830, 388);
            ((System.ComponentModel.ISupportInitialize)(this.currentFieldsGroupControl)).EndInit();
            this.currentFieldsGroupControl.ResumeLayout(false);
            this.currentFieldsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sheetNameComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentFieldsListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl currentFieldsGroupControl;
        private DevExpress.XtraEditors.ComboBoxEdit sheetNameComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ListBoxControl currentFieldsListBoxControl;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private Cysalix.Controls.DataExchange.Wizards.UseProfileUserControl useProfileUserControl1;

    }
}

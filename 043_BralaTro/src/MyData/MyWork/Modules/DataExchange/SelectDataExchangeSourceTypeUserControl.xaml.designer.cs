namespace MyData.MyWork.Modules.DataExchange
{
    partial class SelectDataExchangeSourceTypeUserControl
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.sourceTypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceTypeComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(19, 25);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(64, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Source Type:";
            // 
            // sourceTypeComboBoxEdit
            // 
            this.sourceTypeComboBoxEdit.Location = new System.Drawing.Point(103, 22);
            this.sourceTypeComboBoxEdit.Name = "sourceTypeComboBoxEdit";
            this.sourceTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sourceTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sourceTypeComboBoxEdit.Size = new System.Drawing.Size(282, 20);
            this.sourceTypeComboBoxEdit.TabIndex = 1;
            // 
            // SelectDataExchangeSourceTypeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sourceTypeComboBoxEdit);
            this.Controls.Add(this.labelControl1);
            this.Name = "SelectDataExchangeSourceTypeUserControl";
            this.Size = new System.Drawing.Size(418, 64);
            this.Load += new System.EventHandler(this.SelectDataExchangeSourceTypeUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sourceTypeComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit sourceTypeComboBoxEdit;
    }
}

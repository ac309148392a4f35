namespace MyData.Components.CustomReport
{
    partial class CustomReportGenerateControl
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
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportradioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoriescomboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportslistBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.includeMDListcheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.includePhotocheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.includeDisposalInfocheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(731, 208, 250, 350);
            this.layoutControl1.Size = new System.Drawing.Size(271, 317);
            this.layoutControl1.Controls.SetChildIndex(this.reportslistBoxControl, 0);
            this.layoutControl1.Controls.SetChildIndex(this.categoriescomboBoxEdit, 0);
            this.layoutControl1.Controls.SetChildIndex(this.reportradioGroup, 0);
            // 
            // layoutControl2
            // 
            this.layoutControl2.Location = new System.Drawing.Point(0, 317);
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(770, 275, 250, 350);
            this.layoutControl2.Size = new System.Drawing.Size(271, 96);
            this.layoutControl2.Controls.SetChildIndex(this.generateButton, 0);
            this.layoutControl2.Controls.SetChildIndex(this.includeDisposalInfocheckEdit, 0);
            this.layoutControl2.Controls.SetChildIndex(this.includeMDListcheckEdit, 0);
            this.layoutControl2.Controls.SetChildIndex(this.includePhotocheckEdit, 0);
            // 
            // reportradioGroup
            // 
            this.reportradioGroup.Location = new System.Drawing.Point(2, 230);
            this.reportradioGroup.Size = new System.Drawing.Size(267, 85);
            // 
            // categoriescomboBoxEdit
            // 
            this.categoriescomboBoxEdit.Size = new System.Drawing.Size(204, 20);
            // 
            // reportslistBoxControl
            // 
            this.reportslistBoxControl.Size = new System.Drawing.Size(267, 198);
            // 
            // includeMDListcheckEdit
            // 
            this.includeMDListcheckEdit.Size = new System.Drawing.Size(267, 19);
            // 
            // includePhotocheckEdit
            // 
            this.includePhotocheckEdit.Size = new System.Drawing.Size(267, 19);
            // 
            // generateButton
            // 
            this.generateButton.Location = new System.Drawing.Point(209, 71);
            this.generateButton.Size = new System.Drawing.Size(60, 23);
            // 
            // includeDisposalInfocheckEdit
            // 
            this.includeDisposalInfocheckEdit.Size = new System.Drawing.Size(267, 19);
            // 
            // CustomReportGenerateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "CustomReportGenerateControl";
            this.Size = new System.Drawing.Size(271, 413);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportradioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoriescomboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportslistBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.includeMDListcheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.includePhotocheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.includeDisposalInfocheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

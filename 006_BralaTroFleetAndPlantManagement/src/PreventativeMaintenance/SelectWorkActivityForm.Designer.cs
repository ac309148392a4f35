namespace MyData.FleetAndPlantManagement.PreventativeMaintenance
{
    partial class SelectWorkActivityForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.workActivityRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.workActivityRadioGroup.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(259, 103);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // workActivityRadioGroup
            // 
            this.workActivityRadioGroup.Location = new System.Drawing.Point(13, 13);
            this.workActivityRadioGroup.Name = "workActivityRadioGroup";
            this.workActivityRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "General Work Activity: N/A"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Safety Check Work Activity: N/A")});
            this.workActivityRadioGroup.Size = new System.Drawing.Size(321, 84);
            this.workActivityRadioGroup.TabIndex = 1;
            // 
            // SelectWorkActivityForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 138);
            this.ControlBox = false;
            this.Controls.Add(this.workActivityRadioGroup);
            this.Controls.Add(this.okButton);
            this.Name = "SelectWorkActivityForm";
            this.Text = "Select Work Activity";
            ((System.ComponentModel.ISupportInitialize)(this.workActivityRadioGroup.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.RadioGroup workActivityRadioGroup;
    }
}

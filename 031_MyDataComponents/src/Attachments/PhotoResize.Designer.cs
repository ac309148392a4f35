namespace MyData.Components.Attachments
{
    sealed partial class PhotoResize
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose (bool blnDisposing)
        {
            if (blnDisposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(blnDisposing);
        }

        private void InitializeComponent()
        {
            this.grpPhotoResize = new DevExpress.XtraEditors.GroupControl();
            this.radResizeNone = new System.Windows.Forms.RadioButton();
            this.radResizeChoice = new System.Windows.Forms.RadioButton();
            this.lblResizeNone = new DevExpress.XtraEditors.LabelControl();
            this.cmbResizeChoice = new DevExpress.XtraEditors.ComboBoxEdit();

            ((System.ComponentModel.ISupportInitialize)this.grpPhotoResize).BeginInit();
            this.grpPhotoResize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.cmbResizeChoice.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // grpPhotoResize
            // 
            this.grpPhotoResize.Controls.Add(this.radResizeNone);
            this.grpPhotoResize.Controls.Add(this.radResizeChoice);
            this.grpPhotoResize.Controls.Add(this.lblResizeNone);
            this.grpPhotoResize.Controls.Add(this.cmbResizeChoice);
            this.grpPhotoResize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPhotoResize.Location = new System.Drawing.Point(0, 0);
            this.grpPhotoResize.Name = "grpPhotoResize";
            this.grpPhotoResize.Size = new System.Drawing.Size(300, 80);
            this.grpPhotoResize.TabIndex = 0;
            this.grpPhotoResize.Text = "Resize Photo";
            // 
            // radResizeNone
            // 
            this.radResizeNone.Checked = true;
            this.radResizeNone.Location = new System.Drawing.Point(5, 24);
            this.radResizeNone.Name = "radResizeNone";
            this.radResizeNone.Size = new System.Drawing.Size(115, 20);
            this.radResizeNone.TabIndex = 0;
            this.radResizeNone.TabStop = true;
            this.radResizeNone.Text = "Keep Original Size:";
            this.radResizeNone.UseVisualStyleBackColor = true;
            // 
            // radResizeChoice
            // 
            this.radResizeChoice.Location = new System.Drawing.Point(5, 48);
            this.radResizeChoice.Name = "radResizeChoice";
            this.radResizeChoice.Size = new System.Drawing.Size(115, 20);
            this.radResizeChoice.TabIndex = 1;
            this.radResizeChoice.TabStop = true;
            this.radResizeChoice.Text = "Resize To:";
            this.radResizeChoice.UseVisualStyleBackColor = true;
            this.radResizeChoice.CheckedChanged += new System.EventHandler(this.radResizeChoice_CheckedChanged);
            // 
            // lblResizeNone
            // 
            this.lblResizeNone.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World);
            this.lblResizeNone.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblResizeNone.Appearance.Options.UseFont = true;
            this.lblResizeNone.Appearance.Options.UseForeColor = true;
            this.lblResizeNone.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.lblResizeNone.Location = new System.Drawing.Point(121, 26);
            this.lblResizeNone.Name = "lblResizeNone";
            this.lblResizeNone.Size = new System.Drawing.Size(95, 17);
            this.lblResizeNone.TabIndex = 3;
            this.lblResizeNone.Tag = "{0} X {1} pixels";
            this.lblResizeNone.Text = "{0} X {1} pixels";
            // 
            // cmbResizeChoice
            // 
            this.cmbResizeChoice.Enabled = false;
            this.cmbResizeChoice.Location = new System.Drawing.Point(121, 49);
            this.cmbResizeChoice.Name = "cmbResizeChoice";
            this.cmbResizeChoice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbResizeChoice.Properties.Items.AddRange(new object[] {
            "640 X 480 pixels",
            "800 X 600 pixels",
            "1024 X 768 pixels",
            "1152 X 864 pixels",
            "1280 X 800 pixels",
            "1280 X 960 pixels",
            "1280 X 1024 pixels",
            "1400 X 1050 pixels",
            "1600 X 1200 pixels",
            "1600 X 1280 pixels",
            "1680 X 1050 pixels",
            "1920 X 1200 pixels",
            "2048 X 1536 pixels",
            "2560 X 2048 pixels",
            "2800 X 2100 pixels",
            "3200 X 2400 pixels"});
            this.cmbResizeChoice.Properties.NullText = "N/A";
            this.cmbResizeChoice.Size = new System.Drawing.Size(170, 20);
            this.cmbResizeChoice.TabIndex = 2;
            this.cmbResizeChoice.SelectedIndexChanged += new System.EventHandler(this.cmbResizeChoice_SelectedIndexChanged);
            // 
            // PhotoResize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpPhotoResize);
            this.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.Name = "PhotoResize";
            this.Size = new System.Drawing.Size(300, 80);
            ((System.ComponentModel.ISupportInitialize)this.grpPhotoResize).EndInit();
            this.grpPhotoResize.ResumeLayout(false);
            this.grpPhotoResize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.cmbResizeChoice.Properties).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl grpPhotoResize;
        private System.Windows.Forms.RadioButton radResizeChoice;
        private System.Windows.Forms.RadioButton radResizeNone;
        private DevExpress.XtraEditors.ComboBoxEdit cmbResizeChoice;
        private DevExpress.XtraEditors.LabelControl lblResizeNone;
    }
}

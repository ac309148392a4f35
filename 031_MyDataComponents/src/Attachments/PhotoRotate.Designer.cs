namespace MyData.Components.Attachments
{
    sealed partial class PhotoRotate
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhotoRotate));
            this.grpPhotoRotate = new DevExpress.XtraEditors.GroupControl();
            this.grpRotationAngle = new DevExpress.XtraEditors.GroupControl();
            this.radAngleNone = new System.Windows.Forms.RadioButton();
            this.radAngle090 = new System.Windows.Forms.RadioButton();
            this.radAngle270 = new System.Windows.Forms.RadioButton();
            this.radAngle180 = new System.Windows.Forms.RadioButton();
            this.grpRotationOrientation = new DevExpress.XtraEditors.GroupControl();
            this.radOrientationLeft = new System.Windows.Forms.RadioButton();
            this.radOrientationRight = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpPhotoRotate)).BeginInit();
            this.grpPhotoRotate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpRotationAngle)).BeginInit();
            this.grpRotationAngle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpRotationOrientation)).BeginInit();
            this.grpRotationOrientation.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPhotoRotate
            // 
            this.grpPhotoRotate.Controls.Add(this.grpRotationAngle);
            this.grpPhotoRotate.Controls.Add(this.grpRotationOrientation);
            this.grpPhotoRotate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPhotoRotate.Location = new System.Drawing.Point(0, 0);
            this.grpPhotoRotate.Name = "grpPhotoRotate";
            this.grpPhotoRotate.Size = new System.Drawing.Size(300, 130);
            this.grpPhotoRotate.TabIndex = 0;
            this.grpPhotoRotate.Text = "Rotate Photo";
            // 
            // grpRotationAngle
            // 
            this.grpRotationAngle.Controls.Add(this.radAngleNone);
            this.grpRotationAngle.Controls.Add(this.radAngle090);
            this.grpRotationAngle.Controls.Add(this.radAngle270);
            this.grpRotationAngle.Controls.Add(this.radAngle180);
            this.grpRotationAngle.Location = new System.Drawing.Point(15, 23);
            this.grpRotationAngle.Name = "grpRotationAngle";
            this.grpRotationAngle.Size = new System.Drawing.Size(270, 45);
            this.grpRotationAngle.TabIndex = 9;
            this.grpRotationAngle.Text = "Rotation Angle";
            // 
            // radAngleNone
            // 
            this.radAngleNone.AutoSize = true;
            this.radAngleNone.Checked = true;
            this.radAngleNone.Location = new System.Drawing.Point(14, 23);
            this.radAngleNone.Name = "radAngleNone";
            this.radAngleNone.Size = new System.Drawing.Size(50, 17);
            this.radAngleNone.TabIndex = 0;
            this.radAngleNone.TabStop = true;
            this.radAngleNone.Text = "None";
            this.radAngleNone.UseVisualStyleBackColor = true;
            this.radAngleNone.CheckedChanged += new System.EventHandler(this.radAngleNone_CheckedChanged);
            // 
            // radAngle090
            // 
            this.radAngle090.AutoSize = true;
            this.radAngle090.Location = new System.Drawing.Point(82, 23);
            this.radAngle090.Name = "radAngle090";
            this.radAngle090.Size = new System.Drawing.Size(45, 17);
            this.radAngle090.TabIndex = 1;
            this.radAngle090.Text = "90 °";
            this.radAngle090.UseVisualStyleBackColor = true;
            this.radAngle090.CheckedChanged += new System.EventHandler(this.radAngle090_CheckedChanged);
            // 
            // radAngle270
            // 
            this.radAngle270.AutoSize = true;
            this.radAngle270.Location = new System.Drawing.Point(214, 23);
            this.radAngle270.Name = "radAngle270";
            this.radAngle270.Size = new System.Drawing.Size(51, 17);
            this.radAngle270.TabIndex = 3;
            this.radAngle270.Text = "270 °";
            this.radAngle270.UseVisualStyleBackColor = true;
            this.radAngle270.CheckedChanged += new System.EventHandler(this.radAngle270_CheckedChanged);
            // 
            // radAngle180
            // 
            this.radAngle180.AutoSize = true;
            this.radAngle180.Location = new System.Drawing.Point(145, 23);
            this.radAngle180.Name = "radAngle180";
            this.radAngle180.Size = new System.Drawing.Size(51, 17);
            this.radAngle180.TabIndex = 2;
            this.radAngle180.Text = "180 °";
            this.radAngle180.UseVisualStyleBackColor = true;
            this.radAngle180.CheckedChanged += new System.EventHandler(this.radAngle180_CheckedChanged);
            // 
            // grpRotationOrientation
            // 
            this.grpRotationOrientation.Controls.Add(this.radOrientationLeft);
            this.grpRotationOrientation.Controls.Add(this.radOrientationRight);
            this.grpRotationOrientation.Enabled = false;
            this.grpRotationOrientation.Location = new System.Drawing.Point(15, 71);
            this.grpRotationOrientation.Name = "grpRotationOrientation";
            this.grpRotationOrientation.Size = new System.Drawing.Size(270, 54);
            this.grpRotationOrientation.TabIndex = 8;
            this.grpRotationOrientation.Text = "Rotation Orientation";
            // 
            // radOrientationLeft
            // 
            this.radOrientationLeft.BackColor = System.Drawing.Color.Transparent;
            this.radOrientationLeft.Image = ((System.Drawing.Image)(resources.GetObject("radOrientationLeft.Image")));
            this.radOrientationLeft.Location = new System.Drawing.Point(14, 23);
            this.radOrientationLeft.Name = "radOrientationLeft";
            this.radOrientationLeft.Size = new System.Drawing.Size(105, 25);
            this.radOrientationLeft.TabIndex = 6;
            this.radOrientationLeft.Text = "Rotate Left";
            this.radOrientationLeft.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.radOrientationLeft.UseVisualStyleBackColor = false;
            this.radOrientationLeft.CheckedChanged += new System.EventHandler(this.radOrientationLeft_CheckedChanged);
            // 
            // radOrientationRight
            // 
            this.radOrientationRight.BackColor = System.Drawing.Color.Transparent;
            this.radOrientationRight.Checked = true;
            this.radOrientationRight.Image = ((System.Drawing.Image)(resources.GetObject("radOrientationRight.Image")));
            this.radOrientationRight.Location = new System.Drawing.Point(145, 23);
            this.radOrientationRight.Name = "radOrientationRight";
            this.radOrientationRight.Size = new System.Drawing.Size(105, 25);
            this.radOrientationRight.TabIndex = 7;
            this.radOrientationRight.TabStop = true;
            this.radOrientationRight.Text = "Rotate Right";
            this.radOrientationRight.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.radOrientationRight.UseVisualStyleBackColor = false;
            this.radOrientationRight.CheckedChanged += new System.EventHandler(this.radOrientationRight_CheckedChanged);
            // 
            // PhotoRotate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpPhotoRotate);
            this.Name = "PhotoRotate";
            this.Size = new System.Drawing.Size(300, 130);
            ((System.ComponentModel.ISupportInitialize)(this.grpPhotoRotate)).EndInit();
            this.grpPhotoRotate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpRotationAngle)).EndInit();
            this.grpRotationAngle.ResumeLayout(false);
            this.grpRotationAngle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpRotationOrientation)).EndInit();
            this.grpRotationOrientation.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private DevExpress.XtraEditors.GroupControl grpPhotoRotate;
        private System.Windows.Forms.RadioButton radAngleNone;
        private System.Windows.Forms.RadioButton radAngle270;
        private System.Windows.Forms.RadioButton radAngle180;
        private System.Windows.Forms.RadioButton radAngle090;
        private System.Windows.Forms.RadioButton radOrientationRight;
        private System.Windows.Forms.RadioButton radOrientationLeft;
        private DevExpress.XtraEditors.GroupControl grpRotationOrientation;
        private DevExpress.XtraEditors.GroupControl grpRotationAngle;
    }
}

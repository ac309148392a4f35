namespace MyData.Components.Security
{
    partial class PasswordDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        
        private DevExpress.XtraEditors.LabelControl labelNewPassword;
        private DevExpress.XtraEditors.LabelControl labelConfirmPassword;
        private DevExpress.XtraEditors.TextEdit textBoxNewPassword;
        private DevExpress.XtraEditors.TextEdit textBoxConfirmPassword;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelNewPassword = new DevExpress.XtraEditors.LabelControl();
            this.labelConfirmPassword = new DevExpress.XtraEditors.LabelControl();
            this.textBoxNewPassword = new DevExpress.XtraEditors.TextEdit();
            this.textBoxConfirmPassword = new DevExpress.XtraEditors.TextEdit();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxUsername = new DevExpress.XtraEditors.TextEdit();
            this.labelUsername = new DevExpress.XtraEditors.LabelControl();
            this.checkBoxUseWindowsAuthentication = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxNewPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxConfirmPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUsername.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelNewPassword
            // 
            this.labelNewPassword.Location = new System.Drawing.Point(12, 41);
            this.labelNewPassword.Name = "labelNewPassword";
            this.labelNewPassword.Size = new System.Drawing.Size(74, 13);
            this.labelNewPassword.TabIndex = 0;
            this.labelNewPassword.Text = "New Password:";
            // 
            // labelConfirmPassword
            // 
            this.labelConfirmPassword.Location = new System.Drawing.Point(12, 67);
            this.labelConfirmPassword.Name = "labelConfirmPassword";
            this.labelConfirmPassword.Size = new System.Drawing.Size(90, 13);
            this.labelConfirmPassword.TabIndex = 1;
            this.labelConfirmPassword.Text = "Confirm Password:";
            // 
            // textBoxNewPassword
            // 
            this.textBoxNewPassword.Location = new System.Drawing.Point(116, 38);
            this.textBoxNewPassword.Name = "textBoxNewPassword";
            this.textBoxNewPassword.Properties.MaxLength = 50;
            this.textBoxNewPassword.Properties.PasswordChar = '*';
            this.textBoxNewPassword.Size = new System.Drawing.Size(160, 20);
            this.textBoxNewPassword.TabIndex = 2;
            this.textBoxNewPassword.TextChanged += new System.EventHandler(this.textBoxNewPassword_TextChanged);
            // 
            // textBoxConfirmPassword
            // 
            this.textBoxConfirmPassword.Location = new System.Drawing.Point(116, 64);
            this.textBoxConfirmPassword.Name = "textBoxConfirmPassword";
            this.textBoxConfirmPassword.Properties.MaxLength = 50;
            this.textBoxConfirmPassword.Properties.PasswordChar = '*';
            this.textBoxConfirmPassword.Size = new System.Drawing.Size(160, 20);
            this.textBoxConfirmPassword.TabIndex = 3;
            this.textBoxConfirmPassword.TextChanged += new System.EventHandler(this.textBoxConfirmPassword_TextChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(116, 113);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(201, 113);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(116, 12);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Properties.ReadOnly = true;
            this.textBoxUsername.Size = new System.Drawing.Size(160, 20);
            this.textBoxUsername.TabIndex = 6;
            // 
            // labelUsername
            // 
            this.labelUsername.Location = new System.Drawing.Point(12, 15);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(52, 13);
            this.labelUsername.TabIndex = 7;
            this.labelUsername.Text = "Username:";
            // 
            // checkBoxUseWindowsAuthentication
            // 
            this.checkBoxUseWindowsAuthentication.AutoSize = true;
            this.checkBoxUseWindowsAuthentication.Location = new System.Drawing.Point(116, 90);
            this.checkBoxUseWindowsAuthentication.Name = "checkBoxUseWindowsAuthentication";
            this.checkBoxUseWindowsAuthentication.Size = new System.Drawing.Size(163, 17);
            this.checkBoxUseWindowsAuthentication.TabIndex = 8;
            this.checkBoxUseWindowsAuthentication.Text = "Use Windows Authentication";
            this.checkBoxUseWindowsAuthentication.UseVisualStyleBackColor = true;
            this.checkBoxUseWindowsAuthentication.CheckedChanged += new System.EventHandler(this.checkBoxUseWindowsAuthentication_CheckedChanged);
            // 
            // PasswordDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(288, 148);
            this.Controls.Add(this.checkBoxUseWindowsAuthentication);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxConfirmPassword);
            this.Controls.Add(this.textBoxNewPassword);
            this.Controls.Add(this.labelConfirmPassword);
            this.Controls.Add(this.labelNewPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordDialog";
            this.Text = "Setting Password";
            ((System.ComponentModel.ISupportInitialize)(this.textBoxNewPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxConfirmPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUsername.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit textBoxUsername;
        private DevExpress.XtraEditors.LabelControl labelUsername;
        private System.Windows.Forms.CheckBox checkBoxUseWindowsAuthentication;

    }
}

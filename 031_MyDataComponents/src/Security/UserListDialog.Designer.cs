namespace MyData.Components.Security
{
    partial class UserListDialog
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
            this.buttonSelect = new DevExpress.XtraEditors.SimpleButton();
            this.userListControl = new UserListControl();
            this.SuspendLayout();
            // 
            // buttonSelect
            // 
            this.buttonSelect.Location = new System.Drawing.Point(475, 194);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(75, 23);
            this.buttonSelect.TabIndex = 1;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // userListControl
            // 
            this.userListControl.AllowNewDelete = false;
            this.userListControl.Location = new System.Drawing.Point(12, 12);
            this.userListControl.Name = "userListControl";
            this.userListControl.Size = new System.Drawing.Size(545, 215);
            this.userListControl.TabIndex = 0;
            // 
            // UserListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 233);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.userListControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserListDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select User...";
            this.ResumeLayout(false);
        }

        #endregion

        private UserListControl userListControl;
        private DevExpress.XtraEditors.SimpleButton buttonSelect;
    }
}

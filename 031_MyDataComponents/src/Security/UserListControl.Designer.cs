namespace MyData.Components.Security
{
    partial class UserListControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.buttonDeleteUser = new DevExpress.XtraEditors.SimpleButton();
            this.buttonNewUser = new DevExpress.XtraEditors.SimpleButton();
            this.listViewUsers = new System.Windows.Forms.ListView();
            this.columnHeaderUsername = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUserDescription = new System.Windows.Forms.ColumnHeader();
            this.labelUsers = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // buttonDeleteUser
            // 
            this.buttonDeleteUser.Enabled = false;
            this.buttonDeleteUser.Location = new System.Drawing.Point(87, 182);
            this.buttonDeleteUser.Name = "buttonDeleteUser";
            this.buttonDeleteUser.Size = new System.Drawing.Size(75, 23);
            this.buttonDeleteUser.TabIndex = 10;
            this.buttonDeleteUser.Text = "Delete";
            this.buttonDeleteUser.Click += new System.EventHandler(this.buttonDeleteUser_Click);
            // 
            // buttonNewUser
            // 
            this.buttonNewUser.Location = new System.Drawing.Point(6, 182);
            this.buttonNewUser.Name = "buttonNewUser";
            this.buttonNewUser.Size = new System.Drawing.Size(75, 23);
            this.buttonNewUser.TabIndex = 9;
            this.buttonNewUser.Text = "New User";
            this.buttonNewUser.Click += new System.EventHandler(this.buttonNewUser_Click);
            // 
            // listViewUsers
            // 
            this.listViewUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderUsername,
            this.columnHeaderUserDescription});
            this.listViewUsers.FullRowSelect = true;
            this.listViewUsers.HideSelection = false;
            this.listViewUsers.Location = new System.Drawing.Point(6, 16);
            this.listViewUsers.MultiSelect = false;
            this.listViewUsers.Name = "listViewUsers";
            this.listViewUsers.Size = new System.Drawing.Size(531, 160);
            this.listViewUsers.TabIndex = 8;
            this.listViewUsers.UseCompatibleStateImageBehavior = false;
            this.listViewUsers.View = System.Windows.Forms.View.Details;
            this.listViewUsers.SelectedIndexChanged += new System.EventHandler(this.listViewUsers_SelectedIndexChanged);
            this.listViewUsers.DoubleClick += new System.EventHandler(this.listViewUsers_DoubleClick);
            // 
            // columnHeaderUsername
            // 
            this.columnHeaderUsername.Text = "Username";
            this.columnHeaderUsername.Width = 120;
            // 
            // columnHeaderUserDescription
            // 
            this.columnHeaderUserDescription.Text = "Description";
            this.columnHeaderUserDescription.Width = 380;
            // 
            // labelUsers
            // 
            this.labelUsers.Location = new System.Drawing.Point(3, 0);
            this.labelUsers.Name = "labelUsers";
            this.labelUsers.Size = new System.Drawing.Size(31, 13);
            this.labelUsers.TabIndex = 7;
            this.labelUsers.Text = "Users:";
            // 
            // UserListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonDeleteUser);
            this.Controls.Add(this.buttonNewUser);
            this.Controls.Add(this.listViewUsers);
            this.Controls.Add(this.labelUsers);
            this.Name = "UserListControl";
            this.Size = new System.Drawing.Size(540, 215);
            this.Load += new System.EventHandler(this.UserListControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton buttonDeleteUser;
        private DevExpress.XtraEditors.SimpleButton buttonNewUser;
        private System.Windows.Forms.ListView listViewUsers;
        private System.Windows.Forms.ColumnHeader columnHeaderUsername;
        private System.Windows.Forms.ColumnHeader columnHeaderUserDescription;
        private DevExpress.XtraEditors.LabelControl labelUsers;
    }
}

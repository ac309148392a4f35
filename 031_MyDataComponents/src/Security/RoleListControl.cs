using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyData.Components.Services;

namespace MyData.Components.Security
{
    /// <summary>
    /// Control for managing a list of roles.
    /// </summary>
    public class RoleListControl : UserControl
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public RoleListControl()
        {
            // InitializeComponent must run first, because the AllowNewDelete setter toggles the
            // visibility of buttons that it creates.
            InitializeComponent();
            AllowNewDelete = true;
        }

        /// <summary>
        /// Handle the form load event.
        /// Load the role list.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void RoleListControl_Load(object sender, EventArgs e)
        {
            // The manager is only assigned after construction, so it is checked at Load rather
            // than in the constructor; without one the whole control stays disabled instead of
            // throwing on first use.
            if (AccessControlManager != null)
            {
                LoadRoleList(AccessControlManager.RetrieveRoles());
            }
            else
            {
                Enabled = false;
            }
        }

        /// <summary>
        /// Load the role list.
        /// </summary>
        /// <param name="roleList">Role list.</param>
        private void LoadRoleList(Role[] roleList)
        {
            // BeginUpdate and EndUpdate bracket the rebuild so the list repaints once rather than
            // once per role. Passing a null array would throw in the foreach.
            listViewRoles.BeginUpdate();
            listViewRoles.Items.Clear();
            foreach (Role role in roleList)
            {
                ListViewItem item = new ListViewItem(new string[] { role.RoleName, role.Description });
                // Each item carries its Role in Tag, and the delete, edit, clone and selection
                // handlers all read the role back from there.
                item.Tag = role;
                listViewRoles.Items.Add(item);
            }
            listViewRoles.EndUpdate();
        }

        /// <summary>
        /// Handle the button new role click event.
        /// Display a dialog to create a new role.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void buttonNewRole_Click(object sender, EventArgs e)
        {
            // A null role with the clone flag false asks the dialog for a new role. The list is
            // reloaded from the manager so the new entry appears.
            Form roleInfoDialog = new RoleInfoDialog(AssetRegisterService, AccessControlManager, null, false);
            if (roleInfoDialog.ShowDialog(this) == DialogResult.OK)
            {
                LoadRoleList(AccessControlManager.RetrieveRoles());
            }
            // Close after ShowDialog does not dispose a form shown modally, so each dialog remains
            // until collected.
            roleInfoDialog.Close();
        }

        /// <summary>
        /// Handle the delete role button click event.
        /// Delete the selected role.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void buttonDeleteRole_Click(object sender, EventArgs e)
        {
            if (listViewRoles.SelectedItems.Count > 0)
            {
                ListViewItem item = listViewRoles.SelectedItems[0];
                Role role = item.Tag as Role;
                if (role != null && AccessControlManager != null)
                {
                    // The row leaves the list only when DeleteRole reports success, and only then
                    // are the changes written to the database.
                    if (AccessControlManager.DeleteRole(role.RoleName))
                    {
                        listViewRoles.Items.Remove(item);
                        AccessControlManager.UpdateDatabase();
                    }
                }
            }
        }

        /// <summary>
        /// Handle the list view double click event.
        /// Display the role info dialog for viewing/modifying the details of 
        /// the selected role.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void listViewRoles_DoubleClick(object sender, EventArgs e)
        {
            if (listViewRoles.SelectedItems.Count > 0)
            {
                ListViewItem item = listViewRoles.SelectedItems[0];
                Role role = item.Tag as Role;
                // The dialog edits the tagged Role object in place, so on OK the row is refreshed
                // from that same object without reloading the list.
                Form roleInfoDialog = new RoleInfoDialog(AssetRegisterService, AccessControlManager, role,
                                                         false);
                if (roleInfoDialog.ShowDialog(this) == DialogResult.OK)
                {
                    item.SubItems[0].Text = role.RoleName;
                    item.SubItems[1].Text = role.Description;
                }
                roleInfoDialog.Close();
            }
        }

        /// <summary>
        /// Handle the selected index changed event.
        /// Update the state of the delete button.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void listViewRoles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewRoles.SelectedItems.Count > 0)
            {
                selectedRole = listViewRoles.SelectedItems[0].Tag as Role;
                // System roles are never enabled for delete or clone. Selecting one disables the
                // buttons, so no state is kept from the previous selection.
                if (selectedRole != null && selectedRole.RoleType != RoleType.System)
                {
                    buttonDeleteRole.Enabled = true;
                    buttonCloneRole.Enabled = true;
                }
                else
                {
                    buttonDeleteRole.Enabled = false;
                    buttonCloneRole.Enabled = false;
                }
            }
            else
            {
                // An empty selection disables both buttons and clears the selected role that
                // RoleListDialog reads.
                buttonDeleteRole.Enabled = false;
                buttonCloneRole.Enabled = false;
                selectedRole = null;
            }
        }

        /// <summary>
        /// Gets the selected role.
        /// </summary>
        /// <value>The selected role.</value>
        internal Role SelectedRole
        {
            get { return selectedRole; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to allow creation and
        /// deletion of roles.
        /// </summary>
        /// <value><c>true</c> if allow new delete; otherwise, <c>false</c>.</value>
        [DefaultValue(true)]
        public bool AllowNewDelete
        {
            get { return allowNewDelete; }
            set
            {
                // The buttons are hidden instead of disabled, so the selection handler may still
                // enable them while they stay invisible. The [DefaultValue(true)] attribute
                // matches the value the constructor sets.
                allowNewDelete = value;
                buttonNewRole.Visible = value;
                buttonDeleteRole.Visible = value;
                buttonCloneRole.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets the asset register service.
        /// </summary>
        [Browsable(false)]
        public IAssetRegisterService AssetRegisterService { get; set; }

        /// <summary>
        /// Gets or sets the access control manager.
        /// </summary>
        [Browsable(false)]
        public IAccessControlManager AccessControlManager { get; set; }

        private void buttonCloneRole_Click(object sender, EventArgs e)
        {
            if (listViewRoles.SelectedItems.Count > 0)
            {
                var item = listViewRoles.SelectedItems[0];
                var role = item.Tag as Role;
                Form roleInfoDialog = new RoleInfoDialog(AssetRegisterService, AccessControlManager, role, true);
                if (roleInfoDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The list is reloaded to show the clone, after which `item` is a row that has
                    // already been removed from the list. The two SubItems writes therefore change
                    // nothing on screen.
                    LoadRoleList(AccessControlManager.RetrieveRoles());
                    item.SubItems[0].Text = role.RoleName;
                    item.SubItems[1].Text = role.Description;
                }
                roleInfoDialog.Close();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> if managed resources should be disposed; otherwise, 
        /// <c>false</c>.
        /// </param>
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
            this.buttonDeleteRole = new DevExpress.XtraEditors.SimpleButton();
            this.buttonNewRole = new DevExpress.XtraEditors.SimpleButton();
            this.listViewRoles = new System.Windows.Forms.ListView();
            this.columnHeaderRoleName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRoleDescription = new System.Windows.Forms.ColumnHeader();
            this.labelRoles = new DevExpress.XtraEditors.LabelControl();
            this.buttonCloneRole = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // buttonDeleteRole
            // 
            this.buttonDeleteRole.Enabled = false;
            this.buttonDeleteRole.Location = new System.Drawing.Point(87, 182);
            this.buttonDeleteRole.Name = "buttonDeleteRole";
            this.buttonDeleteRole.Size = new System.Drawing.Size(75, 23);
            this.buttonDeleteRole.TabIndex = 13;
            this.buttonDeleteRole.Text = "Delete";
            this.buttonDeleteRole.Click += new System.EventHandler(this.buttonDeleteRole_Click);
            // 
            // buttonNewRole
            // 
            this.buttonNewRole.Location = new System.Drawing.Point(6, 182);
            this.buttonNewRole.Name = "buttonNewRole";
            this.buttonNewRole.Size = new System.Drawing.Size(75, 23);
            this.buttonNewRole.TabIndex = 12;
            this.buttonNewRole.Text = "New Role";
            this.buttonNewRole.Click += new System.EventHandler(this.buttonNewRole_Click);
            // 
            // listViewRoles
            // 
            this.listViewRoles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderRoleName,
            this.columnHeaderRoleDescription});
            this.listViewRoles.FullRowSelect = true;
            this.listViewRoles.HideSelection = false;
            this.listViewRoles.Location = new System.Drawing.Point(6, 16);
            this.listViewRoles.Name = "listViewRoles";
            this.listViewRoles.Size = new System.Drawing.Size(531, 160);
            this.listViewRoles.TabIndex = 11;
            this.listViewRoles.UseCompatibleStateImageBehavior = false;
            this.listViewRoles.View = System.Windows.Forms.View.Details;
            this.listViewRoles.SelectedIndexChanged += new System.EventHandler(this.listViewRoles_SelectedIndexChanged);
            this.listViewRoles.DoubleClick += new System.EventHandler(this.listViewRoles_DoubleClick);
            // 
            // columnHeaderRoleName
            // 
            this.columnHeaderRoleName.Text = "Role Name";
            this.columnHeaderRoleName.Width = 120;
            // 
            // columnHeaderRoleDescription
            // 
            this.columnHeaderRoleDescription.Text = "Description";
            this.columnHeaderRoleDescription.Width = 380;
            // 
            // labelRoles
            // 
            this.labelRoles.Location = new System.Drawing.Point(3, 0);
            this.labelRoles.Name = "labelRoles";
            this.labelRoles.Size = new System.Drawing.Size(30, 13);
            this.labelRoles.TabIndex = 10;
            this.labelRoles.Text = "Roles:";
            // 
            // buttonCloneRole
            // 
            this.buttonCloneRole.Enabled = false;
            this.buttonCloneRole.Location = new System.Drawing.Point(168, 182);
            this.buttonCloneRole.Name = "buttonCloneRole";
            this.buttonCloneRole.Size = new System.Drawing.Size(75, 23);
            this.buttonCloneRole.TabIndex = 13;
            this.buttonCloneRole.Text = "Clone Role";
            this.buttonCloneRole.Click += new System.EventHandler(this.buttonCloneRole_Click);
            // 
            // RoleListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonCloneRole);
            this.Controls.Add(this.buttonDeleteRole);
            this.Controls.Add(this.buttonNewRole);
            this.Controls.Add(this.listViewRoles);
            this.Controls.Add(this.labelRoles);
            this.Name = "RoleListControl";
            this.Size = new System.Drawing.Size(540, 215);
            this.Load += new System.EventHandler(this.RoleListControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Role selectedRole;
        private bool allowNewDelete;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton buttonDeleteRole;
        private DevExpress.XtraEditors.SimpleButton buttonNewRole;
        private System.Windows.Forms.ListView listViewRoles;
        private System.Windows.Forms.ColumnHeader columnHeaderRoleName;
        private System.Windows.Forms.ColumnHeader columnHeaderRoleDescription;
        private DevExpress.XtraEditors.LabelControl labelRoles;
        private DevExpress.XtraEditors.SimpleButton buttonCloneRole;

    }
}

/*
 * Runs a modal dialog that creates a new user account or edits an existing one, with a General tab
 * for username, password, description and linked contact, and a Member Of tab for roles. The
 * public constructor fills the controls from a supplied user; otherwise the user object stays null
 * until SaveUserChanges asks the access control manager to create it. Role add, remove and
 * double-click go straight to the access control manager and then refresh the list. Description,
 * contact, a pending password and the database update are applied only by SaveUserChanges, which
 * OK runs and which Add runs first for a user not yet created.
 */
namespace MyData.Components.Security
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using MyData.Components.Control;
    using MyData.Components.Services;
    using Cysalix.Controls;
    using MyData.Controls;
    using MyData.Resource;

    public class UserInfoDialog : MyDataBaseForm
    {
        private readonly IAssetRegisterService assetRegisterService;
        private readonly IAccessControlManager accessControlManager;

        /// <summary>
        /// Null until an existing user is passed in or AddUser succeeds; the handlers use null to
        /// mean the account does not exist yet.
        /// </summary>
        private User userObject = null;
        /// <summary>
        /// Holds the password typed in PasswordDialog until SaveUserChanges applies it;
        /// isPasswordSet tells whether one was entered.
        /// </summary>
        private string password = string.Empty;
        private bool isPasswordSet = false;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelUsername;
        private DevExpress.XtraEditors.TextEdit textBoxUsername;
        private DevExpress.XtraEditors.LabelControl labelRole;
        private System.Windows.Forms.ListView listViewRoles;
        private DevExpress.XtraEditors.LabelControl labelContact;
        private DevExpress.XtraEditors.TextEdit textBoxContact;
        private DevExpress.XtraEditors.SimpleButton buttonSelectContact;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonAdd;
        private DevExpress.XtraEditors.SimpleButton buttonRemove;
        private DevExpress.XtraEditors.MemoEdit textBoxDescription;
        private DevExpress.XtraTab.XtraTabControl tabControlMain;
        private DevExpress.XtraTab.XtraTabPage tabPageGeneral;
        private DevExpress.XtraTab.XtraTabPage tabPageMemberOf;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.LabelControl labelDescription;
        private DevExpress.XtraEditors.SimpleButton buttonViewContact;
        private DevExpress.XtraEditors.SimpleButton buttonSetPassword;

        /// <summary>
        /// Builds only the controls; the public constructor chains here so every control exists
        /// before it is filled.
        /// </summary>
        protected UserInfoDialog()
            : base()
        {
            InitializeComponent();
        }

        public UserInfoDialog(IAssetRegisterService assetRegisterService, IAccessControlManager accessControlManager, User user = null)
            : this()
        {
            if (assetRegisterService == null)
            {
                throw new ArgumentNullException("assetRegisterService");
            }

            if (accessControlManager == null)
            {
                throw new ArgumentNullException("accessControlManager");
            }

            this.assetRegisterService = assetRegisterService;
            this.accessControlManager = accessControlManager;

            if (user != null)
            {
                this.userObject = user;

                // ReadOnly is set before Text because setting Text raises TextChanged, and
                // UpdateControlState then already treats the name as fixed and enables OK.
                this.textBoxUsername.Properties.ReadOnly = true;
                this.textBoxUsername.Text = user.Username;

                this.textBoxDescription.Text = user.Description;
                // The contact ID goes into Tag before Text is set, so the EditValueChanged handler
                // raised by the Text change already sees the new ID when it enables View.
                this.textBoxContact.Tag = user.ContactID;
                this.textBoxContact.Text = MyDataContactColumnTextRender.GetInstance().Render(user.ContactID);

                this.LoadRoleList(user.Roles);
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch, storing each Role in its item's Tag for the remove and
        /// double-click handlers; BeginUpdate/EndUpdate keep the list from redrawing once per item.
        /// </summary>
        private void LoadRoleList(Role[] roleList)
        {
            this.listViewRoles.BeginUpdate();
            this.listViewRoles.Items.Clear();
            foreach (Role role in roleList)
            {
                var roleItem = new ListViewItem(role.RoleName);
                roleItem.Tag = role;
                this.listViewRoles.Items.Add(roleItem);
            }
            this.listViewRoles.EndUpdate();
            // Clearing the items drops any selection, so Remove is disabled to match an empty
            // selection.
            this.buttonRemove.Enabled = false;
        }

        #region Event handler

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set only on a successful save, so a failed user creation leaves the
            // dialog open for correction.
            if (SaveUserChanges() == true)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private bool SaveUserChanges()
        {
            bool result = false;
            string username = this.textBoxUsername.Text;

            // User hasn't been created yet, let's create a new user first.
            if (this.userObject == null)
            {
                // AddUser returns null when the name is rejected; the error message below names
                // duplicate and empty usernames as such cases.
                this.userObject = this.accessControlManager.AddUser(username);
            }

            if (this.userObject == null)
            {
                MessageBox.Show(
                    this,
                    "Please note that duplicate and empty usernames are not allowed.",
                    "Unable to add new user...",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                // Don't need to continue because new user can't be 
                // successfully created.
                return result;
            }

            // Once the account exists its name is fixed, so later calls (Add, then OK) skip
            // creation and keep using the same username.
            this.textBoxUsername.Properties.ReadOnly = true;

            if (this.isPasswordSet)
            {
                // The password goes through the username from the text box, which by now matches
                // the stored user because the box is read-only.
                this.accessControlManager.ChangePassword(username, this.password);
            }

            this.userObject.Description = this.textBoxDescription.Text;
            // Tag holds the contact ID, or null when no contact has been linked.
            this.userObject.ContactID = textBoxContact.Tag as string;
            // Description and contact are written onto the user object first; this call is what
            // persists them.
            this.accessControlManager.UpdateDatabase();

            result = true;

            return result;
        }

        private void buttonSelectContact_Click(object sender, System.EventArgs e)
        {
            using (var dialog = new MyData.Components.Contact.ContactManagerDialog(true))
            {
                if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    var selectedContactEntry = dialog.SelectedContactRecord;

                    // As in the constructor, Tag is set before Text so the View button's enabled
                    // state follows the new ID.
                    this.textBoxContact.Tag = selectedContactEntry.EntryID;
                    this.textBoxContact.Text = MyDataContactColumnTextRender.GetInstance().Render(selectedContactEntry.EntryID);
                }

                dialog.Close();
            }
        }

        private void buttonViewContact_Click(object sender, EventArgs e)
        {
            // The ID comes from Tag, not Text, because Text holds only the rendered display form
            // of the contact.
            var contactID = this.textBoxContact.Tag as string;
            var contactRecord = MyData.Components.Contact.MyDataContactLocator.Instance.FindRecordById(contactID);
            if (contactRecord != null)
            {
                using (var dialog = new MyData.Components.Contact.ContactViewer(contactRecord))
                {
                    dialog.ShowDialog(this);
                    dialog.Close();
                }
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // A role can only be attached to a stored account, so a new user is saved first; if
            // that save fails nothing else happens.
            if (userObject == null)
            {
                // We're going to assign a new role to an existing user. 
                // Therefore, in case of new user, it must save user changes 
                // first.
                if (!this.SaveUserChanges())
                {
                    return;
                }
            }

            // Invoke Role Selection Dialog
            using (RoleListDialog dialog = new RoleListDialog(this.assetRegisterService, this.accessControlManager))
            {
                if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    var selectedRole = dialog.SelectedRole;
                    if (selectedRole != null)
                    {
                        // The list is reloaded from the user's Roles only when the manager reports
                        // success, so it shows what was actually assigned.
                        if (this.accessControlManager.AddUserRole(userObject.Username, selectedRole.RoleName) == true)
                        {
                            this.LoadRoleList(userObject.Roles);
                        }
                    }
                }
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (this.listViewRoles.SelectedItems.Count > 0)
            {
                var roleItem = this.listViewRoles.SelectedItems[0];
                var role = roleItem.Tag as Role;
                if (role != null)
                {
                    if (this.accessControlManager.RemoveUserRole(userObject.Username, role.RoleName) == true)
                    {
                        // Only the selected item is removed here instead of reloading, leaving the
                        // other items and their Tags unchanged.
                        this.listViewRoles.Items.Remove(roleItem);
                    }
                }
            }
        }

        private void listViewRoles_DoubleClick(object sender, EventArgs e)
        {
            if (this.listViewRoles.SelectedItems.Count > 0)
            {
                var roleItem = this.listViewRoles.SelectedItems[0];
                var role = roleItem.Tag as Role;
                
                if (role != null)
                {
                    // Changes made in RoleInfoDialog can alter the user's roles, so the list is
                    // rebuilt from userObject.Roles when it returns OK.
                    using (var dialog = new RoleInfoDialog(this.assetRegisterService, this.accessControlManager, role, false))
                    {
                        if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            this.LoadRoleList(userObject.Roles);
                        }

                        dialog.Close();
                    }
                }
            }
        }

        private void buttonSetPassword_Click(object sender, EventArgs e)
        {
            // For a user not yet created there is no stored record, so the dialog gets the typed
            // name marked "(New User)" and true in place of the user's UseWindowsAuthentication
            // value.
            using (PasswordDialog dialog = 
                this.userObject != null ? 
                new PasswordDialog(this.userObject.Username, this.userObject.UseWindowsAuthentication) :
                new PasswordDialog(string.Format("{0} (New User)", textBoxUsername.Text), true))
            {
                if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // Nothing is written yet; the password waits in memory until SaveUserChanges
                    // runs.
                    this.password = dialog.Password;
                    this.isPasswordSet = true;

                    this.UpdateControlState();
                }
                dialog.Close();
            }
        }

        private void listViewRoles_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.buttonRemove.Enabled = this.listViewRoles.SelectedItems.Count > 0;
        }

        private void textBoxUsername_TextChanged(object sender, EventArgs e)
        {
            this.UpdateControlState();
        }

        /// <summary>
        /// OK is enabled when the name is fixed (existing or already created user) or the typed
        /// name is non-empty; for example an empty box on a new user keeps OK disabled.
        /// </summary>
        private void UpdateControlState()
        {
            this.buttonOK.Enabled = this.textBoxUsername.Properties.ReadOnly || this.textBoxUsername.Text.Length > 0;
        }

        private void textBoxContact_EditValueChanged(object sender, EventArgs e)
        {
            // Checks Tag rather than Text, so View is enabled only when a contact ID is actually
            // linked.
            this.buttonViewContact.Enabled = !string.IsNullOrEmpty(this.textBoxContact.Tag as string);
        }

        #endregion

        /// <summary>
        /// Disposes the designer component container when disposing explicitly, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the event handlers; the BeginInit and
        /// SuspendLayout calls at the start are paired with EndInit and ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelUsername = new DevExpress.XtraEditors.LabelControl();
            this.textBoxUsername = new DevExpress.XtraEditors.TextEdit();
            this.labelRole = new DevExpress.XtraEditors.LabelControl();
            this.listViewRoles = new System.Windows.Forms.ListView();
            this.labelContact = new DevExpress.XtraEditors.LabelControl();
            this.textBoxContact = new DevExpress.XtraEditors.TextEdit();
            this.buttonSelectContact = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.buttonRemove = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxDescription = new DevExpress.XtraEditors.MemoEdit();
            this.tabControlMain = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.buttonViewContact = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSetPassword = new DevExpress.XtraEditors.SimpleButton();
            this.labelDescription = new DevExpress.XtraEditors.LabelControl();
            this.tabPageMemberOf = new DevExpress.XtraTab.XtraTabPage();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).BeginInit();
            this.tabControlMain.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageMemberOf.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelUsername
            // 
            this.labelUsername.Location = new System.Drawing.Point(15, 14);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(52, 13);
            this.labelUsername.TabIndex = 0;
            this.labelUsername.Text = "Username:";
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(79, 11);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Properties.MaxLength = 50;
            this.textBoxUsername.Size = new System.Drawing.Size(224, 20);
            this.textBoxUsername.TabIndex = 1;
            this.textBoxUsername.TextChanged += new System.EventHandler(this.textBoxUsername_TextChanged);
            // 
            // labelRole
            // 
            this.labelRole.Location = new System.Drawing.Point(12, 11);
            this.labelRole.Name = "labelRole";
            this.labelRole.Size = new System.Drawing.Size(55, 13);
            this.labelRole.TabIndex = 4;
            this.labelRole.Text = "Member of:";
            // 
            // listViewRoles
            // 
            this.listViewRoles.Location = new System.Drawing.Point(15, 27);
            this.listViewRoles.Name = "listViewRoles";
            this.listViewRoles.Size = new System.Drawing.Size(285, 205);
            this.listViewRoles.TabIndex = 5;
            this.listViewRoles.UseCompatibleStateImageBehavior = false;
            this.listViewRoles.View = System.Windows.Forms.View.List;
            this.listViewRoles.SelectedIndexChanged += new System.EventHandler(this.listViewRoles_SelectedIndexChanged);
            this.listViewRoles.DoubleClick += new System.EventHandler(this.listViewRoles_DoubleClick);
            // 
            // labelContact
            // 
            this.labelContact.Location = new System.Drawing.Point(15, 41);
            this.labelContact.Name = "labelContact";
            this.labelContact.Size = new System.Drawing.Size(42, 13);
            this.labelContact.TabIndex = 6;
            this.labelContact.Text = "Contact:";
            // 
            // textBoxContact
            // 
            this.textBoxContact.Location = new System.Drawing.Point(79, 37);
            this.textBoxContact.Name = "textBoxContact";
            this.textBoxContact.Properties.ReadOnly = true;
            this.textBoxContact.Size = new System.Drawing.Size(164, 20);
            this.textBoxContact.TabIndex = 7;
            this.textBoxContact.EditValueChanged += new System.EventHandler(this.textBoxContact_EditValueChanged);
            // 
            // buttonSelectContact
            // 
            this.buttonSelectContact.Location = new System.Drawing.Point(190, 63);
            this.buttonSelectContact.Name = "buttonSelectContact";
            this.buttonSelectContact.Size = new System.Drawing.Size(113, 20);
            this.buttonSelectContact.TabIndex = 8;
            this.buttonSelectContact.Text = "Link with Contact";
            this.buttonSelectContact.Click += new System.EventHandler(this.buttonSelectContact_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(263, 311);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(15, 238);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 10;
            this.buttonAdd.Text = "Add...";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Enabled = false;
            this.buttonRemove.Location = new System.Drawing.Point(96, 238);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 11;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(18, 123);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Properties.MaxLength = 254;
            this.textBoxDescription.Size = new System.Drawing.Size(285, 127);
            this.textBoxDescription.TabIndex = 13;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Location = new System.Drawing.Point(12, 12);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedTabPage = this.tabPageGeneral;
            this.tabControlMain.Size = new System.Drawing.Size(326, 293);
            this.tabControlMain.TabIndex = 14;
            this.tabControlMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageGeneral,
            this.tabPageMemberOf});
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.buttonViewContact);
            this.tabPageGeneral.Controls.Add(this.buttonSetPassword);
            this.tabPageGeneral.Controls.Add(this.labelDescription);
            this.tabPageGeneral.Controls.Add(this.labelUsername);
            this.tabPageGeneral.Controls.Add(this.textBoxDescription);
            this.tabPageGeneral.Controls.Add(this.textBoxUsername);
            this.tabPageGeneral.Controls.Add(this.labelContact);
            this.tabPageGeneral.Controls.Add(this.textBoxContact);
            this.tabPageGeneral.Controls.Add(this.buttonSelectContact);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(317, 262);
            this.tabPageGeneral.Text = "General";
            // 
            // buttonViewContact
            // 
            this.buttonViewContact.Enabled = false;
            this.buttonViewContact.Location = new System.Drawing.Point(249, 37);
            this.buttonViewContact.Name = "buttonViewContact";
            this.buttonViewContact.Size = new System.Drawing.Size(54, 20);
            this.buttonViewContact.TabIndex = 16;
            this.buttonViewContact.Text = "View";
            this.buttonViewContact.Click += new System.EventHandler(this.buttonViewContact_Click);
            // 
            // buttonSetPassword
            // 
            this.buttonSetPassword.Location = new System.Drawing.Point(79, 63);
            this.buttonSetPassword.Name = "buttonSetPassword";
            this.buttonSetPassword.Size = new System.Drawing.Size(105, 20);
            this.buttonSetPassword.TabIndex = 15;
            this.buttonSetPassword.Text = "Set Password";
            this.buttonSetPassword.Click += new System.EventHandler(this.buttonSetPassword_Click);
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(15, 107);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(57, 13);
            this.labelDescription.TabIndex = 14;
            this.labelDescription.Text = "Description:";
            // 
            // tabPageMemberOf
            // 
            this.tabPageMemberOf.Controls.Add(this.listViewRoles);
            this.tabPageMemberOf.Controls.Add(this.labelRole);
            this.tabPageMemberOf.Controls.Add(this.buttonRemove);
            this.tabPageMemberOf.Controls.Add(this.buttonAdd);
            this.tabPageMemberOf.Name = "tabPageMemberOf";
            this.tabPageMemberOf.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMemberOf.Size = new System.Drawing.Size(317, 262);
            this.tabPageMemberOf.Text = "Member Of";
            // 
            // buttonOK
            // 
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(184, 311);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 15;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // UserInfoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 346);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserInfoDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Details";
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).EndInit();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabPageMemberOf.ResumeLayout(false);
            this.tabPageMemberOf.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

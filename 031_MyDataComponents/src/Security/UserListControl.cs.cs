/*
 * Shows the users returned by the access control manager in a details list and lets the user add,
 * delete and edit entries through UserInfoDialog. Each list row stores its User in Tag, and every
 * handler reads the selection back from there. AccessControlManager must be assigned before Load
 * runs; otherwise the control disables itself. Creating a user reloads the whole list, while
 * deleting or editing changes only the affected row. SelectedUser follows the current selection so
 * that a hosting dialog can read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MyData.Components.Services;

namespace MyData.Components.Security
{
    public partial class UserListControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Set to true by the constructor through AllowNewDelete, so the property's DefaultValue
        /// matches the state after construction.
        /// </summary>
        private bool allowNewDelete = false;

        /// <summary>
        /// Updated on selection change and on double-click, and reset to null when the selection is
        /// empty.
        /// </summary>
        private User selectedUser = null;

        #endregion

        #region Public Properties

        [System.ComponentModel.Browsable(false)]
        public IAssetRegisterService AssetRegisterService { get; set; }

        [System.ComponentModel.Browsable(false)]
        public IAccessControlManager AccessControlManager { get; set; }

        internal User SelectedUser
        {
            get { return selectedUser; }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool AllowNewDelete
        {
            get { return allowNewDelete; }
            set
            {
                allowNewDelete = value;
                // Only visibility is toggled here; whether Delete is enabled still depends on the
                // selection handler.
                this.buttonNewUser.Visible = value;
                this.buttonDeleteUser.Visible = value;
            }
        }

        #endregion

        #region Constructors

        public UserListControl()
        {
            InitializeComponent();
            
            // Set defaults
            this.AllowNewDelete = true;
        }

        #endregion

        #region Event Handlers

        private void UserListControl_Load(object sender, EventArgs e)
        {
            // Load fires when the control is first shown, so a host has to set the manager before
            // showing it.
            if (this.AccessControlManager != null)
            {
                this.LoadUserList(this.AccessControlManager.RetrieveUsers());
            }
            else
            {
                this.Enabled = false;
            }
        }

        private void buttonNewUser_Click(object sender, EventArgs e)
        {
            // Passing null as the user puts the dialog into create mode, as opposed to the edit
            // path in the double-click handler.
            Form createUserDialog = new UserInfoDialog(this.AssetRegisterService, this.AccessControlManager, null);

            if (createUserDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The list is rebuilt from the manager because the newly created user has no row
                // yet.
                this.LoadUserList(this.AccessControlManager.RetrieveUsers());
            }

            createUserDialog.Close();
        }

        private void buttonDeleteUser_Click(object sender, EventArgs e)
        {
            if (this.listViewUsers.SelectedItems.Count > 0)
            {
                var item = this.listViewUsers.SelectedItems[0];

                User user = item.Tag as User;

                // The row is removed and the database updated only when DeleteUser reports
                // success, so a failed delete leaves the list unchanged.
                if (user != null && this.AccessControlManager != null && this.AccessControlManager.DeleteUser(user.Username))
                {
                    this.AccessControlManager.UpdateDatabase();
                    this.listViewUsers.Items.Remove(item);
            }
        }
        }

        private void listViewUsers_DoubleClick(object sender, EventArgs e)
        {
            if (this.listViewUsers.SelectedItems.Count > 0)
            {
                User user = null;
                ListViewItem item = null;

                if (this.listViewUsers.SelectedItems[0] != null && this.listViewUsers.SelectedItems[0].Tag != null)
                {
                    item = this.listViewUsers.SelectedItems[0];
                    user = item.Tag as User;
                }

                if (user != null)
                {
                    this.selectedUser = user;

                    Form userInfoDialog = new UserInfoDialog(this.AssetRegisterService, this.AccessControlManager, user);

                    // On OK, the row's text is re-read from the same User instance that was passed
                    // to the dialog.
                    if (userInfoDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        item.Text = user.Username;
                        item.SubItems[0].Text = user.Username;
                        // Sub-item 1 is the Description column, matching the column order set up
                        // in LoadUserList.
                        item.SubItems[1].Text = user.Description;
                    }

                    userInfoDialog.Close();
                }
            }
        }

        private void listViewUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listViewUsers.SelectedItems.Count > 0)
            {
                this.selectedUser = this.listViewUsers.SelectedItems[0].Tag as User;
                // Don't allow yourself to be deleted
                this.buttonDeleteUser.Enabled = this.selectedUser != null && !this.selectedUser.Username.Equals(this.AccessControlManager.CurrentUser.Username);
            }
            else {
                this.buttonDeleteUser.Enabled = false;
                this.selectedUser = null;
            }
        }

        #endregion

        #region Private Methods

        private void LoadUserList(System.Collections.Generic.IEnumerable<User> userList)
        {
            // BeginUpdate/EndUpdate suppress redrawing while the list is cleared and refilled.
            this.listViewUsers.BeginUpdate();

            this.listViewUsers.Items.Clear();

            // Each row holds Username and Description as its two columns, and Tag keeps the User
            // object for the handlers.
            foreach (var item in userList.Select(user => { var i = new ListViewItem(new string[] { user.Username, user.Description }); i.Tag = user; return i; }))
            {
                this.listViewUsers.Items.Add(item);
            }

            this.listViewUsers.EndUpdate();
        }

        #endregion
    }
}

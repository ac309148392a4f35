/*
 * Modal "Select User" dialog that hosts a UserListControl with New/Delete hidden. It passes its
 * services to that control and, when Select is clicked, copies the control's current selection
 * into SelectedUser.
 */
using System;
using System.Windows.Forms;
using MyData.Components.Control;
using MyData.Components.Services;

namespace MyData.Components.Security
{
    public partial class UserListDialog : MyDataBaseForm
    {
        #region Fields

        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IAccessControlManager _accessControlManager;
        private User _selectedUser;

        #endregion

        #region Properties

        public User SelectedUser
        {
            get { return _selectedUser; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The designer uses this parameterless constructor; the services stay null here, so the
        /// embedded control disables itself on Load.
        /// </summary>
        public UserListDialog()
        {
            this.InitializeComponent();
        }

        public UserListDialog(IAssetRegisterService assetRegisterService, IAccessControlManager accessControlManager)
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
            
            // The control must receive the services before it is shown, because its Load handler
            // reads AccessControlManager.
            _assetRegisterService = this.userListControl.AssetRegisterService = assetRegisterService;
            _accessControlManager = this.userListControl.AccessControlManager = accessControlManager;
        }

        #endregion

        #region Event Handlers

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // This is null when no row is selected; setting DialogResult closes the modal dialog
            // with OK either way.
            _selectedUser = this.userListControl.SelectedUser;
            this.DialogResult = DialogResult.OK;
        }

        #endregion
    }
}

/*
 * Builds a dialog with two tabs, one holding the user list and one holding the role list. Both
 * lists allow adding and deleting and share the same asset register and access control services. A
 * Close button at the bottom right closes the dialog with Cancel.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using MyData.Components.Control;
using MyData.Components.Services;

namespace MyData.Components.Security
{
    /// <summary>
    /// User management: the users and the roles, each added, edited and deleted in its list.
    /// </summary>
    public class UserManagementDialog : MyDataBaseForm
    {
        private readonly XtraTabControl tabControl = new XtraTabControl { Name = "tabControl", Dock = DockStyle.Fill };
        private readonly UserListControl userListControl = new UserListControl { Name = "userListControl", Dock = DockStyle.Fill, AllowNewDelete = true };
        private readonly RoleListControl roleListControl = new RoleListControl { Name = "roleListControl", Dock = DockStyle.Fill, AllowNewDelete = true };
        private readonly SimpleButton buttonClose = new SimpleButton { Name = "buttonClose", Text = "Close", DialogResult = DialogResult.Cancel };

        public UserManagementDialog(IAssetRegisterService assetRegisterService, IAccessControlManager accessControlManager)
        {
            Text = "User Management";
            ClientSize = new Size(600, 400);
            // The lists read their services when they load, so these are set first.
            userListControl.AssetRegisterService = roleListControl.AssetRegisterService = assetRegisterService;
            userListControl.AccessControlManager = roleListControl.AccessControlManager = accessControlManager;

            var users = new XtraTabPage { Name = "tabPageUsers", Text = "Users" };
            users.Controls.Add(userListControl);
            var roles = new XtraTabPage { Name = "tabPageRoles", Text = "Roles" };
            roles.Controls.Add(roleListControl);
            tabControl.TabPages.AddRange(new[] { users, roles });

            // RightToLeft places the Close button against the right edge.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(buttonClose);
            // The tab control is added before the bottom panel so that docking gives the panel its
            // strip first; the Fill control then takes what remains.
            Controls.Add(tabControl);
            Controls.Add(buttons);
            // Escape now closes the dialog with DialogResult.Cancel.
            CancelButton = buttonClose;
        }
    }
}

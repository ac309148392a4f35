/*
 * Creates the "admin" role and user and sets the user's password, as a progress item. Running
 * Action builds an AdminAccessControlManager over the database service and calls it in order: add
 * the role, grant it full permission, add the user, link the user to the role, then set the
 * password. The whole sequence runs only when a password was supplied.
 */
using System;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using Cysalix.Data.Database;
using MyData.Admin.Helpers;
using MyData.Components.Security;

namespace MyData.Admin.InstallProgress
{
    public class SetAdminUserProgressItem : IProgressActionItem
    {
        private readonly IDatabaseService _databaseService;
        private readonly string _adminPassword;
        /// <summary>
        /// A new manager is assigned on each run, inside SetAdminUser.
        /// </summary>
        private AccessControlManager _accessControlManager;

        public Func<bool> Action { get; set; }

        public MultipleProgressDomainModel DomainModel { get; set; }

        public SetAdminUserProgressItem(IDatabaseService databaseService, string adminPassword)
        {
            _databaseService = databaseService;
            _adminPassword = adminPassword;
            DomainModel = new MultipleProgressDomainModel("Setting Admin User...");
            Action = SetAdminUser;
        }

        /// <summary>
        /// Sets Admin user.
        /// Adds admin role.
        /// Updates permission for admin role.
        /// Adds admin user.
        /// Adds role to admin user.
        /// Changes password for admin user. 
        /// </summary>
        /// <returns></returns>
        private bool SetAdminUser()
        {
            try
            {
                // An empty or null password skips everything and sets no message or status.
                if (!string.IsNullOrEmpty(_adminPassword))
                {
                    _accessControlManager = new AdminAccessControlManager(_databaseService);
                    _accessControlManager.AddRole("admin");
                    // The admin role is given every right.
                    _accessControlManager.UpdatePermission("admin", "0", "System Administrator", AccessRight.Full);
                    // The role exists and has its permission before the user is created and linked
                    // to it.
                    _accessControlManager.AddUser("admin");
                    _accessControlManager.AddUserRole("admin", "admin");
                    // The password is set last, after the user exists and has its role.
                    _accessControlManager.ChangePassword("admin", _adminPassword);
                }
            }
            catch (Exception ex)
            {
                // A failure at any step stops the rest, so the steps already done stay in effect.
                DomainModel.Message = String.Format("Error Occurred: {0}", ex.Message);
                DomainModel.Status = ItemStatus.Failed;
            }
            // Status is set only on failure. A successful run changes only the style, and the
            // method returns true either way.
            DomainModel.Style = ProgressStyle.ProgressBar;
            return true;
        }
    }
}

/*
 * Flattens the access control tables into the report's UserPermissions table, with one row per
 * user, role and permission. Rows are ordered by username, then role, then access type and
 * identifier. A user without roles, an administrator, or a role without permissions each gives one
 * row with the unused columns left null.
 */
using System.Linq;
using Cysalix.Data.Database;

namespace MyData.Components.Security.UserManagement
{
    /// <summary>
    /// Reads the users, roles and permissions from the database into the user management report.
    /// </summary>
    public class UserManagementPresenter : IUserManagementPresenter
    {
        private readonly IDatabaseService databaseService;

        public UserManagementPresenter(IDatabaseService databaseService)
        {
            this.databaseService = databaseService;
        }

        public void GenerateReport(UserManagementDataSet dataset)
        {
            // Each report reads a fresh copy of all four tables from the database.
            var accessControl = new AccessControlDataSet(databaseService);
            accessControl.FillDataSet();
            // Rows from an earlier report are removed, so calling this again does not duplicate
            // them.
            dataset.UserPermissions.Clear();
            foreach (AccessControlDataSet.UsersRow user in accessControl.Users.Rows.Cast<AccessControlDataSet.UsersRow>().OrderBy(u => u.username))
            {
                // A null or empty password is reported as Windows authentication, anything else as
                // Password.
                string authentication = string.IsNullOrEmpty(user.password) ? "Windows" : "Password";
                var roles = user.GetUserRoleRows().Select(link => link.RolesRow).ToList();
                if (roles.Count == 0)
                {
                    // Only the first three columns are given; the role and permission columns stay
                    // null.
                    dataset.UserPermissions.Rows.Add(user.username, user.description, authentication);
                }
                foreach (AccessControlDataSet.RolesRow roleRow in roles.OrderBy(r => r.role))
                {
                    Role role = Role.CreateRole(roleRow);
                    var permissions = roleRow.GetPermissionRows();
                    // The administrator holds every right whatever its permissions say.
                    if (role is RoleAdmin || permissions.Length == 0)
                    {
                        dataset.UserPermissions.Rows.Add(user.username, user.description, authentication, role.RoleName, role.Description,
                                                         null, null, role is RoleAdmin ? AccessRight.Full.ToString() : null);
                        continue;
                    }
                    foreach (AccessControlDataSet.PermissionRow permission in permissions.OrderBy(p => p.accessType).ThenBy(p => p.identifier))
                    {
                        dataset.UserPermissions.Rows.Add(user.username, user.description, authentication, role.RoleName, role.Description,
                                                         permission.accessType, permission.identifier, ((AccessRight)permission.accessRight).ToString());
                    }
                }
            }
        }
    }
}

/*
 * Gives the admin tool write access to users, roles, user roles and permissions by overriding
 * AccessControlManager and editing rows of the inherited DataSet. AddUser, AddUserRole and
 * UpdatePermission look for an existing row first; AddRole does not. Of these methods only
 * ChangePassword calls UpdateDatabase, so the other edits stay in the DataSet until something else
 * saves it.
 */
using Cysalix.Data.Database;
using MyData.Components.Security;

namespace MyData.Admin.Helpers
{
    public class AdminAccessControlManager : AccessControlManager
    {
        public AdminAccessControlManager(IDatabaseService databaseService)
            : base(databaseService)
        {
        }

        public override Role AddRole(string roleName)
        {
            var row = DataSet.Roles.NewRolesRow();
            row.role = roleName;
            DataSet.Roles.AddRolesRow(row);
            return Role.CreateRole(row);
        }

        /// <summary>
        /// Returns true only when a new pairing is added; an existing username/role pair is left as
        /// it is and gives false.
        /// </summary>
        public override bool AddUserRole(string username, string roleName)
        {
            var added = false;
            var dbRow = DataSet.UserRole.FindByusernamerole(username, roleName);
            if (dbRow == null)
            {
                dbRow = DataSet.UserRole.NewUserRoleRow();
                dbRow.username = username;
                dbRow.role = roleName;
                DataSet.UserRole.AddUserRoleRow(dbRow);
                added = true;
            }

            return added;
        }

        public override User AddUser(string username)
        {
            User user = null;
            // A null or empty name, or a name already in Users, returns null and adds nothing.
            if (!string.IsNullOrEmpty(username) && DataSet.Users.FindByusername(username) == null)
            {
                AccessControlDataSet.UsersRow row = DataSet.Users.NewUsersRow();
                row.username = username;
                DataSet.Users.AddUsersRow(row);
                user = new User(row);
            }
            return user;
        }

        public override bool ChangePassword(string username, string password)
        {
            bool changed = false;
            AccessControlDataSet.UsersRow row = DataSet.Users.FindByusername(username);
            if (row != null)
            {
                // A null or empty password is stored as an empty string instead of a hash. Any
                // other password is hashed together with the username.
                row.password = string.IsNullOrEmpty(password) ? string.Empty : GenerateHash(username, password);

                this.UpdateDatabase();

                changed = true;
            }
            return changed;
        }

        public override bool UpdatePermission(string roleName, string accessType, string identifier, AccessRight right)
        {
            // Works as an upsert keyed on role, access type and identifier. An existing row only
            // has its right overwritten, the enum is stored as its int value, and the method
            // always returns true.
            var dbRow = DataSet.Permission.FindByroleaccessTypeidentifier(roleName, accessType, identifier);
            if (dbRow == null)
            {
                dbRow = DataSet.Permission.NewPermissionRow();
                dbRow.role = roleName;
                dbRow.identifier = identifier;
                dbRow.accessType = accessType;
                DataSet.Permission.AddPermissionRow(dbRow);
            }
            dbRow.accessRight = (int)right;
            return true;
        }
    }
}

using System.Data;

namespace MyData.Components.Security.UserManagement
{
    /// <summary>
    /// The user management report: a row per user and role, and per permission of that role (a
    /// user without a role, or a role without a permission, still has its row).
    /// </summary>
    public class UserManagementDataSet : DataSet
    {
        public UserManagementDataSet()
        {
            DataSetName = "UserManagementDataSet";
            UserPermissions = new DataTable("UserPermissions");
            foreach (string column in new[] { "Username", "Description", "Authentication", "Role", "RoleDescription", "AccessType", "Identifier", "Rights" })
            {
                UserPermissions.Columns.Add(column, typeof(string));
            }
            Tables.Add(UserPermissions);
        }

        public DataTable UserPermissions { get; private set; }
    }
}

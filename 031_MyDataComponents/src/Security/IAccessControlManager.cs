/*
 * Declares the contract for managing access control: registering and looking up descriptors,
 * authenticating users and changing passwords, and maintaining users, roles, role permissions and
 * user-role membership.
 */
namespace MyData.Components.Security
{
    /// <summary>
    /// Interface definition for access control manager.
    /// </summary>
    public interface IAccessControlManager
    {
        void Refresh();

        void RegisterDescriptor(AccessControlDescriptor component);

        AccessControlDescriptor[] GetDescriptors();

        /// <summary>
        /// Looks up a single descriptor by identifier name, whereas GetDescriptors returns an
        /// array.
        /// </summary>
        AccessControlDescriptor GetDescriptor(string identifierName);

        bool AuthenticateUser(string username, string password);

        /// <summary>
        /// A user object representing the current logged in user.
        /// </summary>
        IUser CurrentUser { get; }

        bool ChangePassword(string username, string password);

        // User
        User AddUser(string username);

        bool DeleteUser(string username);

        User[] RetrieveUsers();

        // Role
        Role AddRole(string roleName);

        bool DeleteRole(string roleName);

        Role[] RetrieveRoles();

        // Permission
        bool UpdatePermission(string roleName, string accessType, string identifier, AccessRight right);

        /// <summary>
        /// Takes the same role name, access type and identifier key as UpdatePermission, but
        /// without an access right.
        /// </summary>
        bool DeletePermission(string roleName, string accessType, string identifier);

        // Membership
        bool AddUserRole(string username, string roleName);

        /// <summary>
        /// Reverses AddUserRole for the same username and role name pair.
        /// </summary>
        bool RemoveUserRole(string username, string roleName);

        void UpdateDatabase();
    }
}

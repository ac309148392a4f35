/*
 * Keeps users, roles, user-role links and role permissions in an AccessControlDataSet, and tracks
 * which user is logged in. AuthenticateUser sets the current user. After that, every management
 * method returns false, null or an empty array unless that user holds Execute on the User
 * Management descriptor under access type "System". Edits go into the in-memory dataset:
 * ChangePassword writes them back at once, and for the other methods UpdateDatabase must be
 * called. A stored password is either empty, which means the account is checked against the
 * Windows domain, or a Base64 MD5 hash made by GenerateHash.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Cysalix.Data.Database;

namespace MyData.Components.Security
{
    public class AccessControlManager : IAccessControlManager
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(AccessControlManager));

        /// <summary>
        /// Built from the two constants below as its component type and supported rights. Every
        /// permission check in this class passes its Identifier with access type "System", so a
        /// role needs a matching permission row before its users can manage accounts.
        /// </summary>
        public static readonly AccessControlDescriptor UserManagementDescriptor
            = new AccessControlDescriptor("AccessControlManager",
                "User Management",
                UserManagementComponentType,
                UserManagementSupportedRights);

        public const ComponentType UserManagementComponentType = ComponentType.System;
        public const AccessRight UserManagementSupportedRights = AccessRight.Execute;

        /// <summary>
        /// Appended after username and password before hashing, so changing it makes every stored
        /// hash stop matching and leaves only domain-checked accounts able to log in.
        /// </summary>
        private const string HashSalt = "HASH_SALT_PLACEHOLDER";

        private readonly IDatabaseService _databaseService;
        /// <summary>
        /// Holds descriptors in registration order; GetDescriptors sorts a copy and leaves this
        /// list as it is.
        /// </summary>
        private readonly List<AccessControlDescriptor> _descriptorList;
        /// <summary>
        /// Set only by AuthenticateUser: a User on success and null on failure, so a failed login
        /// also logs out whoever was signed in before.
        /// </summary>
        private IUser _currentUser;
        /// <summary>
        /// Shared by every method; row edits made here stay pending until UpdateDatabase runs.
        /// </summary>
        protected readonly AccessControlDataSet DataSet;

        public AccessControlManager(IDatabaseService databaseService)
        {
            _databaseService = databaseService;
            _descriptorList = new List<AccessControlDescriptor>();
            DataSet = new AccessControlDataSet(databaseService);
        }

        /// <summary>
        /// Refresh the dataset.
        /// </summary>
        public void Refresh()
        {
            DataSet.FillDataSet();
        }

        public void RegisterDescriptor(AccessControlDescriptor component)
        {
            // The duplicate check goes through List.Contains and so through the descriptor's
            // Equals; registering the same instance twice keeps one entry.
            if (!_descriptorList.Contains(component))
            {
                _descriptorList.Add(component);
            }
        }

        public AccessControlDescriptor[] GetDescriptors()
        {
            // Returns a new array sorted by Description, so callers cannot change the registered
            // list through it.
            return _descriptorList.OrderBy(descriptor => descriptor.Description).ToArray();
        }

        public AccessControlDescriptor GetDescriptor(string identifierName)
        {
            // Returns the first descriptor whose Identifier matches exactly, or null when none
            // does.
            return _descriptorList.FirstOrDefault(
                accessControlDescriptor => accessControlDescriptor.Identifier == identifierName);
        }

        public void UpdateDatabase()
        {
            DataSet.UpdateDataSet();
        }

        /// <summary>
        /// Authenticate user based on username and password.
        /// </summary>
        /// <param name="username">Username to authenticate.</param>
        /// <param name="password">Password.</param>
        /// <returns>True if successful.</returns>
        public bool AuthenticateUser(string username, string password)
        {
            // An unknown username leaves the result false, so the failure branch below runs and
            // the null row is never used.
            AccessControlDataSet.UsersRow row = DataSet.Users.FindByusername(username);
            bool authenticatedSuccessfully = false;
            if (row != null)
            {
                // An empty stored password marks a domain account: the typed password is validated
                // against the domain under the row's username, and nothing is compared locally.
                if (string.IsNullOrEmpty(row.password))
                {
                    try
                    {
                        using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain))
                        {
                            authenticatedSuccessfully = ctx.ValidateCredentials(row.username, password,
                                ContextOptions.Negotiate);

                            if (authenticatedSuccessfully)
                            {
                                // Valid credentials are not enough; the account must also be found
                                // by identity in the same context, or the login fails.
                                UserPrincipal currentUser = UserPrincipal.FindByIdentity(ctx, row.username);
                                authenticatedSuccessfully = (currentUser != null);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn(ex.Message);
                        // NOTE THIS CATCH.  WITHOUT IT THE APP WILL CRASH IF THE CLIENT RUNS ON WORKGROUP INSTEAD OF DOMAIN).
                        authenticatedSuccessfully = false;
                    } 
                }
                else
                {
                    // The hash is built from the username argument exactly as typed, so it matches
                    // only if the same spelling and case were used when ChangePassword stored it;
                    // the Base64 comparison is ordinal.
                    string passwordHash = this.GenerateHash(username, password);
                    authenticatedSuccessfully = row.password.Equals(passwordHash);
                }
            }

            if (authenticatedSuccessfully)
            {
                // Stored for the permission checks that every management method below makes.
                _currentUser = new User(row);
                Logger.InfoFormat("User {0} authenticated successfully.", username);
            }
            else
            {
                _currentUser = null;
                Logger.InfoFormat("User {0} fail to authenticat.", username);
            }

            return authenticatedSuccessfully;
        }

        /// <summary>
        /// Return <see cref="Cysalix.Data.Database.IUser">User</see> object that has just been successfully authenticated.
        /// This is the property to use when retrieving user object after user login is successful.
        /// </summary>
        public IUser CurrentUser
        {
            get { return _currentUser; }
        }

        public virtual bool ChangePassword(string username, string password)
        {
            if (CurrentUser == null) { return false; }
            bool changeSuccessfully = false;

            // Users may always change their own password; changing anyone else's needs the User
            // Management Execute right. The username comparison is exact and case-sensitive.
            if (CurrentUser.Username.Equals(username) ||
                CurrentUser.CheckPermission("System", UserManagementDescriptor.Identifier,
                    AccessRight.Execute))
            {
                AccessControlDataSet.UsersRow row = DataSet.Users.FindByusername(username);
                if (row != null)
                {
                    // An empty or null password is stored as an empty value, which switches the
                    // account to domain validation in AuthenticateUser; any other value is stored
                    // as its hash.
                    row.password = string.IsNullOrEmpty(password) ? string.Empty 
                        : this.GenerateHash(username, password);
                    // Unlike the other edits, this one is written to the database at once,
                    // together with any other pending dataset changes.
                    this.UpdateDatabase();
                    changeSuccessfully = true;
                }
            }

            return changeSuccessfully;
        }

        public virtual User AddUser(string username)
        {
            if (CurrentUser == null) { return null; }
            
            User user = null;
            // Returns null when the caller lacks the right, the name is empty, or a user of that
            // name already exists. The new row is not given a password here; ChangePassword sets
            // one.
            if (CurrentUser.CheckPermission("System", UserManagementDescriptor.Identifier,
                    AccessRight.Execute)
                && !string.IsNullOrEmpty(username)
                && DataSet.Users.FindByusername(username) == null)
            {
                AccessControlDataSet.UsersRow row = DataSet.Users.NewUsersRow();
                row.username = username;

                // Added only to the dataset; UpdateDatabase must run to save it.
                DataSet.Users.AddUsersRow(row);
                user = new User(row);
            }

            return user;
        }

        public bool DeleteUser(string username)
        {
            if (CurrentUser == null) {return false;}
            // A user can never delete their own account, even with the management right, so the
            // caller's account always remains.
            if (CurrentUser.Username.Equals(username)) { return false;}
            bool deleteSuccessfully = false;

            if (CurrentUser.CheckPermission("System", UserManagementDescriptor.Identifier,
                AccessRight.Execute))
            {
                AccessControlDataSet.UsersRow row = DataSet.Users.FindByusername(username);
                if (row != null)
                {
                    // DataRow.Delete removes a row added since the last save outright, and
                    // otherwise marks it for deletion on the next UpdateDatabase.
                    row.Delete();
                    deleteSuccessfully = true;
                }
            }

            return deleteSuccessfully;
        }

        /// <summary>
        /// Makes no permission check; being internal, only code in this assembly can look a user up
        /// this way. Returns null for an unknown name.
        /// </summary>
        internal User RetrieveUser(string username)
        {
            AccessControlDataSet.UsersRow row = DataSet.Users.FindByusername(username);
            if (row != null)
            {
                return new User(row);
            }

            return null;
        }

        public User[] RetrieveUsers()
        {
            if (CurrentUser != null 
                && CurrentUser.CheckPermission("System", UserManagementDescriptor.Identifier,
                AccessRight.Execute))
            {
                // Builds one User per row in table order; a caller without the right gets an empty
                // array, never null.
                User[] users = new User[DataSet.Users.Rows.Count];
                for (int i = 0; i < DataSet.Users.Rows.Count; i++)
                {
                    users[i] = new User(DataSet.Users[i]);
                }

                return users;
            }

            return new User[0];
        }

        public virtual Role AddRole(string roleName)
        {
            if (CurrentUser == null){ return null; }

            // Uses the same three conditions as AddUser: the right is held, the name is not empty,
            // and no role has that name yet. Any failure returns null.
            if (CurrentUser.CheckPermission("System", UserManagementDescriptor.Identifier,
                    AccessRight.Execute) && 
                !string.IsNullOrEmpty(roleName) && 
                DataSet.Roles.FindByrole(roleName) == null)
            {
                AccessControlDataSet.RolesRow row = DataSet.Roles.NewRolesRow();
                row.role = roleName;

                DataSet.Roles.AddRolesRow(row);
                return Role.CreateRole(row);
            }

            return null;
        }

        public bool DeleteRole(string roleName)
        {
            if (CurrentUser == null) { return false; }
            bool deleteSuccessfully = false;
            if (CurrentUser.CheckPermission("System", UserManagementDescriptor.Identifier,
                AccessRight.Execute))
            {
                AccessControlDataSet.RolesRow row = DataSet.Roles.FindByrole(roleName);
                // System roles are never deleted here: a row whose roleType is System stays, and
                // the method returns false.
                if (row != null && ((RoleType)row.roleType) != RoleType.System)
                {
                    row.Delete();
                    deleteSuccessfully = true;
                }
            }

            return deleteSuccessfully;
        }

        public Role[] RetrieveRoles()
        {
            if (CurrentUser != null 
                && CurrentUser.CheckPermission("System", UserManagementDescriptor.Identifier,
                AccessRight.Execute))
            {
                Role[] roles = new Role[DataSet.Roles.Rows.Count];
                for (int i = 0; i < DataSet.Roles.Rows.Count; i++)
                {
                    roles[i] = Role.CreateRole(DataSet.Roles[i]);
                }

                return roles;
            }

            return new Role[0];
        }

        public virtual bool AddUserRole(string username, string roleName)
        {
            if (CurrentUser == null) { return false;}
            bool addSuccessfully = false;
            if (CurrentUser.CheckPermission("System", UserManagementDescriptor.Identifier,
                AccessRight.Execute))
            {
                // The link is keyed by the username and role pair; an existing pair returns false,
                // so repeated calls add nothing.
                AccessControlDataSet.UserRoleRow row = DataSet.UserRole.FindByusernamerole(username, roleName);
                if (row == null)
                {
                    row = DataSet.UserRole.NewUserRoleRow();
                    row.username = username;
                    row.role = roleName;

                    DataSet.UserRole.AddUserRoleRow(row);
                    addSuccessfully = true;
                }
            }

            return addSuccessfully;
        }

        public bool RemoveUserRole(string username, string roleName)
        {
            if (CurrentUser == null) { return false; }
            bool removeSuccessfully = false;
            if (CurrentUser.CheckPermission("System", UserManagementDescriptor.Identifier,
                AccessRight.Execute))
            {
                AccessControlDataSet.UserRoleRow row = DataSet.UserRole.FindByusernamerole(username, roleName);
                if (row != null)
                {
                    row.Delete();
                    removeSuccessfully = true;
                }
            }

            return removeSuccessfully;
        }

        public virtual bool UpdatePermission(string roleName, string accessType, string identifier, AccessRight right)
        {
            if (_currentUser == null) { return false; }
            bool updateSuccessfully = false;
            if (CurrentUser.CheckPermission("System", UserManagementDescriptor.Identifier,
                AccessRight.Execute))
            {
                AccessControlDataSet.PermissionRow row 
                    = DataSet.Permission.FindByroleaccessTypeidentifier(roleName, accessType, identifier);
                // Works as insert-or-update: a row is created only when no row has this role,
                // access type and identifier, then the right is set in both cases, so the method
                // returns true whenever the caller holds the right.
                if (row == null)
                {
                    row = DataSet.Permission.NewPermissionRow();
                    row.role = roleName;
                    row.identifier = identifier;
                    row.accessType = accessType;

                    DataSet.Permission.AddPermissionRow(row);
                }

                // Stored as the enum's integer value; Permission.GetAccessRight and RoleStandard
                // cast it back.
                row.accessRight = (Int32)right;
                updateSuccessfully = true;
            }
 
            return updateSuccessfully;
        }

        public bool DeletePermission(string roleName, string accessType, string identifier)
        {
            if (CurrentUser == null) { return false; }
            bool updateSuccessfully = false;
            if (CurrentUser.CheckPermission("System", UserManagementDescriptor.Identifier,
                AccessRight.Execute))
            {
                AccessControlDataSet.PermissionRow row
                    = DataSet.Permission.FindByroleaccessTypeidentifier(roleName, accessType, identifier);
                if (row != null)
                {
                    row.Delete();
                    updateSuccessfully = true;
                }
            }

            return updateSuccessfully;
        }

        public static bool HasAccessRight(AccessRight subject, AccessRight access)
        {
            // True only when every bit of access is also set in subject. For example, subject bits
            // 0110 with access 0010 give 0010, which is true; with access 0011 they give 0010, not
            // 0011, which is false.
            return ((subject & access) == access);
        }

        protected string GenerateHash(string username, string password)
        {
            // MD5 yields 16 bytes, so the result is always a 24-character Base64 string ending in
            // "==".
            HashAlgorithm hash = HashAlgorithm.Create("MD5");

            StringBuilder sb = new StringBuilder(username.Length + password.Length + HashSalt.Length);
            sb.Append(username); sb.Append(password); sb.Append(HashSalt);
            // Encoding.Unicode is UTF-16 little-endian, two bytes per character; switching
            // encodings would change every hash and stop stored passwords from matching.
            byte[] bytes = Encoding.Unicode.GetBytes(sb.ToString());

            byte[] hashValue = hash.ComputeHash(bytes);
            // Clear releases the algorithm's resources once the hash has been computed.
            hash.Clear();

            return Convert.ToBase64String(hashValue);
        }
    }
}

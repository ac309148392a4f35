using System;
using System.Linq;

namespace MyData.Components.Security
{
    /// <summary>
    /// User object implementation that wraps a user table row.
    /// </summary>
    public class User : IUser
    {
        private readonly AccessControlDataSet.UsersRow _row;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="row">User table row.</param>
        public User(AccessControlDataSet.UsersRow row) : this()
        {
            _row = row;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected User()
        {
        }

        /// <summary>
        /// User name.
        /// </summary>
        public string Username
        {
            get { return _row.username; }
        }

        /// <summary>
        /// User description.
        /// </summary>
        public string Description
        {
            get { return _row.description; }
            set { _row.description = value; }
        }

        /// <summary>
        /// Asset Register contact ID for user.
        /// </summary>
        public string ContactID
        {
            get { return _row.contactID; }
            set { _row.contactID = value; }
        }

        /// <summary>
        /// User roles.
        /// </summary>
        public Role[] Roles
        {
            get
            {
                // A fresh Role array is built from the user-role link rows on every read. A user
                // with no links gets an empty array.
                return
                    _row.GetUserRoleRows().Select(urRow => urRow.RolesRow).Select(Role.CreateRole).ToArray();
            }
        }

        /// <summary>
        /// Gets a value indicating whether to use Windows authentication.
        /// </summary>
        /// <value>
        /// <c>true</c> if use Windows authentication, <c>false</c> if using 
        /// access control authentication.
        /// </value>
        public bool UseWindowsAuthentication
        {
            // Any non-empty stored password selects access-control authentication, while a null or
            // empty one means Windows authentication.
            get { return string.IsNullOrEmpty(_row.password); }
        }

        /// <summary>
        /// Determines if the user has the required access type to the 
        /// specified type of object with the sepcified identifier.
        /// </summary>
        /// <param name="accessType">Type of access.</param>
        /// <param name="identifier">Access identifier.</param>
        /// <param name="right">The required right.</param>
        /// <returns><c>True</c> if the user has the access, 
        /// <c>false</c> otherwise.
        /// </returns>
        public bool CheckPermission(string accessType, string identifier, AccessRight right)
        {
            // The right is combined across all roles first, so a check can pass on rights that no
            // single role holds.
            AccessRight access = GetAccessRight(accessType, identifier);
            // The final check against the required right is left to
            // AccessControlManager.HasAccessRight.
            return AccessControlManager.HasAccessRight(access, right);
        }

        /// <summary>
        /// Gets the user's access right for the specified access type and 
        /// identifier.
        /// </summary>
        /// <param name="accessType">Type of access.</param>
        /// <param name="identifier">The access identifier.</param>
        /// <returns>The access right that the user has.</returns>
        public AccessRight GetAccessRight(string accessType, string identifier)
        {
            // Find each roles access right and combine them all together
            return Roles.Aggregate(AccessRight.None, (current, role) => (current | role.GetAccessRight(accessType, identifier)));
        }
    }
}

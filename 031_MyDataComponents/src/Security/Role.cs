/*
 * Roles wrap a Roles row and answer access-right queries, and CreateRole picks the class from the
 * row's type and name. RoleStandard reads its name and description from the row and looks rights
 * up in the row's permission rows. RoleAdmin and RoleGuest return fixed names and descriptions and
 * grant Full or None for any request. Users follows the row's user-role links and builds one User
 * per linked user.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Components.Security
{
    public abstract class Role
    {
        /// <summary>
        /// RoleStandard reads and writes this row; RoleAdmin and RoleGuest use it only through
        /// Users.
        /// </summary>
        protected AccessControlDataSet.RolesRow row;

        /// <summary>
        /// Retrieves the name of this role.
        /// </summary>
        public abstract string RoleName { get; }

        /// <summary>
        /// Retrieves or sets the description of this role.
        /// </summary>
        public abstract string Description { get; set; }

        /// <summary>
        /// Get the type of this role.
        /// </summary>
        public abstract RoleType RoleType { get; }

        /// <summary>
        /// Get access right for this role.
        /// </summary>
        /// <param name="accessType">Name of the component this identifier belong to.</param>
        /// <param name="identifier">Identifier.</param>
        /// <returns>Access right for this role.</returns>
        public abstract AccessRight GetAccessRight(string accessType, string identifier);

        protected Role(AccessControlDataSet.RolesRow row)
        {
            this.row = row;
        }

        public static Role CreateRole(AccessControlDataSet.RolesRow row)
        {
            // Throws ArgumentNullException for a null row before any of its fields are read.
            if (row == null)
            {
                throw new ArgumentNullException();
            }

            // Both tests are needed: only a System-typed row named exactly "admin" yields
            // RoleAdmin, and every other row, including other System rows, becomes a RoleStandard.
            if (((RoleType)row.roleType) == RoleType.System && row.role.Equals("admin"))
            {
                return new RoleAdmin(row);
            }

            return new RoleStandard(row);
        }

        public virtual User[] Users
        {
            get
            {
                List<User> users = new List<User>();
                AccessControlDataSet.UsersRow userRow;
                // Each UserRole child row of this role leads to its parent Users row, so a role
                // with no links returns an empty array.
                foreach (AccessControlDataSet.UserRoleRow userRoleRow in this.row.GetUserRoleRows())
                {
                    userRow = userRoleRow.UsersRow;
                    users.Add(new User(userRow));
                }

                return users.ToArray();
            }
        }
    }

    /// <summary>
    /// Standard Role class.
    /// </summary>
    internal class RoleStandard : Role
    {
        internal RoleStandard(AccessControlDataSet.RolesRow row) : base(row)
        {
            // Forces the row's type to User, so wrapping a System row other than "admin" rewrites
            // that row in the dataset; once saved, DeleteRole no longer protects it.
            if (row.roleType != (int)RoleType.User)
            {
                row.roleType = (int)RoleType.User;
            }
        }

        public override string RoleName
        {
            get { return this.row.role; }
        }

        public override string Description
        {
            get
            {
                return this.row.description;
            }

            set
            {
                this.row.description = value;
            }
        }

        public override RoleType RoleType
        {
            get { return RoleType.User; }
        }

        public override AccessRight GetAccessRight(string accessType, string identifier)
        {
            foreach (AccessControlDataSet.PermissionRow permissionRow in this.row.GetPermissionRows())
            {
                // Matches are ordinal and case-sensitive; the first matching row wins, and None is
                // returned when the role has no such permission.
                if (permissionRow.accessType.Equals(accessType)
                    && permissionRow.identifier.Equals(identifier))
                {
                    return (AccessRight)permissionRow.accessRight;
                }
            }

            return AccessRight.None;
        }
    }

    internal class RoleAdmin : Role
    {
        internal RoleAdmin(AccessControlDataSet.RolesRow row) : base(row)
        {
            
        }

        public override string RoleName
        {
            // A fixed name, whatever the row's role column holds.
            get { return "admin" ; }
        }

        public override string Description
        {
            get
            {
                return "System Administrator Role";
            }

            // Assignments are ignored, so the row's description is never changed through this
            // class.
            set
            {
                // don't allow to set description.
            }
        }

        public override RoleType RoleType
        {
            get { return RoleType.System; }
        }

        public override AccessRight GetAccessRight(string accessType, string identifier)
        {
            // Grants Full for every access type and identifier without reading any permission
            // rows.
            return AccessRight.Full;
        }
    }

    internal class RoleGuest : Role
    {
        internal RoleGuest(AccessControlDataSet.RolesRow row) : base(row)
        { 
        }

        public override string RoleName
        {
            get { return "guest"; }
        }

        public override string Description
        {
            get
            {
                return "Guest Role (no permission at all)";
            }

            set
            {
                // don't allow to set description.
            }
        }

        public override RoleType RoleType
        {
            get { return RoleType.System; }
        }

        public override AccessRight GetAccessRight(string accessType, string identifier)
        {
            return AccessRight.None;
        }
    }
}

/*
 * IUser backed by a single UsersRow of AccessControlDataSet. Username, Description and ContactID
 * read and write that row's columns directly, so edits land in the dataset. Roles are rebuilt from
 * the row's related rows on each read, and every permission query is granted in full.
 */
using System.Collections.Generic;

namespace MyData.Components.Security
{
    /// <summary>
    /// This is the web service version of a user.
    /// </summary>
    public class WebServiceUser : IUser
    { 
        private AccessControlDataSet.UsersRow row;
        /// <summary>
        /// Leaves row null; any property read on an instance built this way would dereference null.
        /// </summary>
        protected WebServiceUser()
        { 
        }

        public WebServiceUser(AccessControlDataSet.UsersRow row)
            :this()
        {
            this.row = row;
        }

        public string Username
        {
            get { return this.row.username; }
        }
        
        public string Description
        {
            get { return this.row.description; }
            set { this.row.description = value; }
        }

        public string ContactID
        {
            get { return this.row.contactID; }
            set { this.row.contactID = value; }
        }

        /// <summary>
        /// Builds a new array on every read by following each UserRoleRow to its RolesRow and
        /// wrapping it with Role.CreateRole.
        /// </summary>
        public Role[] Roles
        {
            get 
            {
                List<Role> roles = new List<Role>();

                AccessControlDataSet.RolesRow rolesRow;

                foreach (AccessControlDataSet.UserRoleRow item in this.row.GetUserRoleRows())
                {
                    rolesRow = item.RolesRow;

                    roles.Add(Role.CreateRole(rolesRow));
                }

                return roles.ToArray();
            }
        }

        /// <summary>
        /// A null or empty password column is what marks the user as using Windows authentication.
        /// </summary>
        public bool UseWindowsAuthentication
        {
            get 
            {
                return string.IsNullOrEmpty(this.row.password);
            }
        }

        /// <summary>
        /// Returns true for any arguments, so AccessControlAttribute checks always pass for this
        /// user.
        /// </summary>
        public bool CheckPermission(string accessType, string identifier, AccessRight right)
        {
            return true;
        }

        /// <summary>
        /// Grants Full for every access type and identifier.
        /// </summary>
        public AccessRight GetAccessRight(string accessType, string identifier)
        {
            return AccessRight.Full;
        }
         
    }
}

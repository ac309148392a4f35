/*
 * IAccessControlManager that keeps registered descriptors in an in-memory list and answers
 * authentication and current-user requests without checking any credentials. CurrentUser is always
 * a WebServiceUser for an "admin" row that it creates in its own AccessControlDataSet on first
 * use. Because that user grants every permission, methods guarded by AccessControlAttribute run
 * for it. Refresh, password, user, role, permission and database operations all throw
 * NotImplementedException.
 */
using System.Collections.Generic;
using Cysalix.Data.Database;

namespace MyData.Components.Security
{
    /// <summary>
    /// Web service Security Class .. to be used as a web service implementation of IAccessControlManager. 
    /// At this stage stubs only. 
    /// </summary>
    public class WebserviceAccessManager : IAccessControlManager
    {
        /// <summary>
        /// Registration order is kept; GetDescriptors and GetDescriptor read from this list.
        /// </summary>
        private List<AccessControlDescriptor> descriptorList;
        /// <summary>
        /// Built from the supplied database service; CurrentUser reads and adds its user row here.
        /// </summary>
        private AccessControlDataSet dataset;
        public WebserviceAccessManager(IDatabaseService  IDatabaseService)
        {
            this.descriptorList = new List<AccessControlDescriptor>();
            this.dataset = new AccessControlDataSet(IDatabaseService);
        }

        public void Refresh()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// A descriptor already in the list, by the list's equality check, is not added again.
        /// </summary>
        public void RegisterDescriptor(AccessControlDescriptor component)
        {
            if (!this.descriptorList.Contains(component))
            {
                this.descriptorList.Add(component);
            }
        }

        /// <summary>
        /// Returns a new array, so changes to it do not alter the registered list.
        /// </summary>
        public AccessControlDescriptor[] GetDescriptors()
        {
            return this.descriptorList.ToArray();
        }

        /// <summary>
        /// Linear search that returns the first descriptor whose Identifier equals the name, or
        /// null when none matches.
        /// </summary>
        public AccessControlDescriptor GetDescriptor(string identifierName)
        {
            foreach (AccessControlDescriptor descriptor in this.descriptorList)
            {
                if (descriptor.Identifier == identifierName)
                {
                    return descriptor;
                }
            }

            return null;
        }

        /// <summary>
        /// used for stateless login systems.. 
        /// Every username and password combination is accepted.
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool AuthenticateUser(string username, string password)
        {
            // Returns true for any username and password, including null or empty values.
            return true;

        }

        /// <summary>
        /// The first read adds the "admin" row to the dataset; later reads find that row, so it is
        /// never duplicated. Each read wraps the row in a new WebServiceUser, so returned users
        /// share the same row but are different objects.
        /// </summary>
        public IUser CurrentUser
        {
            get
            {
                IUser result = null;

                if (this.dataset.Users.FindByusername("admin") == null)
                {
                    this.dataset.Users.AddUsersRow("admin", "admin", "WebserviceAdmin", string.Empty);
                }
                result = new WebServiceUser(this.dataset.Users.FindByusername("admin"));
                return result;
            }
        }

        public bool ChangePassword(string username, string password)
        {
            throw new System.NotImplementedException();
        }

        public User AddUser(string username)
        {
            throw new System.NotImplementedException();
        }

        public bool DeleteUser(string username)
        {
            throw new System.NotImplementedException();
        }

        public User[] RetrieveUsers()
        {
            throw new System.NotImplementedException();
        }

        public Role AddRole(string roleName)
        {
            throw new System.NotImplementedException();
        }

        public bool DeleteRole(string roleName)
        {
            throw new System.NotImplementedException();
        }

        public Role[] RetrieveRoles()
        {
            throw new System.NotImplementedException();
        }

        public bool UpdatePermission(string roleName, string accessType, string identifier, AccessRight right)
        {
            throw new System.NotImplementedException();
        }

        public bool DeletePermission(string roleName, string accessType, string identifier)
        {
            throw new System.NotImplementedException();
        }

        public bool AddUserRole(string username, string roleName)
        {
            throw new System.NotImplementedException();
        }

        public bool RemoveUserRole(string username, string roleName)
        {
            throw new System.NotImplementedException();
        }

        public void UpdateDatabase()
        {
            throw new System.NotImplementedException();
        }
    }
}

using System.Linq;
using MyData.Components.Security;

namespace MyData.Admin
{
    /// <summary>
    /// Checks on a myData user made by the admin utility.
    /// </summary>
    public static class UserUtility
    {
        /// <summary>
        /// True when the user holds the system "admin" role.
        /// </summary>
        public static bool IsAdministrator(IUser user)
        {
            return user.Roles.Any(role => role.RoleType == RoleType.System && role.RoleName == "admin");
        }
    }
}

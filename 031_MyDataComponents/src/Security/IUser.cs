namespace MyData.Components.Security
{
    /// <summary>
    /// Interface definition for User.
    /// </summary>
    public interface IUser
    {
        /// <summary>
        /// Gives username.
        /// </summary>
        string Username { get; }

        /// <summary>
        /// Gives description.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// User's staff ID.
        /// </summary>
        string ContactID { get; set; }

        /// <summary>
        /// AD groups of the user.
        /// </summary>
        Role[] Roles { get; }

        /// <summary>
        /// When true, the user is authenticated by Windows and no stored password applies.
        /// </summary>
        bool UseWindowsAuthentication { get; }

        /// <summary>
        /// Checks permission for a given user.
        /// </summary>
        /// <param name="accessType"></param>
        /// <param name="identifier"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        bool CheckPermission(string accessType, string identifier, AccessRight right);

        /// <summary>
        /// Gets access rights for a given user.
        /// </summary>
        /// <param name="accessType"></param>
        /// <param name="identifier"></param>
        /// <returns></returns>
        AccessRight GetAccessRight(string accessType, string identifier);
    }

    /// <summary>
    /// Role type enumeration.
    /// </summary>
    public enum RoleType
    {
        /// <summary>
        /// System type roles are for system side groups.
        /// </summary>
        System = 0,

        /// <summary>
        /// User type roles are for user side groups.
        /// </summary>
        User   = 1
    }
}

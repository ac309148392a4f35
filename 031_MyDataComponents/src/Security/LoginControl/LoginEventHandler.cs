namespace MyData.Components.Security.LoginControl
{
    /// <summary>
    /// LoginEventHandler Delegate
    /// </summary>
    /// <param name="username"></param>
    /// <param name="password"></param>
    public delegate void LoginEventHandler(string username, string password);
}

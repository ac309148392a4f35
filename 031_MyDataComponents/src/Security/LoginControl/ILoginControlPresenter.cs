namespace MyData.Components.Security.LoginControl
{
    /// <summary>
    /// Presenter for the login control; ValidateUser is expected to lead to
    /// DoWorkAfterAuthentication with the outcome.
    /// </summary>
    public interface ILoginControlPresenter
    {
        /// <summary>
        /// Validate the username and password
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        void ValidateUser(string userName, string password);

        /// <summary>
        /// Presenter function to authenticate the user
        /// </summary>
        /// <param name="isUserValid"> Boolean value passed for authentication</param>
        void DoWorkAfterAuthentication(bool isUserValid);
    }
}

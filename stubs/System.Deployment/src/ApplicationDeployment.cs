// Stand-in for System.Deployment.Application.ApplicationDeployment (ClickOnce), whose Mono build
// holds no types. A program here is never started through ClickOnce, so it is not network
// deployed and has no current deployment; MyData then uses its own folder for its data.
namespace System.Deployment.Application
{
    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        /// <summary>
        /// Throws, as ClickOnce does for an application it did not deploy.
        /// </summary>
        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("Application identity is not set."); }
        }

        public string DataDirectory
        {
            get { return null; }
        }
    }

    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string message)
            : base(message)
        {
        }
    }
}

/*
 * WCF user name and password validator: each call asks the AccessControlManager registered in
 * ServiceLocator to authenticate, and rejects failed credentials with a FaultException.
 */
using System.IdentityModel.Selectors;
using System.ServiceModel;
using MyData.Components.Security;
using myDataWebService.ServiceHost;

// ReSharper disable once CheckNamespace
namespace myDataWebService.Services
{
	public class MyDataUserAuthenticator : UserNamePasswordValidator
	{
		private AccessControlManager accessControlManager
		{
			get
			{
				return ServiceLocator.Get<AccessControlManager>();
			}
		}

		public override void Validate(string userName, string password)
		{
			if (!accessControlManager.AuthenticateUser(userName, password))
			{
				throw new FaultException("Unknown Username or Incorrect Password");
			}
		}
	}
}

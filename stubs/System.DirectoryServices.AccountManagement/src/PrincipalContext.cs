// Stand-in for System.DirectoryServices.AccountManagement (Active Directory sign-in), which Mono
// does not ship. No domain controller can be reached from here, so a domain context fails the way
// it does on a machine outside any domain: the server could not be contacted.
using System;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Machine = 0,
        Domain = 1,
        ApplicationDirectory = 2
    }

    [Flags]
    public enum ContextOptions
    {
        Negotiate = 1,
        SimpleBind = 2
    }

    public class PrincipalServerDownException : Exception
    {
        public PrincipalServerDownException(string message) : base(message)
        {
        }
    }

    public class PrincipalContext : IDisposable
    {
        public PrincipalContext(ContextType contextType)
        {
            throw new PrincipalServerDownException("The server could not be contacted.");
        }

        public bool ValidateCredentials(string userName, string password, ContextOptions options)
        {
            throw new PrincipalServerDownException("The server could not be contacted.");
        }

        public void Dispose()
        {
        }
    }

    public class UserPrincipal
    {
        public static UserPrincipal FindByIdentity(PrincipalContext context, string identityValue)
        {
            throw new PrincipalServerDownException("The server could not be contacted.");
        }
    }
}

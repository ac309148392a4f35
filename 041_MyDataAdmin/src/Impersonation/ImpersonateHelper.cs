/*
 * Both methods share _token and _context. StartImpersonate first releases any earlier
 * impersonation, then, on Windows NT, gets a logon token from LogonUser and impersonates with it.
 * StopImpersonate reverts the identity before it closes the token. Dispose calls StopImpersonate,
 * so a using block returns the thread to its own identity.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;
using log4net;

namespace Cysalix.Common.Impersonation
{
    /// <summary>
    /// Runs the calling thread as another Windows user (domain, user name and password) until
    /// StopImpersonate or Dispose. Where Windows logon is not available the helper stays on the
    /// current user and IsImpersonating is false.
    /// </summary>
    public class ImpersonateHelper : IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ImpersonateHelper));

        /// <summary>
        /// These are the interactive logon type and the default provider, both passed to LogonUser.
        /// </summary>
        private const int LOGON32_LOGON_INTERACTIVE = 2;
        private const int LOGON32_PROVIDER_DEFAULT = 0;

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LogonUser(string userName, string domain, string password,
            int logonType, int logonProvider, out IntPtr token);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);

        private readonly string _domain;
        private readonly string _userName;
        private readonly string _password;
        /// <summary>
        /// This is the handle LogonUser returns. IntPtr.Zero means there is no handle to close.
        /// </summary>
        private IntPtr _token = IntPtr.Zero;
        private WindowsImpersonationContext _context;

        public ImpersonateHelper(string domain, string userName, string password)
        {
            _domain = domain;
            _userName = userName;
            _password = password;
        }

        public bool IsImpersonating
        {
            get { return _context != null; }
        }

        /// <summary>
        /// Logs the user on and impersonates it. A refused logon throws a Win32Exception.
        /// </summary>
        public void StartImpersonate()
        {
            // A second StartImpersonate therefore undoes the first and closes its token before
            // logging on again.
            StopImpersonate();
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                Logger.WarnFormat("Cannot impersonate {0}\\{1}: Windows logon is not available on this system.", _domain, _userName);
                return;
            }

            // SetLastError = true on the import is what makes Marshal.GetLastWin32Error return
            // this call's error code.
            if (!LogonUser(_userName, _domain, _password, LOGON32_LOGON_INTERACTIVE, LOGON32_PROVIDER_DEFAULT, out _token))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }

            _context = WindowsIdentity.Impersonate(_token);
        }

        public void StopImpersonate()
        {
            // The context is undone before the token it was made from is closed.
            if (_context != null)
            {
                _context.Undo();
                _context.Dispose();
                _context = null;
            }

            // The token is also closed when the context was never made.
            if (_token != IntPtr.Zero)
            {
                CloseHandle(_token);
                _token = IntPtr.Zero;
            }
        }

        public void Dispose()
        {
            StopImpersonate();
        }
    }
}

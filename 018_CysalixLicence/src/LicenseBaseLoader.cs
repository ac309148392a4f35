/*
 * Maps license handlers by version and payload types by identifier. It uses them to verify
 * containers and to turn a verified container back into a fresh content object. LoadContent does
 * the reverse, filling a container's identifier and content string from a payload. Static helpers
 * read the domain and computer names from environment variables and the user principal name from
 * the Windows security API.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Text;

namespace Cysalix.Licence
{
    public class LicenseBaseLoader
    {
        [System.Runtime.InteropServices.DllImport("secur32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int GetUserNameEx(int nameFormat, StringBuilder userName, ref int userNameSize);

        protected IDictionary<Int32, ILicenseHandler> HandlerMap;
        protected IDictionary<String, ILicenseContent> AvailableContent;


        public LicenseBaseLoader(IEnumerable<ILicenseHandler> handlers, IEnumerable<ILicenseContent> contents)
        {
            if (handlers == null) throw new ArgumentNullException("handlers", "LicenseHandler list is null.");
            if (contents == null) throw new ArgumentNullException("contents", "LicenseContent list is null.");

            HandlerMap = new Dictionary<Int32, ILicenseHandler>();
            AvailableContent = new Dictionary<String, ILicenseContent>();

            foreach (ILicenseHandler item in handlers)
            {
                // Dictionary.Add throws on a duplicate version, and the loop below throws on a
                // duplicate identifier, so each must be unique.
                HandlerMap.Add(item.Version, item);
            }

            foreach (ILicenseContent item in contents)
            {
                AvailableContent.Add(item.Identifier, item);
            }
        }

        public ILicenseHandler GetHandler(LicenseContainer container)
        {
            if (container == null) throw new ArgumentNullException("container", "LicenseContainer is null.");
            return GetHandler(container.Version);
        }

        private ILicenseHandler GetHandler(Int32 version)
        {
            // An unknown version raises LicenseException, which Verify turns into false.
            if (!HandlerMap.ContainsKey(version)) throw new LicenseException("Unknown license version.");
            return HandlerMap[version];
        }

        public bool Verify(LicenseContainer container)
        {
            try
            {
                ILicenseHandler handler = GetHandler(container);
                // Any exception, including a null container, a missing key resource or a malformed
                // Base64 signature, makes this report false.
                return handler.Verify(container);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void LoadContent(LicenseContainer container, ILicenseContent content)
        {
            container.ContentIdentifier = content.Identifier;
            // Only the identifier and content are set; Version and Signature are left for the
            // caller to fill.
            container.ContentString = content.WriteToString();
        }

        public ILicenseContent ReadContent(LicenseContainer container)
        {
            bool verified = Verify(container);
            if (!verified)
            {
                return null;
            }

            // A verified container with a null ContentIdentifier throws here rather than returning
            // null.
            if (!AvailableContent.ContainsKey(container.ContentIdentifier))
            {
                return null;
            }

            ILicenseContent content = AvailableContent[container.ContentIdentifier];
            // The registered object serves as a prototype: each read fills a new instance, so the
            // registered object itself is not filled.
            ILicenseContent newContent = content.NewInstance();
            newContent.ReadFromString(container.ContentString);
            return newContent;
        }

        public static bool IsCysalixUser()
        {
            var upn = GetCurrentUpn();
            if (upn == null)
            {
                return false;
            }

            var emailAddress = new MailAddress(upn);
            var checkDomain = emailAddress.Host;
            if (checkDomain == null)
            {
                return false;
            }

            // Returns true when the UPN's host contains either listed substring. A UPN that
            // MailAddress cannot parse throws FormatException out of this method.
            if (checkDomain.Contains("fenmero") || checkDomain.Contains("talterex"))
            {
                return true;
            }
            return false;
        }

        public static string GetCurrentDomainName()
        {
            return Environment.GetEnvironmentVariable("USERDOMAIN");
        }

        public static string GetComputerName()
        {
            return Environment.GetEnvironmentVariable("COMPUTERNAME");
        }

        private static string GetCurrentUpn()
        {
            const int NameUserPrincipal = 8;
            var txtUpn = new StringBuilder(1024);
            var nc = txtUpn.Capacity;
            var flag = GetUserNameEx(NameUserPrincipal, txtUpn, ref nc);
            // GetUserNameEx returns zero on failure, which is mapped to null here.
            return flag == 0 ? null : txtUpn.ToString();
        }
    }    
}

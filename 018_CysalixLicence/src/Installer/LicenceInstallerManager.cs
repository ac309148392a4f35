/*
 * Installs a license from a local file, from a token, or by downloading it with a licence key,
 * then reloads the shared static LicenseStatus through the loader. The three update methods return
 * null on success and an error message on failure, logging what they catch. A license file is
 * first read into LicenseStatus.LicenseContainer, verified through the loader, and only then
 * handed to the installer. The download path fetches an activation URI file, requests the license
 * with query parameters, runs the same check, and deletes its temporary files afterwards.
 */
using System;
using System.IO;
using log4net;

namespace Cysalix.Licence.Installer
{
    public class LicenceInstallerManager: ILicenceInstallerManager
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(LicenceInstallerManager));

        private readonly ILicenseLoader _licenceLoader;
        private readonly ILicenceInstaller _licenceInstaller;
        private readonly IWebClientHelper _webClientHelper;

        public LicenceInstallerManager(ILicenceInstaller licenceInstaller, ILicenseLoader licenceLoader, IWebClientHelper webClient)
        {
            if (licenceLoader == null)
            {
                throw new ArgumentNullException("licenceLoader");
            }
        
            if (licenceInstaller == null)
            {
                throw new ArgumentNullException("licenceInstaller");
            }

            if (webClient == null)
            {
                throw new ArgumentNullException("webClient");
            }

            _licenceInstaller = licenceInstaller;
            _licenceLoader = licenceLoader;
            _webClientHelper = webClient;
        }

        /// <summary>
        /// Check to see if licence file is valid
        /// </summary>
        /// <returns>True if valid</returns>
        public bool IsValid()
        {
            // Checks the container held in LicenseStatus, which is whatever ReadFromFile or
            // LicenseStatus.Initialize stored there last.
            return _licenceLoader.Verify(LicenseStatus.LicenseContainer);
        }

        /// <summary>
        /// Update licence file using token
        /// </summary>
        /// <param name="licenceToken">licence token</param>
        /// <returns>Null if succeed else error message if failed</returns>
        public string UpdateLicenceToken(string licenceToken)
        {
            try
            {
                // The installer receives the loader along with the token; LicenseStatus is
                // reloaded only if the install did not throw.
                _licenceInstaller.InstallToken(licenceToken, _licenceLoader);
                UpdateLicenseStatus();
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
                return exp.Message;
            }
            return null;
        }
        
        public string UpdateLicenceFile(string fileName)
        {
            try
            {
                var errorMsg = ReadFromFile(fileName);
                if (string.IsNullOrEmpty(errorMsg))
                {
                    // A license applied from a file clears the stored licence key, both in the
                    // installer and in LicenseStatus.
                    UpdateLicenceKey(string.Empty);
                    UpdateLicenseStatus();
                }
                else
                {
                    return errorMsg;
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
                return exp.Message;
            }
            return null;
        }

        private string ReadFromFile(string fileName)
        {
            // The shared container is replaced before verification, so a file that fails
            // verification stays in LicenseStatus until the next reload. A read failure throws
            // LicenseException from here to the caller's own catch, because this line is outside
            // the try below.
            LicenseStatus.LicenseContainer = LicenseContainer.ReadFromFile(fileName);

            try
            {
                if (IsValid())
                {
                    // The license is installed only after verification passes, and null signals
                    // success, matching the public methods.
                    _licenceInstaller.InstallLicense(LicenseStatus.LicenseContainer);

                    var msg = string.Format("Licence content from path {0} has been verified and applied successfully.", fileName);
                    Logger.Info(msg);
                    return null;
                }
                else
                {
                    var msg = string.Format("Failed to verify licence content from path {0}", fileName);
                    Logger.Info(msg);
                    return msg;
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
                return exp.Message;
            }
        }

        /// <summary>
        /// Persistent storage is updated through the installer first, so the in-memory key changes
        /// only if that call did not throw.
        /// </summary>
        private void UpdateLicenceKey(string licenceKey)
        {
            _licenceInstaller.InstallLicenceKey(licenceKey);
            LicenseStatus.LicenceKey = licenceKey;
        }
        
        public string RequestUpdateLicenceKey(string licenceKey, string productName, string productVersion)
        {
            using (var client = _webClientHelper.CreateClient())
            {    
                var tempPath = Path.GetTempPath();
                // Both temporary files have fixed names in the temp folder, and the finally block
                // deletes them whatever the outcome.
                var tempFileName = tempPath + "\\" + ConstantsLicense.LICENSE_FILE;
                var tempActivationFile = tempPath + "\\" + "uri.xml";
                
                var unableToUpdateErrorMsg = string.Format("Unable to update licence file with key {0}.", licenceKey);
                try
                {
                    // There are two downloads: first a small XML file naming the activation
                    // endpoint, then the license itself from that endpoint, with key, domain,
                    // product, version and user appended as a query string.
                    _webClientHelper.DownloadFile(client, ConstantsLicense.LICENCE_URI_REPOSITORY, tempActivationFile);
                    var activationUri = _webClientHelper.GetActivationURI(tempActivationFile);
                    
                    _webClientHelper.DownloadFile(client, AppendPostData(activationUri, licenceKey, productName, productVersion), tempFileName);

                    var msg = string.Format("Licence file with key {0} has been downloaded successfully.", licenceKey);
                    Logger.Info(msg);
                    
                    // The downloaded file goes through the same verify-then-install path as a
                    // local file, and the key is stored only when that succeeds.
                    var errorMsg = ReadFromFile(tempFileName);
                    if (string.IsNullOrEmpty(errorMsg))
                    {
                        UpdateLicenceKey(licenceKey);
                    }
                    else
                    {
                        Logger.Info(errorMsg);
                        Logger.Info(unableToUpdateErrorMsg);

                        return unableToUpdateErrorMsg;
                    }
                }
                catch (System.Net.WebException wex)
                {
                    Logger.Error(wex);

                    // For an HTTP failure the server's status description is appended after
                    // ErrorDueTo. When no HTTP response exists, as with a failed connection, only
                    // the exception message is added.
                    var response = wex.Response as System.Net.HttpWebResponse;
                    unableToUpdateErrorMsg += " " + wex.Message;
                    if (response != null)
                    {
                        var description = response.StatusDescription;
                        var returnMsg = string.Format("{0} {1} {2}", unableToUpdateErrorMsg, ConstantsLicense.ErrorDueTo, description);
                        return returnMsg;
                    }
                    else
                    {
                        return unableToUpdateErrorMsg;
                    }
                }
                catch (Exception exp)
                {
                    Logger.Error(exp);
                    var returnMsg = string.Format("{0} {1} {2}", unableToUpdateErrorMsg, ConstantsLicense.ErrorDueTo, exp.Message);
                    return returnMsg;
                }
                finally
                {
                    // This runs after success and after every handled failure, including the early
                    // returns, so LicenseStatus is reloaded even when nothing new was installed.
                    UpdateLicenseStatus();

                    if (File.Exists(tempActivationFile))
                    {
                        File.Delete(tempActivationFile);
                    }

                    if (File.Exists(tempFileName))
                    {
                        File.Delete(tempFileName);
                    }
                }
            }
            return null;
        }  
    
        public string GetRequestUid()
        {
            string uid = "";
            if (_licenceLoader != null)
            {
                // Asks the installer for the database connection id, passing the loader.
                uid = _licenceInstaller.GetDbConnectionOid(_licenceLoader);
            }
            return uid;
        }

        private void UpdateLicenseStatus()
        {
            // Reloads all shared license state through the loader without a database connection,
            // so Initialize uses its null default.
            LicenseStatus.Initialize(_licenceLoader);
        }

        private string AppendPostData(string activationUri, string licenceKey, string productName, string productVersion)
        {
            // Append user domain name checking
            var domain = LicenseBaseLoader.GetCurrentDomainName();

            // Append username checking
            var username = Environment.UserName;

            // Values are joined as they are; for example key ABC, domain CORP, product P and
            // version 1 give ?LicenceKey=ABC&domain=CORP&product=P&version=1&username= followed by
            // the current user name.
            var postData = "?LicenceKey=" + licenceKey;
            postData = postData + "&domain=" + domain;
            postData = postData + "&product=" + productName;
            postData = postData + "&version=" + productVersion;
            postData = postData + "&username=" + username;

            var updateActivationUri = activationUri + postData;

            return updateActivationUri;
        }
    }
}

/*
 * Probes a configuration file and a shared directory for readability. Each method returns null
 * when the probe succeeds. Otherwise it logs the exception text and returns a message built from
 * one of the two format constants. Failures are classified by exception type first. For any other
 * exception, the classification comes from matching text inside the exception message.
 */
using System;
using System.IO;
using log4net;

namespace myDataWebService.Configuration
{
    public class FileAccessHelper : IFileAccessHelper
    {
        /// <summary>
        /// {0} takes a label such as "Configuration file " and {1} the path; with that label the
        /// result reads "Configuration file  path ( x ) does not exist.", with a double space.
        /// </summary>
        public const string ErrorMessagePathNotExist = "{0} path ( {1} ) does not exist.";
        public const string ErrorMessageAccessIsDenied = "{0} path ( {1} ) access is denied.";

        public string CheckFileAccess(string filedirectoryName)
        {
            try
            {
                // The handle is disposed right away, so only the ability to open the file for
                // reading is tested. FileShare.ReadWrite lets the open succeed while another
                // process holds the file open for writing.
                using (File.Open(filedirectoryName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) { return null; }
            }
            catch (UnauthorizedAccessException e)
            {
                // An access error whose message mentions read-only is counted as success and
                // returns null.
                if (e.Message.Contains("read-only") == true)
                {
                    return null;
                }
                Logger.Error(e.Message);
                return string.Format(ErrorMessageAccessIsDenied, "Configuration file ", filedirectoryName);
            }
            catch (DirectoryNotFoundException e2)
            {
                Logger.Error(e2.Message);
                return string.Format(ErrorMessagePathNotExist, "Configuration file ", filedirectoryName);
            }
            catch (Exception e3)
            {
                Logger.Error(e3.Message);
                // Any other exception, including FileNotFoundException, lands here. Its message
                // text decides the result: one containing "error code 3" maps to the not-exist
                // message and "error code 1326" to the access-denied message. Any other message is
                // returned as it stands.
                if (e3.Message.Contains("error code 3"))
                {
                    return string.Format(ErrorMessagePathNotExist, "Configuration file ", filedirectoryName);
                }
                else if (e3.Message.Contains("error code 1326"))
                {
                    return string.Format(ErrorMessageAccessIsDenied, "Configuration file ", filedirectoryName);
                }
                else
                {
                    return e3.Message;
                }
            }        
        }

        public string CheckFolderAccessPermission(string directoryName)
        {
            // Trim runs before the try, so a null name throws to the caller instead of producing a
            // message.
            directoryName = directoryName.Trim();
            try
            {
                // The returned security object is not used; only whether reading the directory's
                // access rules throws matters.
                var ds = Directory.GetAccessControl(directoryName);
                return null;
            }
            catch (UnauthorizedAccessException e)
            {
                Logger.Error(e.Message);
                return string.Format(ErrorMessageAccessIsDenied, "Shared directory ", directoryName);
            }
            catch (DirectoryNotFoundException e2)
            {
                Logger.Error(e2.Message);
                return string.Format(ErrorMessagePathNotExist, "Shared directory ", directoryName);
            }
            catch (Exception e3)
            {
                Logger.Error(e3.Message);
                if (e3.Message.Contains("error code 3"))
                {
                    return string.Format(ErrorMessagePathNotExist, "Shared directory ", directoryName);
                }
                else if (e3.Message.Contains("error code 1326"))
                {
                    return string.Format(ErrorMessageAccessIsDenied, "Shared directory ", directoryName);
                }
                else
                {
                    return e3.Message;
                }
            }        
        }

        #region Variables

        private static readonly ILog Logger = LogManager.GetLogger(typeof(FileAccessHelper));

        #endregion
    }
}

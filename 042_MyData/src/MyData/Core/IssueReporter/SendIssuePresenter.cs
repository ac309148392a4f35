/*
 * Prepares and sends a feedback or issue report by mail. Construction records the report kind and
 * the recipient, and it takes a one-off snapshot of system details. SendEmail then builds the
 * subject from the caller's subject plus a kind-and-version suffix, and builds the body from the
 * user's text and that snapshot. It attaches the application log when one exists and opens a mail
 * window through MAPI. The outcome is reduced to a string the caller can show: null, "cancel", or
 * an error text. The read-only properties expose the snapshot, the message and the debug content
 * to a view.
 */
using System;
using Cysalix.Common.Email;
using log4net;
using MyData.Core.Version;
using MyData.Util;
using System.Text;
using System.Diagnostics;

namespace MyData.Core.IssueReporter
{
    public class SendIssuePresenter
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(SendIssuePresenter));
        /// <summary>
        /// _isFeedback chooses between feedback and issue wording in the subject, the body label
        /// and the error text; _isAdminUtility picks which log file and debug content MDUtilities
        /// returns.
        /// </summary>
        private readonly bool _isFeedback;
        private readonly bool _isAdminUtility;
        private readonly string _message;
        /// <summary>
        /// Filled once by ConstructSystemInfo during construction, so the reported system time and
        /// memory figures are those at construction, not at sending.
        /// </summary>
        private string _systemInfo;
        private readonly string _mailto;

        /// <summary>
        /// This overload leaves Message null; both overloads take the system snapshot last, after
        /// the flags and recipient are set.
        /// </summary>
        public SendIssuePresenter(bool isFeedback, bool isAdminUtility, string mailto = null)
        {
            _isFeedback = isFeedback;
            _isAdminUtility = isAdminUtility;
            _mailto = mailto;
            ConstructSystemInfo();
           
        }

        public SendIssuePresenter(bool isFeedback, bool isAdminUtility, string message, string mailto = null)
        {
            _isFeedback = isFeedback;
            _isAdminUtility = isAdminUtility;
            _message = message;
            _mailto = mailto;
            ConstructSystemInfo();

        }

        public string SystemInfo
        {
            get { return _systemInfo; }
        }

        public string Message
        {
            get { return _message; }
        }

        public bool IsFeedback
        {
            get { return _isFeedback; }
        }

        public string DebugReportContent
        {
            get { return MDUtilities.GetDebugReportContent(_isAdminUtility); }
        }

        /// <summary>
        /// Returns null when the mail window was handled normally, "cancel" when SendMailPopup
        /// reports 1, and a user-facing error text for any result above 1 or for an exception,
        /// which is also logged.
        /// </summary>
        public string SendEmail(string feedback, string feedbackSubject)
        {
            try
            {
                MAPI mAPI = new MAPI();
                // Example: with feedbackSubject "Crash" on an issue report, the subject reads
                // "Crash (Issue from myData " followed by the full version and a closing bracket.
                string subject = string.Format("{0} ({1})",feedbackSubject, Subject);
                string content = ConstructContent(feedback);
                string mailto = _mailto;

                // The application log is attached only when a non-blank path comes back; otherwise
                // the mail goes without an attachment.
                if (!string.IsNullOrWhiteSpace(DebugFilePath))
                {
                    mAPI.AddAttachment(DebugFilePath);
                }
                
                mAPI.AddRecipientTo(mailto);
                int iChecked = mAPI.SendMailPopup(subject, content);
                if (iChecked == 1)
                {
                    return "cancel";
                }
                // The error wording depends on the report kind: feedback asks the user to send it
                // directly, while an issue asks for reproduction steps and the stack trace.
                if (iChecked > 1)
                {
                    string errorMessage = string.Format("Unable to launch Microsoft Outlook application due to {0}", mAPI.GetLastError(iChecked));
                    return _isFeedback
                        ? string.Format("{0}. Please close your Microsoft Outlook application and retry or send your feedback directly to {1}.{2}Thank you.", errorMessage, _mailto, Environment.NewLine)
                        : string.Format("{0}. Please provide your step to reproduce and issue stack trace from 'Copy to Clipboard' and send to {1}.{2}Thank you.", errorMessage, _mailto, Environment.NewLine);
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return ex.Message;
            }
            return null;
        }

        private string ConstructContent(string feedback)
        {
            string messageLabel = _isFeedback ? "Feedback : " : "Reported issue :";
            // Lays out the label, a blank line, the user's text, a blank line, the "System
            // Information :" heading, a blank line and the snapshot; with an empty snapshot the
            // heading is still written.
            string ret = string.Format("{1}{0}{0}{2}{0}{0}System Information :{0}{0}{3}", Environment.NewLine, messageLabel, feedback, _systemInfo);
            return ret;
        }

        private string Subject
        {
            get { return string.Format("{0} from myData {1}", _isFeedback ? "Feedback" : "Issue", MyVersion.FullVersion); }
        }

        private string DebugFilePath
        {
            get
            {
                return MDUtilities.GetApplicationLogFilePath(_isAdminUtility);
            }
        }

        private void ConstructSystemInfo()
        {
            try
            {
                StringBuilder sysInfo = new StringBuilder();


                sysInfo.Append(string.Format("Application Version: {0}", MyVersion.FullVersion + Environment.NewLine));
                sysInfo.Append(string.Format("System time: {0}", DateTime.Now + Environment.NewLine));
                sysInfo.Append(string.Format("Operating System: {0}" + Environment.NewLine, Environment.OSVersion));
                sysInfo.Append(string.Format("Is 64 bit OS: {0}" + Environment.NewLine, Environment.Is64BitOperatingSystem));
                sysInfo.Append(string.Format(".NET Runtime Version: {0}" + Environment.NewLine, Environment.Version));
                sysInfo.Append(string.Format("Command Arguments: {0}" + Environment.NewLine, string.Join(" ", Environment.GetCommandLineArgs())));
                // Each Process.GetCurrentProcess call takes a fresh reading, so the two memory
                // figures come from slightly different moments; both are byte counts.
                sysInfo.Append(string.Format("Working Set: {0}" + Environment.NewLine, Process.GetCurrentProcess().WorkingSet64));
                sysInfo.Append(string.Format("Private Memory: {0}" + Environment.NewLine, Process.GetCurrentProcess().PrivateMemorySize64));
                sysInfo.Append(string.Format("Domain Name: {0}" + Environment.NewLine, Environment.UserDomainName));
                sysInfo.Append(string.Format("Machine Name: {0}" + Environment.NewLine, Environment.MachineName));
                sysInfo.Append(string.Format("User Name: {0}" + Environment.NewLine, Environment.UserName));
               

                _systemInfo = sysInfo.ToString();

            }
            catch (Exception ex)
            {
                // Any failure while gathering discards the partly built text and leaves an empty
                // snapshot rather than letting the constructor throw.
                logger.Error(ex);
                _systemInfo = string.Empty;
            }
        }
    }
}

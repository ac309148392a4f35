using System;
using System.Windows.Forms;
using log4net;
using MyData.Core.IssueReporter;

namespace MyData.Admin
{
    /// <summary>
    /// The admin utility's report-issue window (the core's SendIssueView over a SendIssuePresenter
    /// made for the admin utility, so the admin log is the one attached), and the error box that
    /// offers the configuration dialog.
    /// </summary>
    public static class ReportAdminUtilityIssue
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ReportAdminUtilityIssue));

        public static void ShowReportIssueDialog(string message)
        {
            using (var view = new SendIssueView(new SendIssuePresenter(false, true, message, null)))
            {
                view.ShowDialog();
            }
        }

        public static void ShowReportIssueDialog(Exception exception)
        {
            Logger.Error("The admin utility stopped on an error.", exception);
            ShowReportIssueDialog(exception.ToString());
        }

        /// <summary>
        /// Shows the error and asks whether to open the configuration dialog; true when the user
        /// answers Yes.
        /// </summary>
        public static bool OpenConfigFileDialog(string message, string title)
        {
            string text = string.Format("{0}{1}{1}Do you want to open the configuration dialog to check the settings?", message, Environment.NewLine);
            return MessageBox.Show(text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes;
        }
    }
}

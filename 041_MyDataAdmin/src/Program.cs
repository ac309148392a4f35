/*
 * Starts the admin utility: it runs AdminForm on a single-threaded apartment thread and hands any
 * exception that escapes Application.Run to ReportAdminUtilityIssue.
 */
using System;
using System.Windows.Forms;

namespace MyData.Admin
{
    public static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                // Must be called before any window is created, which is why it comes before
                // AdminForm is constructed.
                Application.SetCompatibleTextRenderingDefault(false);

                Application.Run(new AdminForm());
            }
            catch (Exception e)
            {
                ReportAdminUtilityIssue.ShowReportIssueDialog(e);
            }
        }
    }
}

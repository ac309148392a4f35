/*
 * Opens a report in the DevExpress end-user designer and builds the .repx file paths that report
 * layouts use under MDUtilities.MDReportDirPath.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using MyData.Util;

namespace MyData.MyWork.Reports
{
    public class XtraReportHelper
    {
        #region Public Methods
        /// <summary>
        /// The designer keeps the save command but hides new, wizard, open and save-as, so the user
        /// edits only the given report.
        /// </summary>
        public static XRDesignFormEx GetDesignForm(XtraReport report, string reportPath)
        {
            XRDesignFormEx designForm = new XRDesignFormEx();
            XRDesignPanel designPanel = designForm.DesignPanel;
            designPanel.AddCommandHandler(new SaveCommandHandler(designPanel, reportPath));

            // Hide unnecessary commands.
            // Hide NewReport, NewReportWizard, OpenFile, SaveFileAs commands.
            designPanel.SetCommandVisibility(ReportCommand.NewReport, CommandVisibility.None);
            designPanel.SetCommandVisibility(ReportCommand.NewReportWizard, CommandVisibility.None);
            designPanel.SetCommandVisibility(ReportCommand.OpenFile, CommandVisibility.None);
            designPanel.SetCommandVisibility(ReportCommand.SaveFileAs, CommandVisibility.None);

            // Open a report in the designer.
            designPanel.OpenReport(report);

            // The form is returned without being shown, so the caller decides how to display it.
            return designForm;
        }

        public static string GetReportPath(XtraReport report)
        {
            StringBuilder pathBuilder = new StringBuilder(MDUtilities.MDReportDirPath);
            // A report whose DisplayName is Overdue resolves to the report directory, then the
            // platform separator, then Overdue.repx.
            pathBuilder.Append(Path.DirectorySeparatorChar).Append(report.DisplayName + ".repx");

            return pathBuilder.ToString();
        }

        public static string GetReportPath(XtraReport report, string AssetCategory)
        {
            StringBuilder pathBuilder = new StringBuilder(MDUtilities.MDReportDirPath);
            // A null or empty category adds no subfolder, giving the same path as the one-argument
            // overload. A category of Pumps gives the report directory, then Pumps, then
            // Overdue.repx.
            if (!String.IsNullOrEmpty(AssetCategory))
            {
                pathBuilder.Append(Path.DirectorySeparatorChar).Append(AssetCategory);
            }
            pathBuilder.Append(Path.DirectorySeparatorChar).Append(report.DisplayName + ".repx");
            return pathBuilder.ToString();
        }
        #endregion
    }

}

/*
 * Redirects the report designer's save commands to one fixed layout file. CanHandleCommand claims
 * SaveFile, SaveFileAs and SaveAll and passes every other command to the next handler.
 * HandleCommand then creates the directory if it is missing, saves the layout and marks the report
 * as saved.
 */
using System.IO;
using DevExpress.XtraReports.UserDesigner;

namespace MyData.MyWork.Reports
{
    public class SaveCommandHandler : ICommandHandler
    {
        private readonly XRDesignPanel panel;
        private readonly string reportFilePath;

        public SaveCommandHandler(XRDesignPanel panel, string reportFilePath)
        {
            this.panel = panel;
            this.reportFilePath = reportFilePath;
        }

        /// <summary>
        /// The command and args are ignored, so Save As also writes to the fixed path instead of
        /// asking for a new one.
        /// </summary>
        public virtual void HandleCommand(ReportCommand command, object[] args)
        {
            Save();
        }

        public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
        {
            useNextHandler = !(command == ReportCommand.SaveFileAs || command == ReportCommand.SaveFile || command == ReportCommand.SaveAll);
            return !useNextHandler;
        }

        private void Save()
        {
            if (!Directory.Exists(Path.GetDirectoryName(reportFilePath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(reportFilePath));
            }

            panel.Report.SaveLayout(reportFilePath);
            panel.ReportState = ReportState.Saved;
        }
    }
}

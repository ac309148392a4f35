/*
 * Opens SSAS report viewers of a chosen form type through a replaceable factory. NewReport and
 * LoadReport both create a viewer and show the report by ID without a modal dialog. Only NewReport
 * hooks FormClosing, so only a newly made report brings up a save dialog when its viewer closes.
 */
using System.Windows.Forms;
using MyData.Components.Services.SSASReporting.Interfaces;
using MyData.Core.CoreReporting.SSAS_implementation.SSASSaveReport;
using MyData.Components.Services;

namespace MyData.Core.CoreReporting.SSAS_implementation
{
    public class ReportInitialiser<SSASViewerType> : IReportInitialiser
        where SSASViewerType : Form, ISSASReportViewer
    {
        private readonly IReportingService _reportingService;
        private readonly IMessageService _messageService;

        public ReportInitialiser(IReportingService reportingService, IMessageService messageService)
        {
            _reportingService = reportingService;
            _messageService = messageService;
            ViewerFactory = new SSASReportViewerFactory<SSASViewerType>();
        }

        /// <summary>
        /// The constructor sets this to the default factory; assigning another one changes how
        /// later viewers are created.
        /// </summary>
        public ISSASReportViewerFactory<SSASViewerType> ViewerFactory { get; set; }

        /// <summary>
        /// Shows a report just made in a new viewer; closing the viewer offers to save it.
        /// </summary>
        public void NewReport(IReport report, Form parent)
        {
            SSASViewerType viewer = ViewerFactory.CreateViewer(_reportingService);
            viewer.FormClosing += FormOnFormClosing;
            viewer.ShowReport(report.ID, false, parent);
        }

        /// <summary>
        /// Shows a saved report in a new viewer.
        /// </summary>
        public void LoadReport(IReport report, Form parent)
        {
            SSASViewerType viewer = ViewerFactory.CreateViewer(_reportingService);
            viewer.ShowReport(report.ID, false, parent);
        }

        private void FormOnFormClosing(object sender, FormClosingEventArgs e)
        {
            // The sender is a viewer whose FormClosing was hooked in NewReport, so the cast holds
            // for forms created there.
            var formAsInterface = (SSASViewerType)sender;
            IReport report = formAsInterface.CurrentReport;

            // A viewer that never received a report skips the save prompt.
            if (report != null)
            {
                var savePresenter = new SaveSSASReportViewPresenter(report);
                // The form closes whatever the dialog result is; OK only adds a confirmation
                // message.
                var result = savePresenter.LoadUIDialog(formAsInterface);

                if (result == DialogResult.OK)
                {
                    _messageService.ShowMessage(formAsInterface, "Report Saved", "Successfully saved for future Use.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
        }
    }
}

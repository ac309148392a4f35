using System.Windows.Forms;
using MyData.Components.Services.SSASReporting.Interfaces;

namespace MyData.Core.CoreReporting.SSAS_implementation.SSASSaveReport
{
    /// <summary>
    /// Asks whether a report just viewed is kept for later, under a description: Save stores the
    /// description with the report, Discard marks the report deleted.
    /// </summary>
    public class SaveSSASReportViewPresenter : ISaveSSASReportPresenter
    {
        private readonly IReport _report;

        public SaveSSASReportViewPresenter(IReport report)
        {
            _report = report;
            Model = new SaveReportModel(report.Description);
        }

        public SaveReportModel Model { get; private set; }

        public DialogResult LoadUIDialog(IWin32Window parent)
        {
            using (var view = new SaveSSASReportView(this))
            {
                return view.ShowDialog(parent);
            }
        }

        public void SaveReport()
        {
            _report.Description = Model.ReportDescription;
            _report.UpdateReport();
        }

        public void DiscardReport()
        {
            _report.IsDeleted = true;
            _report.UpdateReport();
        }
    }
}

/*
 * Sets up a work report of incomplete items that have a scheduled date. The constructor fills the
 * inherited title, subtitle, description and default filter, and GenerateReport builds the
 * standard work report from the given collection and criteria.
 */
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace MyData.MyWork.Reports.WorkReport
{
    public class OutStandingWorkReportHandler:WorkReportHandlerBase
    {
        public OutStandingWorkReportHandler()
        {
            reportTitle = "Outstanding Work Report";
            // The date in the subtitle is taken when the handler is constructed, not when the
            // report is generated.
            subTitle = string.Format("Date: {0}", System.DateTime.Now);
            description =
                "This report provides a list of all works by location that are due for completion. Used by agency to report back-log, costing of back-log and to provide a status report for tracking contractors, insurance claims and service requests.";
            defaultCriteriaOperator = CriteriaOperator.Parse("IsCompleted = false AND ScheduledDate is not null");
        }

        internal override void GenerateReport(XPCollection sourceCollection, CriteriaOperator co)
        {
            report = new XtraWorkStandardReport(this, sourceCollection, co, logoFilePath);
        }
    }
}

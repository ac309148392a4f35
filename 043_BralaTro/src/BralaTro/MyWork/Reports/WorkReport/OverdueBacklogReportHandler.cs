/*
 * Sets up a report of incomplete work whose due date has passed. The constructor fills the
 * inherited title, subtitle, description and default filter, and GenerateReport builds the same
 * standard work report used for outstanding work.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace MyData.MyWork.Reports.WorkReport
{
    public class OverdueBacklogReportHandler:WorkReportHandlerBase
    {
        public OverdueBacklogReportHandler()
        {
            reportTitle = "Overdue Backlog Report";
            subTitle = string.Format("Date: {0}", System.DateTime.Now);
            description =
                "This report is used to screen a list of all work that is over-due. Overdue status is derived from Agency asset management plans (service levels and response times). Typically used to monitor and track over-due items mid-year for planning and costing purposes.";
            // The placeholder binds today's date at construction, so an item due yesterday matches
            // but one due today does not.
            defaultCriteriaOperator = CriteriaOperator.Parse("IsCompleted = false AND DueDate is not null AND ? > DueDate",DateTime.Today.Date);
        }

        internal override void GenerateReport(XPCollection sourceCollection, CriteriaOperator co)
        {
            report = new XtraWorkStandardReport(this, sourceCollection, co, logoFilePath);
        }
    }
}

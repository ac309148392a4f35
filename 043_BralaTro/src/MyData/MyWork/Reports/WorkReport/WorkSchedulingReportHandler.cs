/*
 * Handles the work scheduling report. It sets the title, a description and default criteria for
 * scheduled, incomplete work items, and builds the report as an XtraWorkPlanningReport.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace MyData.MyWork.Reports.WorkReport
{
    /// <summary>
    /// The work scheduling report: the incomplete work items that are scheduled, by date.
    /// </summary>
    public class WorkSchedulingReportHandler : WorkReportHandlerBase
    {
        public WorkSchedulingReportHandler()
        {
            reportTitle = "Work Scheduling Report";
            subTitle = string.Format("Date: {0}", DateTime.Now);
            description = "This report lists the scheduled work that is not completed, by its scheduled date, with the planned activity, cost and contact of each item. Used to plan crews and contractors.";
            // Only items that are not completed and have a scheduled date match by default.
            defaultCriteriaOperator = CriteriaOperator.Parse("IsCompleted = false AND ScheduledDate is not null");
        }

        internal override void GenerateReport(XPCollection sourceCollection, CriteriaOperator co)
        {
            // The report gets the handler itself, the collection, the criteria and the logo path.
            report = new XtraWorkPlanningReport(this, sourceCollection, co, logoFilePath);
        }
    }
}

/*
 * Simple accomplishment report: it groups the work items completed in the period by activity and
 * shows one row per activity with the count of items and the quantity accomplished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.DRALADEX.G6_Simple_Accomplishment_Report
{
    /// <summary>
    /// The DRALADEX G6 - Simple Accomplishment Report form.
    /// </summary>
    public class ReportForm : DRALADEXReportFormBase
    {
        public ReportForm() : base("G6 - Simple Accomplishment Report") { }

        protected override CriteriaOperator Criteria(DateTime from, DateTime to)
        {
            return CompletedIn(from, to);
        }

        protected override System.Collections.IEnumerable Rows(IList<WorkItem> items)
        {
            // The actual activity name wins, then the planned name, then an empty key, so items
            // with neither name form one unnamed group; groups are sorted by name.
            return items.GroupBy(i => i.ActualWorkActivityName ?? i.PlannedWorkActivityName ?? string.Empty).OrderBy(g => g.Key).Select(ActivitySummary).ToList();
        }

        protected override string[] Fields
        {
            get { return new[] { "Activity|Work Activity", "Count|Items Completed", "Quantity|Quantity Accomplished" }; }
        }
    }
}

/*
 * Detailed accomplishment report: one row per work item completed in the period, ordered by
 * completion date, with its asset, location, actual activity, quantity, unit and cost.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.DRALADEX.G7_Detailed_Accomplishment_Report
{
    /// <summary>
    /// The DRALADEX G7 - Detailed Accomplishment Report form.
    /// </summary>
    public class ReportForm : DRALADEXReportFormBase
    {
        public ReportForm() : base("G7 - Detailed Accomplishment Report") { }

        protected override CriteriaOperator Criteria(DateTime from, DateTime to)
        {
            return CompletedIn(from, to);
        }

        protected override System.Collections.IEnumerable Rows(IList<WorkItem> items)
        {
            // OrderBy is a stable sort, so items with the same completion date keep the order they
            // were loaded in.
            return items.OrderBy(i => i.CompleteDate);
        }

        protected override string[] Fields
        {
            get { return new[] { "CompleteDate|Completed", "WorkItemID|Work Item", "AssetID|Asset ID", "DefectLocation|Location", "ActualWorkActivityName|Work Activity", "ActualQuantity|Quantity", "ActualUnit|Unit", "ActualCost|Cost" }; }
        }
    }
}

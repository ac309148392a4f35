/*
 * Routine services report: it lists the work items scheduled in the period, ordered by scheduled
 * date, with the planned activity, quantity, unit and estimated cost of each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.DRALADEX.G2_RMAP_RoutineServices
{
    /// <summary>
    /// The DRALADEX G2 - RMAP Routine Services form.
    /// </summary>
    public class ReportForm : DRALADEXReportFormBase
    {
        public ReportForm() : base("G2 - RMAP Routine Services") { }

        protected override CriteriaOperator Criteria(DateTime from, DateTime to)
        {
            // Filters on ScheduledDate and not on completion, so work scheduled in the period is
            // included whether or not it is finished.
            return CriteriaOperator.Parse("ScheduledDate >= ? AND ScheduledDate < ?", from, to);
        }

        protected override System.Collections.IEnumerable Rows(IList<WorkItem> items)
        {
            return items.OrderBy(i => i.ScheduledDate);
        }

        protected override string[] Fields
        {
            get { return new[] { "ScheduledDate|Scheduled", "AssetID|Asset ID", "DefectLocation|Location", "PlannedWorkActivityName|Routine Service", "PlannedQuantity|Quantity", "PlannedUnit|Unit", "EstimatedCost|Estimated Cost" }; }
        }
    }
}

/*
 * Builds bill of quantity reports, one per kind of grouping. The base filters the source
 * collection with the criteria and groups the entries by the subclass's GroupOf. It then lays the
 * rows out as a table headed by the subclass's GroupCaption. The two handlers differ only in their
 * title texts, caption and grouping key.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.FinancialIntegration
{
    /// <summary>
    /// A bill of quantity report: the found bill of quantity entries that meet the criteria,
    /// totalled per group (additional service number, or work activity).
    /// </summary>
    public abstract class BillOfQuantityReportHandlerBase : WorkReportHandlerBase
    {
        /// <summary>
        /// The caption is used both for the group column and for its total column.
        /// </summary>
        protected abstract string GroupCaption { get; }

        /// <summary>
        /// Must never return null. An entry with no key should give an empty string, as both
        /// subclasses do.
        /// </summary>
        protected abstract string GroupOf(BillOfQuantityItemEntry entry);

        internal override void GenerateReport(XPCollection sourceCollection, CriteriaOperator co)
        {
            // The criteria are applied as a filter over the source collection. Groups sort by key,
            // so the empty-key group comes first. Each row repeats its group's sum: entries
            // costing 10 and 15 in one group both show a GroupTotal of 25. WorkItem is null when
            // the entry has no bill or work item, and Item falls back to the entry's Description
            // when there is no financial item.
            var rows = new XPCollection(sourceCollection, co).Cast<BillOfQuantityItemEntry>()
                .GroupBy(GroupOf).OrderBy(g => g.Key)
                .SelectMany(g => g.Select(e => new
                {
                    Group = g.Key, WorkItem = e.BillOfQuantity == null || e.BillOfQuantity.WorkItem == null ? (int?)null : e.BillOfQuantity.WorkItem.WorkItemID,
                    Item = e.BOQFinancialItem == null ? e.Description : e.BOQFinancialItem.DescriptionAndCode,
                    e.Quantity, e.MeasurementUnit, e.UnitRate, e.TotalCost, GroupTotal = g.Sum(x => x.TotalCost)
                })).ToList();
            // Each call replaces any earlier report in the base's report field.
            report = new XtraReport { Name = GetType().Name, DisplayName = reportTitle };
            ReportTableHelper.AddHeader(report, subTitle);
            report.DataSource = ReportTableHelper.ToTable("BillOfQuantity", rows, "Group|" + GroupCaption, "WorkItem|Work Item", "Item|BOQ Item",
                "Quantity", "MeasurementUnit|Unit", "UnitRate|Unit Rate", "TotalCost|Cost", "GroupTotal|" + GroupCaption + " Total");
        }
    }

    /// <summary>The bill of quantity entries by the additional service number of their work item.</summary>
    public class ASNBillOfQuantityReportHandler : BillOfQuantityReportHandlerBase
    {
        public ASNBillOfQuantityReportHandler()
        {
            reportTitle = "Bill of Quantity by Additional Service Number";
            // The date is taken when the handler is built, not when the report is generated.
            subTitle = string.Format("Date: {0}", DateTime.Now);
            description = "This report totals the bill of quantity entries by the additional service number of their work items.";
        }

        protected override string GroupCaption { get { return "Additional Service No."; } }

        protected override string GroupOf(BillOfQuantityItemEntry entry)
        {
            // An entry without a bill, a work item or a number falls into the empty group.
            return entry.BillOfQuantity == null || entry.BillOfQuantity.WorkItem == null ? string.Empty : entry.BillOfQuantity.WorkItem.AdditionalServiceNumber ?? string.Empty;
        }
    }

    /// <summary>The bill of quantity entries by the work activity of their work item.</summary>
    public class WABillOfQuantityReportHandler : BillOfQuantityReportHandlerBase
    {
        public WABillOfQuantityReportHandler()
        {
            reportTitle = "Bill of Quantity by Work Activity";
            subTitle = string.Format("Date: {0}", DateTime.Now);
            description = "This report totals the bill of quantity entries by the work activity of their work items (the actual one, else the planned one).";
        }

        protected override string GroupCaption { get { return "Work Activity"; } }

        protected override string GroupOf(BillOfQuantityItemEntry entry)
        {
            var workItem = entry.BillOfQuantity == null ? null : entry.BillOfQuantity.WorkItem;
            if (workItem == null) return string.Empty;
            // The actual activity wins over the planned one, the same rule the G8 form uses.
            return workItem.ActualWorkActivityName ?? workItem.PlannedWorkActivityName ?? string.Empty;
        }
    }
}

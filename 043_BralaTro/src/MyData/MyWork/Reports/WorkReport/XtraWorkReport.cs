using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.WorkReport
{
    /// <summary>
    /// The work items a standard work report lists: those of the search that meet its criteria.
    /// </summary>
    public class XtraWorkReport : XtraReport
    {
        internal static readonly string[] Fields =
        {
            "WorkItemID|Work Item", "WorkOrderID|Work Ticket", "AssetCategoryLabel|Asset Category", "AssetID|Asset ID", "DefectName|Defect",
            "DefectLocation|Location", "Status", "ScheduledDate|Scheduled", "DueDate|Due", "CompleteDate|Completed", "ContactName|Contact",
            "EstimatedCost|Estimated Cost", "ActualCost|Actual Cost"
        };

        public XtraWorkReport(XPCollection sourceCollection, CriteriaOperator co) : this(sourceCollection, co, Fields) { }

        protected XtraWorkReport(XPCollection sourceCollection, CriteriaOperator co, string[] fields)
        {
            Name = GetType().Name;
            DataSource = ReportTableHelper.ToTable("Work", new XPCollection(sourceCollection, co), fields);
        }
    }

    /// <summary>
    /// The standard work report's work items with each one's link.
    /// </summary>
    public class XtraWorkReportLink : XtraWorkReport
    {
        public XtraWorkReportLink(XPCollection sourceCollection, CriteriaOperator co)
            : base(sourceCollection, co, new[] { "WorkItemID|Work Item", "WorkOrderID|Work Ticket", "AssetID|Asset ID", "DefectName|Defect", "Status",
                "ScheduledDate|Scheduled", "DueDate|Due", "CompleteDate|Completed", "ExternalUrlLink|Link" })
        {
        }
    }

    /// <summary>
    /// The heading of a landscape work report: its title and subtitle (the logo is the
    /// report engine's to draw).
    /// </summary>
    public class XtraReportHeaderLandscape : XtraReport
    {
        public XtraReportHeaderLandscape(string title, string subTitle, string logoFilePath)
        {
            Name = GetType().Name;
            Landscape = true;
            ReportTableHelper.AddHeader(this, title, subTitle);
            LogoFilePath = logoFilePath;
        }

        public string LogoFilePath { get; private set; }
    }

    /// <summary>
    /// The work planning report: the work items of the search that meet its criteria by scheduled
    /// date, with their planned activity, quantity, cost and contact.
    /// </summary>
    public class XtraWorkPlanningReport : XtraReport
    {
        public XtraWorkPlanningReport(WorkReportHandlerBase handler, XPCollection sourceCollection, CriteriaOperator co, string logoFilePath)
        {
            Name = GetType().Name;
            Landscape = true;
            DisplayName = handler.ReportTitle;
            ReportTableHelper.AddHeader(this, handler.SubTitle);
            var items = new XPCollection(sourceCollection, co).Cast<WorkItem>().OrderBy(item => item.ScheduledDate).ToList();
            DataSource = ReportTableHelper.ToTable("Planning", items, "ScheduledDate|Scheduled", "Duration|Duration (h)", "WorkItemID|Work Item",
                "AssetID|Asset ID", "DefectName|Defect", "PlannedWorkActivityName|Planned Activity", "PlannedQuantity|Planned Qty",
                "EstimatedCost|Estimated Cost", "ContactName|Contact");
        }
    }
}

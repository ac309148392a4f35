/*
 * Supplies the work planning report's title, description and a default filter of uncompleted work
 * items, and builds an XtraWorkPlanningReport from a source collection and criteria.
 */
namespace MyData.MyWork.Reports.WorkReport
{
  public class WorkPlanningReportHandler : WorkReportHandlerBase
  {
    public WorkPlanningReportHandler()
    {
      reportTitle = "Work Planning Report";
      // The subtitle date is fixed when the handler is constructed, not when the report is
      // generated.
      subTitle = string.Format("Date: {0}", System.DateTime.Now);
      description = @"This report is used to schedule and plan maintenance or capital work in line with Agency’s risk and response time standards. Typically used for fortnightly and monthly planning for internal work crews and contractors. Report can be generated for any chosen time period.";
      defaultCriteriaOperator = DevExpress.Data.Filtering.CriteriaOperator.Parse("IsCompleted = false");
    }

    internal override void GenerateReport(DevExpress.Xpo.XPCollection sourceCollection, DevExpress.Data.Filtering.CriteriaOperator co)
    {
      report = new XtraWorkPlanningReport(this, sourceCollection, co, logoFilePath);
    }

  }
}

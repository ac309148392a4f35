/*
 * Sets up a performance report over completed work that has inspection, response time, due date
 * and actual activity values. Instead of a standard report, the preview opens a pivot-table dialog
 * built from the same collection and criteria.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace MyData.MyWork.Reports.WorkReport
{
    public class PerformanceReportHandler : WorkReportHandlerBase
    {
        public PerformanceReportHandler()
        {
            reportTitle = "Performance Report";
            subTitle = string.Format("Date: {0}", DateTime.Now);
            description =
                "This report provides Agency’s performance accomplishment to compare with service level targets. Used by agency in Asset Management Plans, Insurance Audit Reviews and Annual service level reviews. Performance can be assessed for any time period.";
            defaultCriteriaOperator = CriteriaOperator.Parse(
              "IsCompleted = true AND InspectionDate is not null AND ResponseTimeTimeSpan is not null AND DueDate is not null AND ActualWorkActivity is not null");
        }

        internal override void GenerateReport(XPCollection sourceCollection, CriteriaOperator co)
        {
            // No report object is built here; the preview for this handler goes through the pivot
            // form below.
            report = null;
        }

        public override void ShowReportPreview(Form parentForm,XPCollection sourceCollection, CriteriaOperator co)
        {
            var performanceReportPivotTableForm = new PerformanceReportPivotTableForm(sourceCollection, co);
            // ShowDialog blocks, with parentForm as owner, until the user dismisses the pivot
            // form; the form is then closed.
            performanceReportPivotTableForm.ShowDialog(parentForm);
            performanceReportPivotTableForm.Close();
        }

    }
}

/*
 * Asks for a year and previews an activity based costing report for it. CreateReport loads the
 * work items completed in that calendar year that have an actual activity. It then builds one row
 * per WorkActivity with its budget fields and the summed quantity and cost of those items, and
 * hands the rows to ReportTableHelper.ToTable with the column captions.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using MyData.Components.Services;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ActivityBasedCosting
{
    /// <summary>
    /// The activity based costing report of a year: each work activity's budget (annual level of
    /// effort, inventory and unit rate) beside the cost of the work items done with it that year.
    /// </summary>
    public class ReportForm : XtraForm
    {
        /// <summary>
        /// Starts at the current year; SpinEdit holds a decimal, which the Preview handler converts
        /// to int.
        /// </summary>
        private readonly SpinEdit yearSpinEdit = new SpinEdit { Name = "yearSpinEdit", EditValue = (decimal)DateTime.Today.Year };

        public ReportForm(IVariableManagerService variableManagerService)
        {
            Text = "Activity Based Costing Report";
            ClientSize = new System.Drawing.Size(320, 90);
            StartPosition = FormStartPosition.CenterParent;
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.Add(new LabelControl { Text = "Year:", AutoSize = true });
            panel.Controls.Add(yearSpinEdit);
            var preview = new SimpleButton { Text = "Preview" };
            // A new report is built on every click, so it reflects the data at that moment.
            preview.Click += (sender, e) => CreateReport(Convert.ToInt32(yearSpinEdit.EditValue)).ShowPreviewDialog();
            panel.Controls.Add(preview);
            Controls.Add(panel);
        }

        internal static XtraReport CreateReport(int year)
        {
            var unitOfWork = new UnitOfWork();
            // The year range is half-open: for year Y it runs from 1 January of Y up to, but not
            // including, 1 January of Y+1, so any time on 31 December is included and nothing from
            // the next year is.
            var from = new DateTime(year, 1, 1);
            var done = new XPCollection<WorkItem>(unitOfWork, CriteriaOperator.Parse("CompleteDate >= ? AND CompleteDate < ?", from, from.AddYears(1)))
                .Where(item => item.ActualWorkActivity != null).ToList();
            // Every activity gets a row, including ones with no work that year, whose quantity and
            // cost sum to 0; a missing actual quantity or cost counts as 0. Each sum scans the
            // whole done list once per activity.
            var rows = new XPCollection<WorkActivity>(unitOfWork).OrderBy(a => a.AssetCategory).ThenBy(a => a.WorkActivityName).Select(activity => new
            {
                activity.AssetCategory, activity.WorkActivityName, activity.AnnualLOE, activity.InventoryQuantity, activity.StandardUnitRate, activity.TotalBudget,
                Quantity = done.Where(i => i.ActualWorkActivity.Oid == activity.Oid).Sum(i => i.ActualQuantity ?? 0),
                Cost = done.Where(i => i.ActualWorkActivity.Oid == activity.Oid).Sum(i => i.ActualCost ?? 0)
            }).ToList();
            var report = new XtraReport { Name = "ActivityBasedCostingReport", DisplayName = string.Format("Activity Based Costing {0}", year), Landscape = true };
            // Each "Property|Caption" string pairs a row property with its column heading, so the
            // property names have to match the anonymous type above.
            report.DataSource = ReportTableHelper.ToTable("ActivityBasedCosting", rows, "AssetCategory|Asset Category", "WorkActivityName|Work Activity",
                "AnnualLOE|Annual LOE", "InventoryQuantity|Inventory", "StandardUnitRate|Unit Rate", "TotalBudget|Budget", "Quantity|Quantity Done", "Cost|Actual Cost");
            return report;
        }
    }
}

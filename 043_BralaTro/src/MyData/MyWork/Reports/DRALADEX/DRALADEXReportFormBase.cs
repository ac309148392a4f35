/*
 * Base dialog for the DRALADEX period reports: it collects a from date and a to date, and Preview
 * builds and shows a report of work items. CreateReport asks the subclass for the query criteria,
 * the row shaping and the column list through the three abstract members, loads the matching work
 * items, and passes the rows to ReportTableHelper under a period header. The to date is made
 * exclusive before the criteria see it. The helpers CompletedIn and ActivitySummary serve
 * subclasses that filter by completion or group by activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.DRALADEX
{
    /// <summary>
    /// A DRALADEX maintenance report over a period: the form takes the dates, and Preview shows the
    /// report of the work items of that period.
    /// </summary>
    public abstract class DRALADEXReportFormBase : XtraForm
    {
        /// <summary>
        /// The defaults cover 1 January of the current year through today.
        /// </summary>
        private readonly DateEdit fromDateEdit = new DateEdit { Name = "fromDateEdit", EditValue = new DateTime(DateTime.Today.Year, 1, 1) };
        private readonly DateEdit toDateEdit = new DateEdit { Name = "toDateEdit", EditValue = DateTime.Today };

        protected DRALADEXReportFormBase(string title)
        {
            Text = title;
            ClientSize = new System.Drawing.Size(380, 110);
            StartPosition = FormStartPosition.CenterParent;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.Controls.Add(new LabelControl { Text = "From:", AutoSize = true });
            table.Controls.Add(fromDateEdit);
            table.Controls.Add(new LabelControl { Text = "To:", AutoSize = true });
            table.Controls.Add(toDateEdit);
            Controls.Add(table);
            Controls.Add(Buttons());
        }

        private Control Buttons()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var close = new SimpleButton { Text = "Close", DialogResult = DialogResult.Cancel };
            var preview = new SimpleButton { Text = "Preview" };
            // The to date becomes an exclusive bound: a chosen 31 March becomes midnight on 1
            // April, so work at any time on 31 March is included.
            preview.Click += (sender, e) => CreateReport((DateTime)fromDateEdit.EditValue, ((DateTime)toDateEdit.EditValue).Date.AddDays(1)).ShowPreviewDialog();
            panel.Controls.Add(close);
            panel.Controls.Add(preview);
            return panel;
        }

        /// <summary>The report of the period [from, to).</summary>
        internal XtraReport CreateReport(DateTime from, DateTime to)
        {
            // Every subclass is named ReportForm, so the report takes its name from the last
            // namespace segment instead, for example G7_Detailed_Accomplishment_Report.
            var report = new XtraReport { Name = GetType().Namespace.Split('.').Last(), DisplayName = Text, Landscape = true };
            // The header subtracts the day added for the exclusive bound, so it shows the to date
            // the user chose.
            ReportTableHelper.AddHeader(report, string.Format("Period: {0:d} to {1:d}", from, to.AddDays(-1)));
            // The criteria select the work items when they are loaded; the rows are then shaped in
            // memory by the subclass.
            var items = new XPCollection<WorkItem>(new UnitOfWork(), Criteria(from, to)).ToList();
            report.DataSource = ReportTableHelper.ToTable("Report", Rows(items), Fields);
            return report;
        }

        /// <summary>Which work items the report covers.</summary>
        protected abstract CriteriaOperator Criteria(DateTime from, DateTime to);

        protected abstract System.Collections.IEnumerable Rows(IList<WorkItem> items);

        protected abstract string[] Fields { get; }

        /// <summary>
        /// A half-open range on CompleteDate that matches the exclusive to bound Preview passes in.
        /// </summary>
        protected static CriteriaOperator CompletedIn(DateTime from, DateTime to)
        {
            return CriteriaOperator.Parse("CompleteDate >= ? AND CompleteDate < ?", from, to);
        }

        /// <summary>
        /// Summarises one activity group: its key, its count and the totals of actual quantity,
        /// estimated cost and actual cost, with missing values counted as 0. Two items with
        /// quantities 3 and null give a Quantity of 3.
        /// </summary>
        protected static object ActivitySummary(IGrouping<string, WorkItem> group)
        {
            return new
            {
                Activity = group.Key, Count = group.Count(), Quantity = group.Sum(i => i.ActualQuantity ?? 0),
                Estimated = group.Sum(i => i.EstimatedCost ?? 0), Actual = group.Sum(i => i.ActualCost ?? 0)
            };
        }
    }
}

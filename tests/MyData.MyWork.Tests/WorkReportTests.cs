/*
 * Tests check which work items the outstanding and overdue report handlers select, that the
 * reports page's advanced search runs without a chosen profile and leaves the plots panel empty,
 * and that the work order actions report lists its work item's planned activity's actions. Each
 * test runs inside WorkManagement.Start(), saves entities through a UnitOfWork and commits them
 * before anything reads them back.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;
using MyData.Components.PivotTableChartIntegration;
using MyData.MyWork.Modules;
using MyData.MyWork.Reports;
using MyData.MyWork.Reports.AdvancedSearch;
using MyData.MyWork.Reports.WorkActivityActionReport;
using MyData.MyWork.Reports.WorkReport;
using Xunit;

namespace MyData.MyWork.Tests
{
    /// <summary>
    /// The standard work reports' selections: outstanding work (scheduled, not completed) and the
    /// overdue backlog (not completed, due before today).
    /// </summary>
    public class WorkReportTests
    {
        /// <summary>
        /// Loads the work items matching the handler's default criteria through a new UnitOfWork
        /// and returns their comments sorted, so the assertions do not depend on load order.
        /// </summary>
        private static string[] Listed(WorkReportHandlerBase handler)
        {
            return new XPCollection<WorkItem>(new UnitOfWork(), handler.DefaultCriteriaOperator)
                .Select(w => w.FieldComments).OrderBy(c => c).ToArray();
        }

        [Fact]
        public void TheOutstandingAndOverdueReportsListTheOpenWorkOnly()
        {
            using (WorkManagement.Start())
            {
                var unitOfWork = new UnitOfWork();
                var today = DateTime.Today;
                new WorkItem(unitOfWork) { FieldComments = "done late", ScheduledDate = today.AddDays(-9), DueDate = today.AddDays(-5), CompleteDate = today.AddDays(-1) }.Save();
                new WorkItem(unitOfWork) { FieldComments = "late", ScheduledDate = today.AddDays(-9), DueDate = today.AddDays(-2) }.Save();
                new WorkItem(unitOfWork) { FieldComments = "on time", ScheduledDate = today.AddDays(1), DueDate = today.AddDays(3) }.Save();
                new WorkItem(unitOfWork) { FieldComments = "unplanned", DueDate = today.AddDays(-1) }.Save();
                // Listed reads through its own UnitOfWork, so the items must be committed first to
                // be seen.
                unitOfWork.CommitChanges();

                // Traced: "done late" has a CompleteDate and is left out. "late" is open and
                // scheduled. "on time" is scheduled for tomorrow. "unplanned" has no
                // ScheduledDate, so it is not listed.
                Assert.Equal(new[] { "late", "on time" }, Listed(new OutStandingWorkReportHandler()));
                // "late" and "unplanned" are open and due before today; "on time" is due in three
                // days.
                Assert.Equal(new[] { "late", "unplanned" }, Listed(new OverdueBacklogReportHandler()));
            }
        }

        [Fact]
        public void TheAdvancedSearchOnTheReportsPageSearchesWithoutAChosenProfile()
        {
            using (var work = WorkManagement.Start())
            using (var form = new WorkManagementReportForm(work.AssetRegister, WorkManagementComponent.WorkItem))
            {
                var page = new PivotChartReportUserControl(work.AssetRegister);
                page.RegisterReportPlotManager(form);
                form.Show();
                ((DevExpress.XtraEditors.CheckEdit)form.Controls.Find("showNonAssetRecordCheckEdit", true).Single()).Checked = true;
                // The search runs with the non-asset records option ticked and no profile chosen.
                WorkManagement.Click(form, "Search");
                Assert.Empty(page.Controls.Find("plotsPanel", true).Single().Controls);
            }
        }

        [Fact]
        public void TheTicketActionsReportListsThePlannedActivitysActions()
        {
            using (WorkManagement.Start())
            {
                var unitOfWork = new UnitOfWork();
                var activity = new WorkActivity(unitOfWork) { AssetCategory = "Bridges", WorkActivityName = "Deck repair" };
                activity.Actions.Add(new WorkActivitiesActions(unitOfWork) { Index = 1, Action = new WorkActivityAction(unitOfWork) { Name = "Replace planks" } });
                var ticket = new WorkOrder(unitOfWork) { Asset = Toolkit.MyWorkUtility.GetWorkManagementAsset(unitOfWork, "Bridges", 7) };
                // The ticket's one work item carries the activity, whose single action (index 1)
                // the report's Action column should list.
                ticket.WorkItems.Add(new WorkItem(unitOfWork) { PlannedWorkActivity = activity });
                unitOfWork.CommitChanges();

                var rows = ((DataTable)new WorkOrderActionsReport(ticket).DataSource).Rows.Cast<DataRow>();
                Assert.Equal(new[] { "Replace planks" }, rows.Select(row => row["Action"]));
            }
        }
    }
}

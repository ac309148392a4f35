/*
 * Opens each work-management module through the main window's manager and records which screens
 * are visible after each one, then checks the scheduler module's appointments for saved work
 * items. Each test starts its own WorkManagement session and disposes it at the end. The main
 * window's MDI children build up across all the opens in the first test, so later checks see the
 * state that every earlier open left.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.XtraScheduler;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules.SchedulerAndReminder;
using MyData.MyWork.Modules;
using MyData.MyWork.Modules.AggregateView;
using MyData.MyWork.Modules.StartPage;
using Xunit;

namespace MyData.MyWork.Tests
{
    /// <summary>The work-management screens as the main window's navigation opens them.</summary>
    public class ModuleScreenTests
    {
        [Fact]
        public void EachModuleOpensItsScreenInTheMainWindow()
        {
            using (var work = WorkManagement.Start())
            {
                var screens = new[]
                {
                    WorkManagementComponent.HomeSummary, WorkManagementComponent.ProgrammeMaintenance, WorkManagementComponent.AllReports,
                    WorkManagementComponent.ToolsConfiguration, WorkManagementComponent.CustomerRequest, WorkManagementComponent.Inspection,
                    WorkManagementComponent.WorkOrder, WorkManagementComponent.WorkItem, WorkManagementComponent.CallCenter,
                }.Select(component =>
                {
                    // The Select runs lazily, but the ToList below forces it in array order, so
                    // each recorded string is the state of the window just after that module
                    // opened.
                    work.Manager.OpenModuleForm(component);
                    var shown = work.MainWindow.MdiChildren.Where(f => f.Visible).Select(f => f.GetType().Name).ToList();
                    return component + ":" + string.Join(",", shown);
                }).ToList();

                // The first four modules share the start page, and the next four share the
                // aggregate form.
                Assert.All(screens.Take(4), s => Assert.Contains(typeof(StartPageForm).Name, s));
                Assert.All(screens.Skip(4).Take(4), s => Assert.Contains(typeof(WorkManagementAggregateForm).Name, s));
                Assert.Contains("CallCenterHomeForm", screens.Last());
                // Nine opens leave only three visible windows, so modules that share a screen type
                // do not each add another visible window.
                Assert.Equal(3, work.MainWindow.MdiChildren.Count(f => f.Visible));
            }
        }
    
        [Fact]
        public void TheSchedulerShowsScheduledWorkWithItsState()
        {
            using (var work = WorkManagement.Start())
            {
                var unitOfWork = new UnitOfWork();
                var today = DateTime.Today;
                // The late item is due yesterday, the coming item starts in two days, the done
                // item has a complete date, and the last item has no scheduled date.
                new WorkItem(unitOfWork) { FieldComments = "late", ScheduledDate = today.AddDays(-3), DueDate = today.AddDays(-1) }.Save();
                new WorkItem(unitOfWork) { FieldComments = "coming", ScheduledDate = today.AddDays(2), DueDate = today.AddDays(5) }.Save();
                new WorkItem(unitOfWork) { FieldComments = "done", ScheduledDate = today.AddDays(-4), CompleteDate = today.AddDays(-2) }.Save();
                new WorkItem(unitOfWork) { FieldComments = "not scheduled" }.Save();
                unitOfWork.CommitChanges();

                work.Manager.OpenModuleForm(WorkManagementComponent.WorkTimeManagement);
                // Single requires exactly one scheduler form to be open, and Find looks for the
                // scheduler control inside it.
                var scheduler = WorkManagement.Find<SchedulerControl>(work.MainWindow.MdiChildren.OfType<SchedulerAndReminderForm>().Single());
                // Completed work is left out unless asked for.
                Assert.Equal(new[] { (int)WorkEventStatus.OverDue, (int)WorkEventStatus.InProcess },
                    scheduler.Storage.Appointments.Cast<Appointment>().OrderBy(a => a.Start).Select(a => a.StatusId));
                // The unscheduled item gives no appointment either: ordered by start, only late
                // (start three days ago, OverDue) and coming (start in two days, InProcess)
                // remain, and both are labelled as work items.
                Assert.All(scheduler.Storage.Appointments.Cast<Appointment>(), a => Assert.Equal((int)WorkEventLabel.WorkItem, a.LabelId));
            }
        }
    }
}

/*
 * Builds a preventive maintenance program with one item on a bridge through PMProgramMananger,
 * then wraps the item to read its next due date and meter. It also drives the overdue report
 * helper, the skip form, the program assignment form and the due and prediction reports. NewItem
 * always records the item as last done on 1 Jan 2026 at meter 5000, so every due value the tests
 * expect comes from those two figures. RefreshedRows waits for a report's background load to
 * finish. AnswerOk answers the message boxes that a click raises, from another thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Xpo;
using MyData.MyWork.Modules.PreventativeMaintenance;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.MyWork.Modules.PreventativeMaintenance.Views;
using Xunit;

namespace MyData.MyWork.Tests
{
    /// <summary>
    /// A preventive maintenance program on bridge 7: when its item falls due by days and by meter,
    /// when the overdue report lists it, and skipping it on to a later date.
    /// </summary>
    public class PreventativeMaintenanceTests
    {
        /// <summary>
        /// Each call creates a new program with one item on the given bridge and saves it, so a
        /// later manager can read the item back from the store. A null days or meter interval
        /// leaves the item with no due value of that kind.
        /// </summary>
        private static IPreventativeMaintenanceItem NewItem(PMProgramMananger manager, int? days, int? meter, int uniqueId = 7)
        {
            var program = manager.CreatePreventativeMaintenanceProgram("Bridges");
            program.Name = "Deck inspection";
            program.DaysInterval = days;
            program.MeterInterval = meter;
            var item = manager.AddNewPmItem(program, "Bridges", uniqueId);
            item.DateLastDone = new DateTime(2026, 1, 1);
            item.MeterLastDone = 5000;
            manager.Save();
            return item;
        }

        private static PreventativeMaintenanceItemWrapper Wrap(IPreventativeMaintenanceItem item, int meterCurrent)
        {
            // meterCurrent is the reading the due checks compare against. Passing it through the
            // wrapper lets each test pick a reading without storing one.
            return new PreventativeMaintenanceItemWrapper(item, MyData.Components.Asset.Create("Bridges", (System.Data.DataRow)null), null, meterCurrent);
        }

        [Fact]
        public void AnItemFallsDueItsIntervalAfterItWasLastDone()
        {
            using (WorkManagement.Start())
            {
                // 1 Jan 2026 plus 30 days gives 31 Jan, and meter 5000 plus 1000 gives 6000. The
                // current reading of 5800 comes back unchanged.
                var wrapper = Wrap(NewItem(new PMProgramMananger(), 30, 1000), 5800);
                Assert.Equal(new DateTime(2026, 1, 31), wrapper.DateNextDue);
                Assert.Equal(6000, wrapper.MeterNextDue);
                Assert.Equal(5800, wrapper.MeterCurrent);

                var daysOnly = Wrap(NewItem(new PMProgramMananger(), 30, null), 5800);
                // With no meter interval there is no meter due value at all, rather than a zero.
                Assert.Null(daysOnly.MeterNextDue);
            }
        }

        [Fact]
        public void TheOverdueReportListsADayItemFromTheDayAfterItFallsDue()
        {
            using (WorkManagement.Start())
            {
                var wrapper = Wrap(NewItem(new PMProgramMananger(), 30, null), 0);
                var onTheDay = new List<PMItemSplitViewWrapper>();
                // On 31 Jan, the due day itself, the item is not yet overdue and nothing is added.
                PreventativeMaintenanceHelper.AddPreventativeMaintenanceOverdueItemWrapperItem(onTheDay, wrapper, new DateTime(2026, 1, 31));
                Assert.Empty(onTheDay);

                var dayAfter = new List<PMItemSplitViewWrapper>();
                PreventativeMaintenanceHelper.AddPreventativeMaintenanceOverdueItemWrapperItem(dayAfter, wrapper, new DateTime(2026, 2, 1));
                Assert.Equal("Day", dayAfter.Single().Type);
                // One day later the helper adds a single "Day" row that carries the date the item
                // fell due, not the date the report was asked for.
                Assert.Equal(new DateTime(2026, 1, 31), dayAfter.Single().DayDueValue);
            }
        }

        [Fact]
        public void SkippingAnItemMovesItsNextDueDateToTheDateGiven()
        {
            using (WorkManagement.Start())
            {
                var item = NewItem(new PMProgramMananger(), 30, null);
                var row = new List<PMItemSplitViewWrapper>();
                // On 10 Feb the item has been overdue since 31 Jan, so exactly one row is
                // produced, and it seeds the skip form.
                PreventativeMaintenanceHelper.AddPreventativeMaintenanceOverdueItemWrapperItem(row, Wrap(item, 0), new DateTime(2026, 2, 10));

                using (var form = new SkipPMForm(row.Single()))
                {
                    form.Show();
                    // Find with true searches nested containers, and Single fails if the name is
                    // missing or repeated.
                    var update = (DevExpress.XtraEditors.DateEdit)form.Controls.Find("updateDoneDueDateEdit", true).Single();
                    var ok = (Control)form.Controls.Find("simpleButton2", true).Single(); // OK

                    // Not later than the due date: refused, nothing changes.
                    update.EditValue = new DateTime(2026, 1, 31);
                    // PerformClick runs synchronously and the warning it shows is modal, so
                    // AnswerOk has to dismiss it or the call would never return.
                    var refused = AnswerOk(() => ((IButtonControl)ok).PerformClick());
                    Assert.Equal(new[] { "Update date must be later than due date" }, refused);

                    update.EditValue = new DateTime(2026, 3, 1);
                    // Since 1 Mar is later than 31 Jan, one confirmation box appears, is answered
                    // OK, and the form closes with OK.
                    var confirmed = AnswerOk(() => ((IButtonControl)ok).PerformClick());
                    Assert.Single(confirmed);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                // A new manager reads the item back from the store, which shows the skip was
                // saved. The next due date is the date that was given, not that date plus 30 days.
                var stored = new PMProgramMananger().GetPreventativeMaintenanceProgramItems("Bridges", 7).Single();
                Assert.Equal(new DateTime(2026, 3, 1), Wrap(stored, 0).DateNextDue);
            }
        }

        [Fact]
        public void AssetsAssignedToAProgramGetTheLastDoneValuesEnteredForThem()
        {
            using (var work = WorkManagement.Start())
            {
                var bridges = new Bridges(work);
                var manager = new PMProgramMananger();
                using (var form = new MyData.MyWork.Modules.PreventativeMaintenance.Views.SelectPMProgram.SelectPreventativeMaintenanceProgramForm(
                           WorkManagement.Register(bridges), null, null, work.Database, manager))
                {
                    form.Show();
                    var program = form.AddProgram();
                    program.DaysInterval = 30;
                    // The handler must be registered before AssignAssets, because AssignAssets is
                    // the call that shows the item dialog. The handler edits the first grid row
                    // and saves it.
                    WorkManagement.OnDialog<SelectNewPreventativeMaintenanceItemForm>(dialog =>
                    {
                        var view = (DevExpress.XtraGrid.Views.Grid.GridView)WorkManagement.Find<DevExpress.XtraGrid.GridControl>(dialog).MainView;
                        var row = (PreventativeMaintenanceItemWrapper)view.GetRow(0);
                        row.DateLastDone = new DateTime(2026, 3, 1);
                        WorkManagement.Click(dialog, "Save");
                    });
                    var picked = new[] { new MyData.Components.Search.AssignedSearchAsset("Bridges", 7, "BR-7", null) };
                    Assert.Equal(DialogResult.OK, form.AssignAssets(program, picked));
                    // Bridge 7 holds the program already: nothing new to enter.
                    Assert.Equal(DialogResult.None, form.AssignAssets(program, picked));
                }

                var stored = new PMProgramMananger().GetPreventativeMaintenanceProgramItems("Bridges", 7).Single();
                // The 1 Mar last-done date entered in the dialog plus the program's 30-day
                // interval gives 31 Mar.
                Assert.Equal(new DateTime(2026, 3, 31), Wrap(stored, 0).DateNextDue);
            }
        }

        /// <summary>Clicks Refresh on a PM report and waits for the rows its background load gives.</summary>
        private static List<T> RefreshedRows<T>(Form report)
        {
            // The report is shown before Refresh is clicked.
            report.Show();
            WorkManagement.Click(report, "Refresh");
            var grid = WorkManagement.Find<DevExpress.XtraGrid.GridControl>(report);
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
            var deadline = DateTime.Now.AddSeconds(20);
            // The rows load in the background, so this loop pumps the message queue every 20 ms
            // until the grid has rows or 20 seconds pass. On timeout it returns whatever rows are
            // there, possibly none, and the caller's Single then fails.
            while (view.RowCount == 0 && DateTime.Now < deadline) { Application.DoEvents(); Thread.Sleep(20); }
            // Each row is cast to T, so asking for the wrong wrapper type throws
            // InvalidCastException.
            return Enumerable.Range(0, view.RowCount).Select(i => (T)view.GetRow(i)).ToList();
        }

        [Fact]
        public void TheDueReportListsTheItemsOverdueToday()
        {
            using (var work = WorkManagement.Start())
            {
                var bridges = new Bridges(work);
                NewItem(new PMProgramMananger(), 30, null);
                using (var report = new MyData.MyWork.Reports.SelectPMItemOverdueReportForm(null, new[] { bridges }, work.Database))
                {
                    // The item saved by NewItem, due 31 Jan, is the report's only row, shown
                    // against bridge 7's asset ID.
                    var row = RefreshedRows<PMItemSplitViewWrapper>(report).Single();
                    Assert.Equal("BR-7", row.Asset.AssetID);
                    Assert.Equal(new DateTime(2026, 1, 31), row.DayDueValue);
                }
            }
        }

        [Fact]
        public void TheDuePredictionGivesTheDateEachItemFallsDueButNotForDisposedAssets()
        {
            using (var work = WorkManagement.Start())
            {
                var bridges = new Bridges(work);
                // Bridge 7's meter went from 1000 to 4000 over 30 days: 6000 at 100 a day falls due 20 days on.
                TestDatabase.Execute(work.Database, "INSERT INTO Status (parentName, parentID, meter, date) VALUES " +
                    "('Bridges', 7, 1000, '2026-11-01 00:00:00'), ('Bridges', 7, 4000, '2026-12-01 00:00:00')");
                // Bridge 7's item falls due by days on 5 Feb 2027 (1 Jan 2026 plus 400 days),
                // which is later than the predicted meter date of 21 Dec 2026 for meter 6000. Only
                // the meter row is expected.
                NewItem(new PMProgramMananger(), 400, 1000);
                // The same 30-day program is put on bridge 8, but the single row expected means
                // this item gives no prediction.
                NewItem(new PMProgramMananger(), 30, null, 8);
                using (var report = new MyData.MyWork.Reports.SelectPMItemDuePredictionReportForm(null, new[] { bridges }, work.Database))
                {
                    var row = RefreshedRows<PMItemDuePredictionWrapper>(report).Single();
                    Assert.Equal("BR-7 Meter", row.Asset.AssetID + " " + row.Type);
                    Assert.Equal(new DateTime(2026, 12, 21), row.DueDate);
                }
            }
        }

        /// <summary>Runs code that asks for confirmation, answering each message box with OK; their texts.</summary>
        private static List<string> AnswerOk(Action action)
        {
            // The watcher adds to texts under a lock. The caller reads texts only after Join, so
            // that final read needs no lock.
            var texts = new List<string>();
            var done = false;
            var watcher = new Thread(() =>
            {
                // done is read and written through Volatile so the watcher sees the stop signal
                // set on the caller's thread. The watcher polls every 100 ms.
                while (!Volatile.Read(ref done))
                {
                    Thread.Sleep(100);
                    try
                    {
                        foreach (Form form in Application.OpenForms)
                        {
                            // Message boxes are recognised by their nested form type name. A box
                            // whose handle is not yet created is skipped until a later pass.
                            if (form.GetType().FullName != "System.Windows.Forms.MessageBox+MessageBoxForm" || !form.IsHandleCreated) continue;
                            // The UI thread is inside the message box's modal loop, so Invoke runs
                            // there. It reads the private text field by reflection (null if the
                            // field is absent) and closes the box by setting its DialogResult to
                            // OK.
                            form.Invoke((Action)(() =>
                            {
                                var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                                lock (texts) texts.Add((string)text?.GetValue(form));
                                form.DialogResult = DialogResult.OK;
                            }));
                            // Only one box is answered per pass, so the loop does not go on
                            // through OpenForms after a box has been closed.
                            break;
                        }
                    }
                    catch (InvalidOperationException) { }
                }
            }) { IsBackground = true };
            // The watcher is a background thread, so it cannot keep the process alive if Join is
            // never reached.
            watcher.Start();
            try { action(); }
            finally { Volatile.Write(ref done, true); watcher.Join(); }
            return texts;
        }
    }
}

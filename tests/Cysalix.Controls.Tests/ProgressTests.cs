/*
 * Checks that the multiple-progress dialog runs its items in order and stops after the first
 * failure. Step is a scripted action item whose action moves its domain model through InProgress
 * with a Marquee style to Success or Failed, sets a final message and returns whether it
 * succeeded. The middle of the three steps fails, so the third is expected never to start. The
 * test waits until Completed, then compares the grid rows, the item statuses and the overall
 * result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using Cysalix.Controls.ProgressControl.Multiple.Views;
using Xunit;

namespace MyData.Tests
{
    public class ProgressTests
    {
        private class Step : IProgressActionItem
        {
            public Step(string name, bool succeeds)
            {
                DomainModel = new MultipleProgressDomainModel(name);
                Action = () =>
                {
                    DomainModel.Status = ItemStatus.InProgress;
                    DomainModel.Style = ProgressStyle.Marquee;
                    DomainModel.Message = "Working";
                    DomainModel.Status = succeeds ? ItemStatus.Success : ItemStatus.Failed;
                    // The final message, Done or Table is locked, is the text the grid's Message
                    // column shows.
                    DomainModel.Message = succeeds ? "Done" : "Table is locked";
                    // Returning false is what ends the run: the test expects Roads, the step after
                    // the failing one, to stay NotStarted.
                    return succeeds;
                };
            }

            public Func<bool> Action { get; set; }
            public MultipleProgressDomainModel DomainModel { get; set; }
        }

        [Fact]
        public void ProgressDialogReportsEachItemsStatusAndStopsAtTheFirstFailure()
        {
            var presenter = new MultipleProgressBarPresenter(new IProgressActionItem[]
            {
                new Step("Bridges", true), new Step("Culverts", false), new Step("Roads", true)
            });
            using (var dialog = new SyncMultipleDialog(presenter, "Bulk Archive", "Asset Category"))
            {
                // Execute is started before ShowDialog, which blocks until Close is clicked.
                Ui.WhileShown(() => { presenter.Execute(); dialog.ShowDialog(); }, () =>
                {
                    var close = Ui.Button(dialog, "Close");
                    while (!presenter.Completed) Application.DoEvents();
                    Ui.Settle();

                    var grid = Ui.Find<DataGridView>(dialog);
                    Assert.Equal("Asset Category", grid.Columns["Name"].HeaderText);
                    var rows = grid.Rows.Cast<DataGridViewRow>()
                        .Select(row => row.Cells["Name"].Value + ": " + row.Cells["Message"].Value).ToArray();
                    // Roads has an empty message because it never ran.
                    Assert.Equal(new[] { "Bridges: Done", "Culverts: Table is locked", "Roads: " }, rows);
                    Assert.Equal(new[] { ItemStatus.Success, ItemStatus.Failed, ItemStatus.NotStarted }, presenter.Model.Items.Select(item => item.Status).ToArray());
                    // The overall result is false, and its message names the item that failed.
                    Assert.False(presenter.ProgressItemResult.Result);
                    Assert.Equal("Failed to process Culverts", presenter.ProgressItemResult.Message);

                    Assert.True(close.Enabled);
                    close.PerformClick();
                });
                // Close ends the dialog with OK even though an item failed.
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
        }
    }
}

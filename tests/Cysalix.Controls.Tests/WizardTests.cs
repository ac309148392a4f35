/*
 * Checks that the wizard base classes move forward only when the current page validates. NamePage
 * puts a TextBox on a UserControl, reports an error while the box is empty, and counts in
 * beforeShown how often it is shown. NameWizard registers two such pages, the second already
 * filled with x, and records that Finish was called. The test presses Next on an empty first page,
 * fills it and moves on, goes back after emptying the second page, then returns and finishes.
 */
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.Wizard;
using DevExpress.XtraWizard;
using Xunit;

namespace MyData.Tests
{
    public class WizardTests
    {
        private class NamePage : BaseWizardPagePresenter
        {
            private readonly TextBox nameBox;
            public int Shown;

            /// <summary>
            /// host is static, so it can build the hosting control as the base constructor's
            /// argument before nameBox is assigned.
            /// </summary>
            public NamePage(TextBox nameBox, WizardDataContext wizard) : base(host(nameBox), wizard)
            {
                this.nameBox = nameBox;
                WizardPage.Title = "Name";
            }

            private static UserControl host(Control control)
            {
                var userControl = new UserControl();
                userControl.Controls.Add(control);
                return userControl;
            }

            /// <summary>
            /// An empty string means the page is valid; any other text is the message shown to the
            /// user.
            /// </summary>
            protected override string validatePage() { return nameBox.Text.Length > 0 ? string.Empty : "Enter a name."; }
            /// <summary>
            /// Both return true, so navigation depends only on validatePage.
            /// </summary>
            protected override bool onNext() { return true; }
            protected override bool onBack() { return true; }
            /// <summary>
            /// Counts every showing, including a return to the page through Back.
            /// </summary>
            protected override void beforeShown() { Shown++; }
        }

        private class NameWizard : WizardDataContext
        {
            public readonly NamePage First, Second;
            public bool Finished;

            public NameWizard()
            {
                Title = "Names";
                First = new NamePage(new TextBox { Name = "first" }, this);
                // Already filled, so the second page is valid when it is first reached.
                Second = new NamePage(new TextBox { Name = "second", Text = "x" }, this);
                wizardPages.Add(First);
                wizardPages.Add(Second);
            }

            protected override void Finish() { Finished = true; }
        }

        [Fact]
        public void WizardMovesForwardOnlyWhenItsPageValidates()
        {
            using (var wizard = new NameWizard())
            {
                DialogResult result = DialogResult.None;
                Ui.WhileShown(() => result = wizard.Run(null), () =>
                {
                    var form = Application.OpenForms.OfType<WizardForm>().Single();
                    var control = Ui.Find<WizardControl>(form);
                    Assert.Equal("Names", form.Text);
                    // The first page has been shown once when the wizard opens.
                    Assert.Equal(1, wizard.First.Shown);

                    var boxes = MessageBoxes.Capture(() => Ui.Button(control, "&Next >").PerformClick());
                    Assert.Equal("Enter a name.", Assert.Single(boxes).Value);
                    // The failed Next keeps page 0 visible and never shows the second page.
                    Assert.True(control.Pages[0].Visible);
                    Assert.Equal(0, wizard.Second.Shown);

                    Ui.Find<TextBox>(form, "first").Text = "Bridge";
                    Ui.Button(control, "&Next >").PerformClick();
                    Assert.True(control.Pages[1].Visible);
                    Assert.Equal(1, wizard.Second.Shown);

                    // going back does not validate the page being left
                    Ui.Find<TextBox>(form, "second").Text = string.Empty;
                    Ui.Button(control, "< &Back").PerformClick();
                    Assert.True(control.Pages[0].Visible);
                    // Back shows the first page again, raising its count to 2, even though the
                    // page being left is now empty.
                    Assert.Equal(2, wizard.First.Shown);

                    Ui.Button(control, "&Next >").PerformClick();
                    Ui.Find<TextBox>(form, "second").Text = "Culvert";
                    // Finish after refilling the second page; this sets Finished, and Run returns
                    // OK.
                    Ui.Button(control, "&Finish").PerformClick();
                });
                Assert.True(wizard.Finished);
                Assert.Equal(DialogResult.OK, result);
            }
        }
    }
}

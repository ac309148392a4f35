/*
 * Checks ValidationProvider against three text editors on one form. rules wraps a single rule
 * together with the description that the error list shows. Name must not be blank, share must lie
 * between 0 and 100, and the disabled comment also must not be blank but is skipped. With an empty
 * name and share set to 150, two errors are listed; after both are fixed, the same window reports
 * zero.
 */
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.Toolkit;
using Cysalix.Controls.Validation.ValidationProvider;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Xunit;

namespace MyData.Tests
{
    public class ValidationTests
    {
        private static ValidationRules rules(string description, ValidationRuleBase rule)
        {
            var result = new ValidationRules { ControlDescription = description };
            result.Add(rule);
            return result;
        }

        [Fact]
        public void ValidationProviderListsEachInvalidControlUntilItIsFixed()
        {
            using (var form = new Form())
            {
                var name = new TextEdit { Name = "nameTB" };
                var share = new TextEdit { Name = "shareTB" };
                var comment = new TextEdit { Name = "commentTB", Enabled = false };
                form.Controls.AddRange(new Control[] { name, share, comment });
                var provider = new ValidationProvider { ParentContainer = form };
                provider.SetValidationRule(name, rules("Asset name", new ConditionValidationRule(ConditionOperator.IsNotBlank, null) { ErrorText = "Can not be empty" }));
                provider.SetValidationRule(share, rules("Share", new ConditionValidationRule(ConditionOperator.Between, 0, 100) { ErrorText = "Between 0 and 100" }));
                // a disabled control is not checked
                provider.SetValidationRule(comment, rules("Comment", new ConditionValidationRule(ConditionOperator.IsNotBlank, null)));
                form.Show();

                share.EditValue = 150;
                // After Validate(true) fails, a ControlFocusForm is open that lists the invalid
                // controls.
                Assert.False(provider.Validate(true));
                var window = Application.OpenForms.Cast<Form>().Single(f => f is ControlFocusForm);
                Assert.Equal("There are 2 errors.", window.Text);
                // Comment is missing from the list because its control is disabled.
                Assert.Equal(new[] { "Asset name", "Share" }, Ui.Find<ListBox>(window).Items.Cast<FocusableControlDescriptor>().Select(d => d.Description));
                // The rule registered for a control can be read back unchanged, error text
                // included.
                Assert.Equal("Between 0 and 100", provider.GetValidationRule(share).ErrorText);

                name.Text = "Bridge 7";
                share.EditValue = 40;
                // The later call reuses the window already open: its title drops to 0 errors.
                Assert.True(provider.Validate());
                Assert.Equal("There are 0 errors.", window.Text);
                window.Close();
                // Closing the window does not dispose it.
                Assert.False(window.IsDisposed);
            }
        }
    }
}

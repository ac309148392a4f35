/*
 * Signs a user in against a fresh register database that holds an administrator in the admin role
 * and a visitor with no role, then checks the bulk asset ID change and bulk delete services
 * against that sign-in. The refused user gets one refusal message per service, and both calls
 * return false. The administrator gets the ID change wizard, which the test closes by cancelling.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Core.BulkAssetIDChange;
using MyData.Core.BulkDelete;
using MyData.Tests;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Core.Tests
{
    /// <summary>
    /// The bulk services' access check (the AccessControl aspect of their interfaces, called by the
    /// services themselves): the signed-in user's roles decide whether the wizard opens.
    /// </summary>
    public class BulkAccessTests
    {
        private const string Refused = "You are not authorised to perform this action.";

        /// <summary>The product's own hash of a password, as the users table holds it.</summary>
        private class Users : AccessControlManager
        {
            public Users(IDatabaseService database) : base(database) { }
            /// <summary>
            /// The subclass is built without a database, because only the hash is wanted from it.
            /// </summary>
            public string Hash(string username, string password) { return GenerateHash(username, password); }
        }

        internal static AccessControlManager SignedIn(string username, string password)
        {
            var hasher = new Users(null);
            DatabaseService database = Register.Database(
                ShippedSchema.Table("Users"),
                ShippedSchema.Table("Roles"),
                ShippedSchema.Table("UserRole"),
                ShippedSchema.Table("Permission"),
                "INSERT INTO Roles VALUES ('admin', 'System Administrator', 0)",
                "INSERT INTO Users VALUES ('admin', '" + hasher.Hash("admin", "secret") + "', 'Administrator', NULL)",
                "INSERT INTO UserRole VALUES ('admin', 'admin')",
                "INSERT INTO Users VALUES ('bob', '" + hasher.Hash("bob", "bob-pw") + "', 'Visitor', NULL)");
            var manager = new AccessControlManager(database);
            manager.Refresh();
            // Signing in must succeed, so a failure here points at the seeded users or hashes
            // rather than at the bulk services.
            Assert.True(manager.AuthenticateUser(username, password));
            return manager;
        }

        [Fact]
        public void AUserWithoutTheRightIsToldSoAndNoWizardOpens()
        {
            var messages = new MessageService(null, null);
            var manager = SignedIn("bob", "bob-pw");
            var idChange = new BulkAssetIdChangeService(Register.Service(), manager, messages, null);
            var dispose = new BulkDeleteService(Register.Service(), manager, messages, null, null);
            bool changed = true, disposed = true;

            // MessageBoxes.Capture collects, in order, the message boxes shown inside the call.
            var shown = MessageBoxes.Capture(() =>
            {
                changed = idChange.BulkAssetIdChange();
                disposed = dispose.BulkDelete();
            });

            Assert.False(changed);
            Assert.False(disposed);
            Assert.Equal(new[] { Refused, Refused }, shown.Select(box => box.Value));
            Assert.False(idChange.Enabled);
        }

        [Fact]
        public void TheAdministratorOpensTheBulkAssetIdChangeWizard()
        {
            var service = new BulkAssetIdChangeService(Register.Service(), SignedIn("admin", "secret"), new MessageService(null, null), null);
            string title = null;
            // The call below does not return until the wizard closes. A Windows Forms timer ticks
            // every 100 ms on the message loop the wizard runs, looks for a visible wizard,
            // records its title and sets DialogResult to Cancel, which closes the wizard and lets
            // the call return false.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    var wizard = Application.OpenForms.OfType<BulkAssetIdChangeWizardForm>().FirstOrDefault(form => form.Visible);
                    if (wizard == null) return;
                    timer.Stop();
                    title = wizard.Text;
                    wizard.DialogResult = DialogResult.Cancel;
                };
                timer.Start();
                Assert.False(service.BulkAssetIdChange());
            }
            Assert.NotNull(title);
        }
    }
}

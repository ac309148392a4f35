using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using Cysalix.Data.Database;
using Cysalix.Licence;
using DevExpress.XtraEditors;
using MyData.Components.Security;
using MyData.Core;
using MyData.Core.Preferences;
using MyData.Core.Version;
using MyData.ServiceLoader;
using MyData.SplashScreen;
using MyData.Tests.Shared;
using System.Windows.Forms;
using Unity;
using Xunit;

namespace MyData.Tests
{
    public class StartTests
    {
        [Fact]
        public void ALinkWithoutAnActionIsRefusedBeforeTheSplashView()
        {
            var shown = MessageBoxes.Capture(() => MessageBoxes.RunMain(typeof(Program).Assembly, "mydata:assetCategory=Roads&assetID=7"));

            var box = Assert.Single(shown);
            Assert.StartsWith("The link mydata:assetCategory=Roads&assetID=7 cannot be opened", box.Value);
            Assert.DoesNotContain(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>(), form => form is SplashViewDialog);
        }

        /// <summary>
        /// Back on the start screen, once the chosen configuration has stopped the start (the example's
        /// SQL Server does not run here), offers every configuration slot and the + again, and the
        /// configuration is chosen again.
        /// </summary>
        [Fact]
        public void BackOnTheStartScreenOffersEveryConfigurationSlotAndTheAddAgain()
        {
            string config = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".config");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Council.config"), config);
            try
            {
                using (var view = new SplashViewDialog(null, false))
                {
                    new SplashViewPresenter(view, new MyDataServiceHelper(), new MyDataConfigSection { GlobalConfigPath = config },
                                            Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml")).ShowSplashView();
                    var chosen = new System.Collections.Generic.List<string>();
                    view.ConfigurationFileSelected += chosen.Add;
                    // the four slots and the + (addNew..., configure1... to configure4...)
                    var slots = MainWindowTests.All(view).OfType<PictureEdit>().OrderBy(edit => edit.Name).ToList();
                    Assert.Equal(5, slots.Count);
                    Click(slots[1]);
                    Assert.False(slots[2].Visible);

                    MainWindowTests.All(view).OfType<Button>().Single(button => button.Text == "Back").PerformClick();
                    Assert.All(slots, slot => Assert.True(slot.Visible, slot.Name));
                    Click(slots[1]);
                    Assert.Equal(new[] { config, config }, chosen);
                }
            }
            finally
            {
                // the components the start registered, as a new process starts without them
                MainWindowTests.ClearToolKit();
            }
        }

        private static void Click(PictureEdit slot)
        {
            typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(slot, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
            Application.DoEvents();
        }

        /// <summary>
        /// A database at this build's schema (SQLite, Mono's provider, where SQL Server would be)
        /// passes the database check; no licence verifies here, so the start stops at the licence:
        /// no service is registered, no sign-in is offered and the main window is never made.
        /// </summary>
        [Fact]
        public void TheStartStopsWhenTheLicenceIsRefused()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            var database = new DatabaseService("Data Source=" + file) { ProviderType = "Mono.Data.Sqlite" };
            using (DbConnection connection = database.CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = ShippedSchema.Table("ComboBoxItems") + "; " +
                                      ShippedSchema.Table("Weightings") + "; " +
                                      ShippedSchema.Table("ParameterWeights") + "; " +
                                      ShippedSchema.Table("FieldTracker") + "; " +
                                      ShippedSchema.Table("ScalingRules") + "; " +
                                      ShippedSchema.Table("ScalingRanges") + "; " +
                                      ShippedSchema.Table("ScalingRaws") + "; " +
                                      ShippedSchema.Table("VariableManager") + "; " +
                                      "INSERT INTO VariableManager VALUES ('Core.Schema', '" + MyVersion.FullVersion + "')";
                command.ExecuteNonQuery();
            }
            var helper = new MyDataServiceHelper();
            using (var view = new SplashViewDialog(null, false))
            {
                var presenter = new SplashViewPresenter(view, helper, new MyDataConfigSection(), Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml"));
                bool completed = false;
                presenter.LoadServiceCompleted += (sender, e) => completed = true;

                // a configuration whose database can not be opened stops the start; a second try (the
                // splash view's back button, another configuration) runs the start again on its own database
                var unreachable = new DatabaseService("Data Source=" + Path.Combine(file, "none.db")) { ProviderType = "Mono.Data.Sqlite" };
                Assert.NotNull(Record.Exception(() => presenter.LoadServices(new PreferenceUser("none.config"), unreachable)));
                helper.ResetServiceHelper();
                Assert.False(presenter.LoadServices(new PreferenceUser("none.config"), database));

                Assert.False(LicenseStatus.IsLicenseValid);
                Assert.EndsWith(LicenseStatus.StatusMessage + Environment.NewLine, view.StatusText);
                Assert.False(helper.ServiceUnityContainer.IsRegistered<IAccessControlManager>());
                Assert.False(view.IsLoadCompletedSuccess);
                Assert.False(completed);
            }
        }

        /// <summary>
        /// The sign-in sits in the start screen's content panel, not straight on the form; it still
        /// makes Enter on the form press its login button.
        /// </summary>
        [Fact]
        public void TheSignInOnTheStartScreenTakesTheEnterKey()
        {
            using (var view = new SplashViewDialog(null, false))
            {
                view.Show();
                view.LoadAuthenticationDialog("jsmith");
                Application.DoEvents();

                var login = MainWindowTests.All(view).Single(control => control.Name == "btnLogin");
                Assert.Same(login, view.AcceptButton);
            }
        }
    }
}

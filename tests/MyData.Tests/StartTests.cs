using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using Cysalix.Data.Database;
using Cysalix.Licence;
using MyData.Components.Security;
using MyData.Core;
using MyData.Core.Preferences;
using MyData.Core.Version;
using MyData.ServiceLoader;
using MyData.SplashScreen;
using MyData.Tests.Shared;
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

                Assert.False(presenter.LoadServices(new PreferenceUser("none.config"), database));
                // a second try (the splash view's back button) runs the same start again
                helper.ResetServiceHelper();
                Assert.False(presenter.LoadServices(new PreferenceUser("none.config"), database));

                Assert.False(LicenseStatus.IsLicenseValid);
                Assert.EndsWith(LicenseStatus.StatusMessage + Environment.NewLine, view.StatusText);
                Assert.False(helper.ServiceUnityContainer.IsRegistered<IAccessControlManager>());
                Assert.False(view.IsLoadCompletedSuccess);
                Assert.False(completed);
            }
        }
    }
}

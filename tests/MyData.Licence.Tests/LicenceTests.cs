/*
 * Checks how licence loading, verification, online activation, installation, expiry reminders and
 * the licence content's encoding behave. `LicenseStatus` is static, so each status test first
 * calls `Initialize` with its own loader, and the assertions read whatever that call left behind.
 * `Loader` wires a single handler and content type around an optional database and variable
 * service. `Variables` builds that database as a fresh SQLite file holding only the variable
 * table. `UnsignedLicenceFile` and `WrittenTo` put containers on disk so they can be read back as
 * the text the variable service stores.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Cysalix.Data.Database;
using Cysalix.Licence;
using Cysalix.Licence.Installer;
using Cysalix.Licence.UI.Controls;
using MyData.Components.License;
using MyData.Components.Services;
using MyData.Licence;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Tests
{
    public class LicenceTests
    {
        static string Folder()
        {
            // Each call makes a new uniquely named temp directory, so tests never share files. The
            // path ends in a separator so callers can append a file name directly.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName + Path.DirectorySeparatorChar;
        }

        /// <summary>A licence file whose signature no key of this product made.</summary>
        static string UnsignedLicenceFile()
        {
            // The content is otherwise well formed: it has an owner, an expiry a year ahead and
            // the current content version, so only the signature can make it fail.
            var content = new AssetIndexLicenseContent { LicenseTo = "Council", ExpireDate = DateTime.Today.AddYears(1), VersionId = ConstantsLicense.LICENSE_CONTENT_VERSION };
            var container = new LicenseContainer { Version = ConstantsLicense.LICENSE_HANDLER_VERSION, Signature = Convert.ToBase64String(new byte[40]) };
            // A loader with no database or variables is enough here; it is used only to put the
            // content into the container before writing it out.
            Loader(null, null).LoadContent(container, content);
            var file = Folder() + ConstantsLicense.LICENSE_FILE;
            LicenseContainer.WriteToFile(container, file);
            return file;
        }

        static LicenseLoader Loader(IDatabaseService database, IVariableManagerService variables)
        {
            // The database and variable service may both be null;
            // `NoLicenceIsReportedAsNoDatabase` relies on that to reach the no-database status.
            return new LicenseLoader(new ILicenseHandler[] { new DummyLicenseHandler() }, new ILicenseContent[] { new AssetIndexLicenseContent() }, database, variables);
        }

        /// <summary>
        /// The system variables in a SQLite database (Mono's provider) where SQL Server would be,
        /// with the licence keys registered as the program does at start.
        /// </summary>
        static IVariableManagerService Variables(out IDatabaseService database)
        {
            // A new folder per call gives every test its own database file, so variables saved by
            // one test never leak into another.
            database = new DatabaseService("Data Source=" + Folder() + "myData.db") { ProviderType = "Mono.Data.Sqlite" };
            using (DbConnection connection = database.CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                connection.Open();
                // The variable table has to exist before `VariableManagerService` is created and
                // its cache refreshed, or there is nothing to read.
                command.CommandText = ShippedSchema.Table("VariableManager");
                command.ExecuteNonQuery();
            }
            var variables = new VariableManagerService(database);
            variables.RefreshCache();
            // Registering the loader's keys after the refresh makes them readable even though
            // nothing was stored. The first test depends on this when it reads `Core.LicenseKey`
            // back as an empty string.
            variables.RegisterKeyFromType(typeof(LicenseLoader));
            return variables;
        }

        [Fact]
        public void AMissingLicenceKeyLeavesTheLicenceInvalid()
        {
            IDatabaseService database;
            var variables = Variables(out database);

            // `Initialize` replaces the static status with what this loader finds, so the asserts
            // below see only this test's empty variables.
            LicenseStatus.Initialize(Loader(database, variables));

            Assert.Equal("", variables.GetValue("Core.LicenseKey"));
            Assert.False(LicenseStatus.IsLicenseValid);
            Assert.Null(LicenseStatus.LicenseContent);
            Assert.StartsWith("Not found (current domain/computer name:", LicenseStatus.StatusMessage);
        }

        [Fact]
        public void LicenceIsNotValidWithoutTheVerificationKey()
        {
            IDatabaseService database;
            var variables = Variables(out database);
            // `UpdatePlugin` stores the whole file text under the licence variable and reports
            // success with true.
            Assert.True(variables.UpdatePlugin("Core.License", File.ReadAllText(UnsignedLicenceFile())));
            Assert.True(variables.UpdatePlugin("Core.LicenseKey", "K-1"));

            var loader = Loader(database, variables);
            LicenseStatus.Initialize(loader);

            // Licensing counts as in use once a key is set, yet content that fails verification
            // leaves the status exactly as if no licence existed, with the same message as the
            // missing-key test.
            Assert.True(loader.IsUseLicense());
            Assert.Equal("K-1", LicenseStatus.LicenceKey);
            Assert.False(LicenseStatus.HasValidLicenseContent);
            Assert.False(LicenseStatus.IsLicenseValid);
            Assert.Null(LicenseStatus.LicenseContent);
            Assert.StartsWith("Not found (current domain/computer name:", LicenseStatus.StatusMessage);
        }

        [Fact]
        public void ATokenThatDoesNotVerifyNeitherSkipsNorGrantsTheLicence()
        {
            IDatabaseService database;
            var variables = Variables(out database);
            var loader = Loader(database, variables);
            // The token carries the internal identifier and this loader's own UID, so the
            // signature is the only thing that can make it fail.
            var token = new LicenseContainer { Version = ConstantsLicense.LICENSE_HANDLER_VERSION, ContentIdentifier = LicenseLoader.InternalTokenIdentifier, ContentString = loader.GetUid(), Signature = Convert.ToBase64String(new byte[40]) };
            Assert.True(variables.UpdatePlugin("Core.LicenseToken", File.ReadAllText(WrittenTo(token))));

            // A token that does not verify is neither internal nor external, and so it grants no
            // licence skip either; plain text is not an external token.
            Assert.False(loader.IsInternalToken(loader.GetLicenseToken()));
            Assert.False(loader.IsExternalToken(loader.GetLicenseToken()));
            Assert.False(loader.IsLicenseSkip());
            Assert.False(loader.IsExternalToken("not a token"));
        }

        static string WrittenTo(LicenseContainer container)
        {
            // Any container can be written as `token.xml` in a fresh folder; the caller reads the
            // file back as text.
            var file = Folder() + "token.xml";
            LicenseContainer.WriteToFile(container, file);
            return file;
        }

        [Fact]
        public void NoLicenceIsReportedAsNoDatabase()
        {
            // With no database the status reports the connection failure rather than the not-found
            // message the other tests see.
            LicenseStatus.Initialize(Loader(null, null));

            Assert.False(LicenseStatus.IsLicenseValid);
            Assert.Equal("Unable to connect to the database", LicenseStatus.StatusMessage);
        }

        [Fact]
        public void ExpiredContentIsRefused()
        {
            Assert.True(LicenseStatus.HasLicenseExpired(new AssetIndexLicenseContent { ExpireDate = DateTime.Now.AddDays(-1) }));
            // Content whose expiry was never set counts as expired, and so does null; only a
            // future date or `NonExpireDate` passes.
            Assert.True(LicenseStatus.HasLicenseExpired(new AssetIndexLicenseContent()));
            Assert.True(LicenseStatus.HasLicenseExpired(null));
            Assert.False(LicenseStatus.HasLicenseExpired(new AssetIndexLicenseContent { ExpireDate = ConstantsLicense.NonExpireDate }));
        }

        [Fact]
        public void OnlineKeyActivationGoesToTheLicenceServerAndItsRefusalIsShown()
        {
            var installer = new Installer();
            var updates = new List<AssetIndexLicenseContent>();
            var control = new LoadLicenceControl();
            // `updates.Add` is the callback that receives the content after an activation attempt.
            // On this failure it receives a single null, as checked below.
            control.LoadLicence(new LicenceInstallerManager(installer, Loader(null, null), new WebClientHelper()),
                                RightGuiRecordHandler.GetRightGuiRecordList(new RightList()), "myData", "1.0", updates.Add);
            // The control sits in a shown form so its handles exist; `PerformClick` does nothing
            // on a button that cannot be selected.
            using (var form = new Form { Controls = { control } })
            using (var server = new HttpListener())
            {
                form.Show();
                control.Controls.Find("licenceKeyTextBox", true)[0].Text = "K-1";
                // the licence server stand-in at the address App.config gives: it refuses every request
                server.Prefixes.Add("http://127.0.0.1:47018/");
                // The listener starts before the click so the control's request has somewhere to
                // go.
                server.Start();
                // The background task answers exactly one request with 403 and returns the path
                // that was asked for, so the test can check which address the control used.
                var request = Task.Run(() =>
                {
                    var context = server.GetContext();
                    context.Response.StatusCode = 403;
                    context.Response.StatusDescription = "Licence key refused";
                    context.Response.Close();
                    return context.Request.Url.AbsolutePath;
                });

                // `Capture` runs the click and collects the message boxes it raised; each entry's
                // `Value` is the message text.
                var boxes = MessageBoxes.Capture(((Button)control.Controls.Find("activateButton", true)[0]).PerformClick);

                // A bounded wait, so a control that never calls the server fails the test instead
                // of stalling it.
                Assert.True(request.Wait(TimeSpan.FromSeconds(30)), "no request reached the licence server");
                Assert.Equal("/Licence/CysalixLicenceURI.xml", request.Result);
                var message = Assert.Single(boxes).Value;
                Assert.StartsWith("Unable to update licence file with key K-1.", message);
                // The server's status description ends up at the tail of the message after
                // `ErrorDueTo`, so the user sees the server's reason.
                Assert.EndsWith(ConstantsLicense.ErrorDueTo + " Licence key refused", message);
                Assert.Equal(new AssetIndexLicenseContent[] { null }, updates);
                Assert.Null(installer.Installed);
            }
        }

        [Fact]
        public void LicenceFileThatDoesNotVerifyIsNotInstalled()
        {
            var file = UnsignedLicenceFile();
            var installer = new Installer();
            var manager = new LicenceInstallerManager(installer, Loader(null, null), new WebClientHelper());

            // A file that fails verification and a missing file each return their own message, and
            // in neither case is `InstallLicense` called.
            Assert.Equal("Failed to verify licence content from path " + file, manager.UpdateLicenceFile(file));
            Assert.Equal("Unable to find license file.", manager.UpdateLicenceFile(file + ".missing"));
            Assert.Null(installer.Installed);
        }

        [Fact]
        public void ExpiryReminderIsHeldBackOnlyWhenPutOffWithinTheLastMonth()
        {
            var folder = Folder();
            var helper = new LicenceExpiryNotifyHelper();
            // Expiry is 40 days away. A put-off date 11 days ahead holds the reminder back and one
            // 10 days ahead does not, so the window is the 30 days before expiry, with its first
            // day excluded.
            var expiry = DateTime.Today.AddDays(40);
            Assert.False(helper.IsDontRemindMe(folder, expiry));

            // The put-off date is passed as text, formatted in the current culture by `ToString`.
            helper.SetDontRemindMe(folder, DateTime.Today.AddDays(11).ToString());
            Assert.True(helper.IsDontRemindMe(folder, expiry));
            helper.SetDontRemindMe(folder, DateTime.Today.AddDays(10).ToString());
            Assert.False(helper.IsDontRemindMe(folder, expiry));
        }

        [Fact]
        public void LicenceContentKeepsItsCategoriesAndRightsThroughItsEncoding()
        {
            var content = new AssetIndexLicenseContent { LicenseTo = "Council", ExpireDate = new DateTime(2030, 6, 30) };
            content.AssetList.Add(new AssetCategory("1", "Bridges", "Bridges"));
            content.RightObjects.AddRange(new RightList());

            var read = new AssetIndexLicenseContent();
            // Writing to a string and reading it back into a new object has to keep the expiry,
            // the asset categories and the rights; text that is not a licence throws
            // `LicenseException`.
            read.ReadFromString(content.WriteToString());

            Assert.Equal(new DateTime(2030, 6, 30), read.ExpireDate);
            Assert.Equal("Bridges", Assert.Single(read.AssetList).Category);
            // The default `RightList` holds one suite, and its sub-rights include the core
            // application's identifier.
            Assert.Contains(Assert.Single(read.RightObjects).SubRights, r => r.Oid == ApplicationDescriptors.MyDataCoreIdentifier);
            Assert.Throws<LicenseException>(() => read.ReadFromString("not a licence"));
        }

        [Fact]
        public void RightListBecomesOneRecordARightAndBack()
        {
            // Each sub-right becomes one record keyed "feature OID - identifier", as the web
            // service record shows.
            var records = RightGuiRecordHandler.GetRightGuiRecordList(new RightList()).ToList();

            Assert.Contains(records, r => r.GetKey() == ConstantsLicense.RIGHT_FEATURE_OID + " - " + ApplicationDescriptors.WebServiceIdentifier);
            var map = new Dictionary<string, RightObject>();
            // Every record is passed through `CreateRightObject` with the same map, so records of
            // one suite give back the same object; `Distinct` then leaves exactly one, with its
            // sub-rights in the original order.
            var suite = Assert.Single(records.Select(r => RightGuiRecordHandler.CreateRightObject(r, ref map)).Distinct());
            Assert.Equal(new RightList().Single().SubRights.Select(r => r.Oid), suite.SubRights.Select(r => r.Oid));
        }

        /// <summary>Records the licence the manager installs.</summary>
        class Installer : ILicenceInstaller
        {
            /// <summary>
            /// `Installed` stays null unless `InstallLicense` runs. The other members throw, so any
            /// other installer call fails the test.
            /// </summary>
            public LicenseContainer Installed;
            public void InstallLicense(LicenseContainer container) { Installed = container; }
            public void InstallToken(string token, ILicenseLoader loader) { throw new NotSupportedException(); }
            public void InstallLicenceKey(string licenceKey) { throw new NotSupportedException(); }
            public string GetDbConnectionOid(ILicenseLoader loader) { throw new NotSupportedException(); }
        }
    }
}

/*
 * Builds a LicenseLoader with a DummyLicenseHandler and the asset index licence content over an
 * empty VariableManager table, then initialises the static LicenseStatus from it. With no licence
 * key stored, the loader neither uses nor skips licensing. The status then reports no valid
 * licence and no valid content, with a message starting Not found.
 */
using System.Collections.Generic;
using Cysalix.Licence;
using MyData.Components.License;
using MyData.Components.Services;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Components.Tests
{
    public class LicenseLoaderTests
    {
        [Fact]
        public void WithoutALicenceKeyTheLicenceIsInvalid()
        {
            var database = AccessControlTests.Database(ShippedSchema.Table("VariableManager"));
            var variables = new VariableManagerService(database);
            variables.RefreshCache();
            // The loader's variable keys are registered on the same service the loader is then
            // built over.
            variables.RegisterKeyFromType(typeof(LicenseLoader));
            var loader = new LicenseLoader(new List<ILicenseHandler> { new DummyLicenseHandler() },
                new List<ILicenseContent> { new AssetIndexLicenseContent() }, database, variables);

            LicenseStatus.Initialize(loader, null);

            Assert.False(loader.IsUseLicense());
            Assert.False(loader.IsLicenseSkip());
            Assert.False(LicenseStatus.IsLicenseValid);
            Assert.False(LicenseStatus.HasValidLicenseContent);
            Assert.StartsWith("Not found", LicenseStatus.StatusMessage);
        }
    }
}

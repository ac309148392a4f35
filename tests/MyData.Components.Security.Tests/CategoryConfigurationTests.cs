/*
 * Checks category settings through CategoryService and CategoryConfigurationManager over SQLite
 * tables, with the register built from the one-category index in ExportDataDictionaryTests. A
 * category with no stored row is expected to allow create, update and delete. Saving a change and
 * loading through a second service proves the change reached the database. The second test shows
 * that one service keeps its plugin map until a forced reload reads what another service saved.
 */
using System.Linq;
using MyData.Components.AssetRegister;
using MyData.Components.CategoryConfig;
using MyData.Components.Services;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Components.Tests
{
    public class CategoryConfigurationTests
    {
        [Fact]
        public void ACategoryWithoutSettingsAllowsEverythingUntilItsChangedSettingsAreSaved()
        {
            var database = AccessControlTests.Database(
                ShippedSchema.Table("CategoryConfig"),
                ShippedSchema.Table("CategoryMasterPlugin"));
            var register = new AssetRegisterService(new ExportDataDictionaryTests.Index());
            var service = new CategoryService(database);
            service.LoadConfigurations();
            var manager = new CategoryConfigurationManager(register, service);

            // Bridges has no stored row yet, so the manager returns settings with every permission
            // allowed.
            CategoryConfigurationDetails bridges = manager.GetCategoryConfiguration("Bridges");
            Assert.True(bridges.AllowCreate && bridges.AllowUpdate && bridges.AllowDeleteOrDispose);
            bridges.AllowDeleteOrDispose = false;
            Assert.True(manager.SaveConfiguration(bridges));

            var reread = new CategoryService(database);
            reread.LoadConfigurations();
            // A separate service and manager load from the database, so the assertions see stored
            // values rather than objects held by the first service.
            CategoryConfigurationDetails saved = new CategoryConfigurationManager(register, reread).GetAllCategoriesConfigurations().Single();
            Assert.Equal("Bridges", saved.CategoryIdentifier);
            Assert.True(saved.AllowCreate);
            Assert.False(saved.AllowDeleteOrDispose);
        }

        [Fact]
        public void AForcedReloadReadsThePluginsOtherUsersSavedOnce()
        {
            var database = AccessControlTests.Database(
                ShippedSchema.Table("CategoryConfig"),
                ShippedSchema.Table("CategoryMasterPlugin"),
                "INSERT INTO CategoryMasterPlugin (CategoryIdentifier, PluginIdentifier) VALUES ('Bridges', 'BridgePlugin')");
            var service = new CategoryService(database);
            service.LoadConfigurations();
            var other = new CategoryService(database);
            other.LoadConfigurations();
            // The second service writes Culverts after the first service has already loaded, so
            // the first service's earlier load holds only Bridges.
            Assert.True(other.SaveCategoryMasterPlugin(new System.Collections.Generic.Dictionary<string, string> { { "Culverts", "CulvertPlugin" } }));

            // forceReload makes the first service read the table again. The result holds the
            // seeded Bridges row plus the Culverts row added above, two entries in all.
            var plugins = service.GetAllCategoryMasterPlugins(forceReload: true);
            Assert.Equal(2, plugins.Count);
            Assert.Equal("BridgePlugin", plugins["Bridges"]);
            Assert.Equal("CulvertPlugin", plugins["Culverts"]);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.GIS;
using MyData.GIS.IntraMaps;
using MyData.GIS.MapXtreme;
using Xunit;

namespace MyData.Tests
{
    /// <summary>
    /// What each desktop map plug-in does with two highlighted assets (the select call, where-clause
    /// or SQL it hands its map engine) and which asset it reports back when one is picked on the map,
    /// through the provider its plug-in builds for a stored instance and mapping.
    /// </summary>
    public class DesktopPluginTests
    {
        private static readonly List<string> TwoRoads = new List<string> { "R-1", "O'Neil St" };

        [Fact]
        public void IntraMapsSelectsTheFirstAssetOnItsLayerAndLinksBackTheAssetPickedOnTheMap()
        {
            var register = new AssetRegister();
            register.Add("Road", "R-2");
            var provider = GisDatabase.Provider<IntraMapsEmbeddedProvider, IntraMapsEmbeddedProductInstance>(new IntraMapsEmbeddedPlugin(), (instance, uow) =>
            {
                instance.ApplicationUrl = GisDatabase.ServerUrl + "/IntraMaps";
                instance.ProjectName = "Assets";
                instance.ModuleName = "Roads";
                instance.AssetCategoryMappings.Add(new IntraMapsEmbeddedAssetCategoryMapping(uow) { AssetCategory = "Road", LayerAlias = "Roads" });
            });
            provider.AssetRegisterGisFacade = register;
            var linked = new List<ReverseLinkEventHandlerArgs>();
            provider.ReverseLinkExecuted += (sender, args) => linked.Add(args);
            UserControl view = provider.GetControl();
            DMS.IntraMaps.MapControl map = ConfigurationAndLoaderTests.ControlsOf<DMS.IntraMaps.MapControl>(view).Single();

            provider.HighlightSelectedAssetList("Road", TwoRoads);

            Assert.Equal(new[] { GisDatabase.ServerUrl + "/IntraMaps", "Assets", "Roads" }, new[] { map.ApplicationUrl, map.Project, map.Module });
            Assert.Equal(new[] { "Roads", "R-1" }, new[] { map.SelectedLayer, map.SelectedMapKey });
            Assert.Equal("Multiple selection not supported, please only select 1 asset.", view.Tag);

            // The user picks R-2 on the map, then asks for its details.
            var picked = (DMS.IntraMaps.SelectionChangedEventHandler)typeof(DMS.IntraMaps.MapControl)
                .GetField("SelectionChanged", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(map);
            picked("Roads", "R-2");
            ConfigurationAndLoaderTests.ControlsOf<SimpleButton>(view).Single(b => b.Text == "Retrieve Asset Details").PerformClick();

            ReverseLinkEventHandlerArgs link = Assert.Single(linked);
            Assert.Equal(new[] { "Roads", "R-2" }, new[] { link.AssetCategory, link.AssetId });
            Assert.Equal("Road", provider.GetAssetCategoryMapping(link.AssetCategory));
        }

        /// <summary>
        /// MapXtreme is licensed per machine and no licence is here: the loader gets a placeholder
        /// for the plug-in, and its map view cannot start. The selection of two assets is MI SQL on
        /// the mapped table's asset ID column, the IDs passed as parameters; the engine refuses it.
        /// </summary>
        [Fact]
        public void MapXtremeSelectsTheAssetsByTheirIdColumnInMiSqlAndReportsTheEngineUnlicensed()
        {
            const string unlicensed = "MapInfo MapXtreme is not licensed on this machine: the engine session cannot start.";
            Assert.False(new MapInfoPlugin().CheckDependencies());
            Assert.Equal(unlicensed, Assert.Throws<InvalidOperationException>(() => new MapInfoProvider()).Message);

            var mapping = new AssetCategoryMapInfoTable { AssetCategoryName = "Road", MapInfoTable = "Roads", MapInfoAssetID = "ASSET_ID" };
            using (var log = new LogCapture())
            {
                var refused = Assert.Throws<InvalidOperationException>(() => new MapInfoDatabase().SelectMultipleAssets(mapping, TwoRoads));

                Assert.Contains("Selecting assets: Select * From Roads Where ASSET_ID In (@id0, @id1)", log.Messages);
                Assert.Equal(unlicensed, refused.Message);
            }
        }
    }
}

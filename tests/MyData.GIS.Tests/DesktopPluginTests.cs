using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.GIS;
using MyData.GIS.IntraMaps;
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
    }
}

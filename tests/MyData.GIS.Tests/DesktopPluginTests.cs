/*
 * Drives the desktop map plug-ins through their providers, forms and dialogs. The ArcGIS Engine
 * provider gets a three-road shapefile theme written with NetTopologySuite, IntraMaps an instance
 * at the test server URL, and MapXtreme is checked without a licence. Each provider comes from
 * GisDatabase.Provider, which commits the instance and mapping first, so the plug-in reads them
 * back from the GIS database. Reverse links are caught by collecting ReverseLinkExecuted args in a
 * list and asserting exactly one arrived. Controls are found with
 * ConfigurationAndLoaderTests.ControlsOf and driven with PerformClick, as a user's clicks would.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using MyData.GIS.ArcGISEngine;
using MyData.GIS;
using MyData.GIS.IntraMaps;
using MyData.GIS.MapXtreme;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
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
        /// <summary>
        /// The apostrophe in the second ID shows how each engine handles quoting: the MapXtreme
        /// test expects the IDs as SQL parameters rather than in the statement text.
        /// </summary>
        private static readonly List<string> TwoRoads = new List<string> { "R-1", "O'Neil St" };

        /// <summary>
        /// A shapefile of three roads, one line each, with their IDs in ASSET_ID.
        /// </summary>
        private static string WriteRoadsShapefile()
        {
            // A new GUID-named folder per call keeps each test's shapefile apart from the others
            // under the shared directory.
            string folder = Path.Combine(GisDatabase.SharedDirectory, "Themes" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "roads.shp");
            // Road i runs from (0, 5i) to (10 + 10i, 5i): R-1 from (0,0) to (10,0), O'Neil St from
            // (0,5) to (20,5), R-3 from (0,10) to (30,10). The two highlighted roads therefore
            // span x 0 to 20 and y 0 to 5, the box the extent assertion checks.
            var roads = new[] { "R-1", "O'Neil St", "R-3" }.Select((id, i) => new Feature(
                new LineString(new[] { new Coordinate(0, 5 * i), new Coordinate(10 + 10 * i, 5 * i) }), new AttributesTable { { "ASSET_ID", id } }));
            NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(roads, path);
            return path;
        }

        /// <summary>
        /// Stores one theme named Roads pointing at the shapefile and maps category Road to it; the
        /// mapping's ArcGISLayer must equal the theme name for the layer to be found, and ASSET_ID
        /// is the field the IDs are matched on.
        /// </summary>
        private static ArcGISEngineProvider ArcGisProvider(string shapefile)
        {
            return GisDatabase.Provider<ArcGISEngineProvider, ArcGISProductInstance>(new ArcGISEnginePlugin(), (instance, uow) =>
            {
                instance.ThemeCollection.Add(new ThemeInfo(uow) { ThemeName = "Roads", LongPath = shapefile });
                instance.AssetCategoryMappings.Add(new AssetCategoryMapping(uow) { AssetCategoryName = "Road", ArcGISLayer = "Roads", ArcGISAssetID = "ASSET_ID" });
            });
        }

        [Fact]
        public void ArcGisEngineSelectsTheAssetsByTheirIdFieldAndLinksBackTheRoadPickedOnTheMap()
        {
            // Only R-3 is registered, with the fields of a full asset; it is the road picked on
            // the map later, while the highlighted R-1 and O'Neil St need no register entry to be
            // selected.
            var register = new AssetRegister();
            register.Add("Road", "R-3", "assetClass", "Road", "assetName", "Beach Rd", "segmentID", "1", "suburb", "North", "locality", "Coast", "zone", "A");
            ArcGISEngineProvider provider = ArcGisProvider(WriteRoadsShapefile());
            provider.AssetRegisterGisFacade = register;
            var linked = new List<ReverseLinkEventHandlerArgs>();
            // Every reverse link raised is appended here, so the number of entries shows how many
            // times the event fired.
            provider.ReverseLinkExecuted += (sender, args) => linked.Add(args);
            provider.InitialiseMap();
            // The theme is the map's only layer, at index 0; the cast gives access to its
            // selection set.
            var roads = (IFeatureSelection)provider.MapControl.MapControl.get_Layer(0);

            provider.HighlightSelectedAssetList("Road", TwoRoads);

            Assert.Equal("Roads", ((ILayer)roads).Name);
            // Feature IDs 0 and 1 are R-1 and O'Neil St, the first and second features written;
            // R-3, ID 2, stays unselected.
            Assert.Equal(new[] { 0, 1 }, IdsOf(roads.SelectionSet));
            var extent = provider.MapControl.MapControl.Extent;
            // The expected extent is the two selected lines' box, x 0 to 20 and y 0 to 5, grown by
            // 0.001 on every side; rounding to six places drops floating-point noise.
            Assert.Equal(new[] { -0.001, -0.001, 20.001, 5.001 }, new[] { extent.XMin, extent.YMin, extent.XMax, extent.YMax }.Select(v => Math.Round(v, 6)));

            // The user refreshes the map (each handler stays attached once), picks R-3 on it, then
            // jumps to it.
            ConfigurationAndLoaderTests.ControlsOf<ToolStrip>(provider.MapControl.MapControlContainer).Single().Items["refresh"].PerformClick();
            roads = (IFeatureSelection)provider.MapControl.MapControl.get_Layer(0);
            // A new where-clause selection on ASSET_ID replaces the earlier highlight, as a pick
            // of R-3 on the map would.
            roads.SelectFeatures(new QueryFilterClass { WhereClause = "ASSET_ID = 'R-3'" }, esriSelectionResultEnum.esriSelectionResultNew, true);
            ConfigurationAndLoaderTests.ControlsOf<SimpleButton>(provider.MapControl.AssetInformation).Single(b => b.Name == "btnJumpToAsset").PerformClick();

            // Assert.Single fails if the refresh left the handler attached twice, since that would
            // give two entries.
            ReverseLinkEventHandlerArgs link = Assert.Single(linked);
            Assert.Equal(new[] { "Road", "R-3" }, new[] { link.AssetCategory, link.AssetId });
        }

        private static int[] IdsOf(ISelectionSet selection)
        {
            var ids = new List<int>();
            // The enumerator returns -1 after the last ID, which ends the loop; IDs are kept in
            // the order it yields them.
            for (int id = selection.IDs.Next(); id != -1; id = selection.IDs.Next())
            {
                ids.Add(id);
            }
            return ids.ToArray();
        }

        /// <summary>
        /// The configuration view opens on an instance with its theme: each category of the register
        /// gets a mapping row, offered the theme's layer and its fields; Save keeps the theme.
        /// </summary>
        [Fact]
        public void ArcGisEngineConfigurationOffersTheThemesLayerAndFieldsForEachCategory()
        {
            string shapefile = WriteRoadsShapefile();
            // The instance already holds the theme and the Road mapping, so the form opens on
            // stored settings and Save can be checked against them.
            ArcGISEngineProvider stored = ArcGisProvider(shapefile);
            bool notified = false;
            // The form edits through a nested unit of work over the same database; the stored
            // instance is named by its display name.
            using (UnitOfWork uow = GisDatabase.Open())
            using (var nested = new GisNestedUnitOfWork(uow))
            using (ProductInstanceForm form = new ArcGISEnginePlugin().GetConfigurationControl())
            {
                form.NotifyClose += (sender, e) => notified = true;
                // Two categories are offered though only Road has a stored mapping; the grid is
                // expected to show a row for each, in this order.
                form.InitializeProductInstanceView(nested, stored.DisplayName, new Dictionary<string, string> { { "Roads", "Road" }, { "Parks", "Park" } }, new AssetRegister());
                form.Show();
                // Processing pending messages lets the shown form finish loading before its grid
                // is read.
                Application.DoEvents();
                // The mapping grid is told apart from other grids on the form by being bound to a
                // DataTable.
                GridControl mappings = ConfigurationAndLoaderTests.ControlsOf<GridControl>(form).Single(g => g.DataSource is DataTable);
                DataRow[] rows = ((DataTable)mappings.DataSource).Rows.Cast<DataRow>().ToArray();

                Assert.Equal(new[] { "Roads", "Parks" }, rows.Select(r => r["AssetCategory"]));
                // The Theme cell holds a Layer object with the shapefile's column list, not just a
                // layer name.
                Layer roads = Assert.IsType<Layer>(rows[0]["Theme"]);
                Assert.Equal("Roads", roads.LayerName);
                Assert.Contains("ASSET_ID", roads.TableColumns);
                Assert.Equal("ASSET_ID", rows[0]["ThemeProperty"]);
                ConfigurationAndLoaderTests.ControlsOf<SimpleButton>(form).Single(b => b.Text == "Save").PerformClick();
            }
            // NotifyClose has to have fired by the time the form is disposed after Save.
            Assert.True(notified);
            using (UnitOfWork uow = GisDatabase.Open())
            {
                var instance = uow.GetObjectByKey<ArcGISProductInstance>(stored.InstanceID);
                // A fresh unit of work reads back what Save committed: one theme still pointing at
                // the same shapefile, and one mapping, so the unmapped Parks row adds none.
                Assert.Equal(shapefile, Assert.Single(instance.ThemeCollection).LongPath);
                Assert.Equal("ASSET_ID", Assert.Single(instance.AssetCategoryMappings).ArcGISAssetID);
            }
        }

        /// <summary>
        /// Save keeps what was changed on a theme the instance already shows.
        /// </summary>
        [Fact]
        public void ArcGisEngineConfigurationSavesTheChangesToAThemeTheInstanceAlreadyShows()
        {
            ArcGISEngineProvider stored = ArcGisProvider(WriteRoadsShapefile());
            // The controller is built straight on the stored provider, without opening the form,
            // and exposes the presenter whose theme list Save writes back.
            using (var controller = new ConfigurationController(stored.DisplayName, new Dictionary<string, string> { { "Roads", "Road" } }, stored, new MessageBoxDialogService()))
            {
                DetachedThemeInfo roads = Assert.Single(controller.AssetCategoryMappingsPresenter.LocalThemesCollection);
                // The two flags are set to false and true; the read-back expects exactly these
                // values on the stored ThemeInfo.
                roads.Enabled = false;
                roads.IsSelectable = true;
                Assert.True(controller.Save());
            }
            using (UnitOfWork uow = GisDatabase.Open())
            {
                ThemeInfo roads = Assert.Single(uow.GetObjectByKey<ArcGISProductInstance>(stored.InstanceID).ThemeCollection);
                Assert.Equal(new[] { false, true }, new[] { roads.Enabled, roads.IsSelectable });
            }
        }

        /// <summary>
        /// A resample ratio that is no number does not pass the dialog's validation; an output
        /// resolution that is no number, or a path with a character the system forbids, fails the
        /// export with a message and the dialog stays open.
        /// </summary>
        [Fact]
        public void ArcGisEngineExportMapRefusesARatioOrResolutionThatIsNoNumberOrAPathItCannotUse()
        {
            using (var dialog = new ExportMapDialog())
            {
                dialog.Show();
                // A non-numeric resample ratio is rejected by ValidateChildren alone, before any
                // export is tried.
                ConfigurationAndLoaderTests.ControlsOf<TextEdit>(dialog).Single(t => t.Name == "textEditResampleRatio").Text = "two";

                Assert.False(dialog.ValidateChildren());

                // The ratio is made valid so that the next failure can only come from the output
                // resolution.
                ConfigurationAndLoaderTests.ControlsOf<TextEdit>(dialog).Single(t => t.Name == "textEditResampleRatio").Text = "1";
                ConfigurationAndLoaderTests.ControlsOf<TextEdit>(dialog).Single(t => t.Name == "textEditOutputResolution").Text = "high";
                // MessageBoxes.Capture collects the boxes shown during the click; exactly one
                // failure message is expected, and the dialog must still be visible.
                var shown = MessageBoxes.Capture(() => ConfigurationAndLoaderTests.ControlsOf<SimpleButton>(dialog).Single(b => b.Name == "btnExport").PerformClick());

                Assert.StartsWith("Failed to export map.", Assert.Single(shown).Value);
                Assert.True(dialog.Visible);

                ConfigurationAndLoaderTests.ControlsOf<TextEdit>(dialog).Single(t => t.Name == "textEditOutputResolution").Text = "300";
                // The first character from Path.GetInvalidPathChars puts one the system forbids
                // into the file name, with a valid resolution now in place.
                ConfigurationAndLoaderTests.ControlsOf<TextEdit>(dialog).Single(t => t.Name == "textEditFolderPath").Text = "map" + Path.GetInvalidPathChars()[0] + ".pdf";
                shown = MessageBoxes.Capture(() => ConfigurationAndLoaderTests.ControlsOf<SimpleButton>(dialog).Single(b => b.Name == "btnExport").PerformClick());

                Assert.StartsWith("Failed to export map. Invalid file path", Assert.Single(shown).Value);
                Assert.True(dialog.Visible);
            }
        }

        /// <summary>
        /// A category whose stored mapping names a layer that no loaded theme holds keeps its (empty) row.
        /// </summary>
        [Fact]
        public void ArcGisEngineConfigurationKeepsARowForACategoryMappedToALayerThatIsNotLoaded()
        {
            string shapefile = WriteRoadsShapefile();
            ArcGISEngineProvider stored = GisDatabase.Provider<ArcGISEngineProvider, ArcGISProductInstance>(new ArcGISEnginePlugin(), (instance, uow) =>
            {
                instance.ThemeCollection.Add(new ThemeInfo(uow) { ThemeName = "Roads", LongPath = shapefile });
                // The only mapping names layer Parks for category Park, while the only theme
                // loaded is Roads.
                instance.AssetCategoryMappings.Add(new AssetCategoryMapping(uow) { AssetCategoryName = "Park", ArcGISLayer = "Parks", ArcGISAssetID = "PARK_ID" });
            });
            // A new ThemesCollection is passed to the presenter, and both categories are still
            // expected as rows, Parks included.
            using (var presenter = new AssetCategoryMappingsPresenter(stored.DisplayName, new Dictionary<string, string> { { "Roads", "Road" }, { "Parks", "Park" } }, new ThemesCollection(), stored))
            {
                Assert.Equal(new[] { "Roads", "Parks" }, presenter.MappingsTable.Rows.Cast<DataRow>().Select(r => r["AssetCategory"]));
            }
        }

        [Fact]
        public void IntraMapsSelectsTheFirstAssetOnItsLayerAndLinksBackTheAssetPickedOnTheMap()
        {
            var register = new AssetRegister();
            // R-2 is registered so the asset picked on the map can be found for the reverse link.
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
            // The embedded map control is found inside the view the provider returns.
            DMS.IntraMaps.MapControl map = ConfigurationAndLoaderTests.ControlsOf<DMS.IntraMaps.MapControl>(view).Single();

            provider.HighlightSelectedAssetList("Road", TwoRoads);

            Assert.Equal(new[] { GisDatabase.ServerUrl + "/IntraMaps", "Assets", "Roads" }, new[] { map.ApplicationUrl, map.Project, map.Module });
            // Of the two IDs only the first, R-1, is selected on layer Roads, and the view's Tag
            // carries the refusal text.
            Assert.Equal(new[] { "Roads", "R-1" }, new[] { map.SelectedLayer, map.SelectedMapKey });
            Assert.Equal("Multiple selection not supported, please only select 1 asset.", view.Tag);

            // The user picks R-2 on the map, then asks for its details.
            var picked = (DMS.IntraMaps.SelectionChangedEventHandler)typeof(DMS.IntraMaps.MapControl)
                .GetField("SelectionChanged", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(map);
            picked("Roads", "R-2");
            ConfigurationAndLoaderTests.ControlsOf<SimpleButton>(view).Single(b => b.Text == "Retrieve Asset Details").PerformClick();

            ReverseLinkEventHandlerArgs link = Assert.Single(linked);
            // The link carries the layer alias Roads rather than the category;
            // GetAssetCategoryMapping turns it back into Road.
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
            // Without a licence CheckDependencies is false, and constructing a provider throws
            // with the same message the selection later fails with.
            Assert.False(new MapInfoPlugin().CheckDependencies());
            Assert.Equal(unlicensed, Assert.Throws<InvalidOperationException>(() => new MapInfoProvider()).Message);

            var mapping = new AssetCategoryMapInfoTable { AssetCategoryName = "Road", MapInfoTable = "Roads", MapInfoAssetID = "ASSET_ID" };
            using (var log = new LogCapture())
            {
                // The statement is built and logged even though the call then throws.
                var refused = Assert.Throws<InvalidOperationException>(() => new MapInfoDatabase().SelectMultipleAssets(mapping, TwoRoads));

                // The two IDs appear only as @id0 and @id1, so the apostrophe in O'Neil St never
                // enters the MI SQL text.
                Assert.Contains("Selecting assets: Select * From Roads Where ASSET_ID In (@id0, @id1)", log.Messages);
                Assert.Equal(unlicensed, refused.Message);
            }
        }
    }
}

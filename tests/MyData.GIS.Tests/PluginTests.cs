/*
 * Checks what each web or external plug-in produces for highlighted assets, mostly by capturing
 * the program's log with LogCapture and matching the exact URL or message written. Every test
 * stores an instance and its mappings through GisDatabase.Provider and works on the provider the
 * plug-in builds from them; where a URL template needs asset fields, an AssetRegister is attached
 * to the provider first. IDs with an apostrophe, ampersand, hash or question mark show how each
 * plug-in quotes or percent-encodes what it sends. Plug-ins that show one asset are checked to use
 * the first ID and to leave their refusal text in the control's Tag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml;
using MyData.GIS;
using MyData.GIS.ArcGISServer;
using MyData.GIS.Dekho;
using MyData.GIS.Enlighten;
using MyData.GIS.Enquiry;
using MyData.GIS.Exponare;
using MyData.GIS.Generic;
using MyData.GIS.IFM;
using MyData.GIS.IntraMaps8;
using MyData.GIS.TechnologyOne;
using Xunit;

namespace MyData.Tests
{
    /// <summary>
    /// What each plug-in makes of a highlighted asset: the address, script call, link file or
    /// program it opens, for an instance and a mapping stored as the configuration form stores
    /// them, through the provider its plug-in builds for the instance.
    /// </summary>
    public class PluginTests
    {
        /// <summary>
        /// O'Neil St checks quoting; the ArcGIS Server test expects its apostrophe doubled inside
        /// the where clause.
        /// </summary>
        private static readonly List<string> TwoRoads = new List<string> { "R-1", "O'Neil St" };

        [Fact]
        public void ArcGisServerQueriesTheMappedLayerForTheAssetIdsInTheEmbeddedPage()
        {
            var provider = GisDatabase.Provider<ArcGISServerProvider, ArcGISServerProductInstance>(new ArcGISServerPlugin(), (instance, uow) =>
            {
                instance.ServerURL = GisDatabase.ServerUrl + "/arcgis/rest/services/Assets/MapServer";
                // LayerID 3 is what the page receives as AssetCategory, and FieldId names the
                // column the IN list is built on.
                instance.AssetCategoryMappings.Add(new ArcGISServerAssetCategoryMapping(uow) { ArcGISAssetCategory = "Road", LayerID = "3", FieldId = "ASSET_ID" });
            });
            var map = (MyData.GIS.ArcGISServer.MapControl)provider.GetControl();

            provider.HighlightSelectedAssetList("Road", TwoRoads);

            // The generated application page is read back from disk to check it defines
            // QueryManyIDs.
            Assert.Contains("function QueryManyIDs(", File.ReadAllText(map._applicationPagePath));
            Assert.Equal(GisDatabase.ServerUrl + "/arcgis/rest/services/Assets/MapServer", map.lastParams.ServerURL);
            Assert.Equal("3", map.lastParams.AssetCategory);
            // Each ID is quoted and its apostrophe doubled, SQL-style: O'Neil St becomes 'O''Neil
            // St', and the two are joined with a comma.
            Assert.Equal("ASSET_ID in ('R-1','O''Neil St')", map.lastParams.QueryString);
        }

        [Fact]
        public void ConnectFillsTheUrlTemplateFromTheMappingAndTheAssetsData()
        {
            var register = new AssetRegister();
            // The leading and trailing spaces around North Ward check that the filled value is
            // trimmed before encoding.
            register.Add("Road", "R-1", "uniqueID", "41", "Suburb", " North Ward ");
            register.Add("Road", "R-2", "uniqueID", "42", "Suburb", "South");
            var provider = GisDatabase.Provider<GenericGISProvider, GenericGISProductInstance>(new GenericGISPlugin(), (instance, uow) =>
            {
                // Each braced name is filled per asset: MappingItem1 from the mapping, AssetID
                // from the ID, InternalID from the register's uniqueID, Suburb from the asset's
                // field of that name, UserName from the instance.
                instance.ServerURL = GisDatabase.ServerUrl + "/map?layer={MappingItem1}&id={AssetID}&uid={InternalID}&suburb={Suburb}&user={UserName}";
                instance.UserName = "gis";
                instance.AssetCategoryMappings.Add(new GenericGISAssetCategoryMapping(uow) { AssetCategory = "Road", MappingItem1 = "Roads" });
            });
            provider.AssetRegisterGisFacade = register;

            using (var log = new LogCapture())
            {
                provider.HighlightSelectedAssetList("Road", new List<string> { "R-1", "R-2" });

                // One URL is logged per asset, in list order; R-1 gives uid=41 and suburb
                // North%20Ward, the outer spaces gone and the inner one encoded, while R-2 gives
                // uid=42 and South.
                Assert.Equal(new[]
                {
                    "Attempting to select asset(s) from map at URL: " + GisDatabase.ServerUrl + "/map?layer=Roads&id=R-1&uid=41&suburb=North%20Ward&user=gis",
                    "Attempting to select asset(s) from map at URL: " + GisDatabase.ServerUrl + "/map?layer=Roads&id=R-2&uid=42&suburb=South&user=gis"
                }, log.Messages.FindAll(m => m.StartsWith("Attempting to select")));
            }
        }

        [Fact]
        public void ConnectKeepsAnAmpersandHashOrQuestionMarkInsideTheValueItFills()
        {
            var register = new AssetRegister();
            register.Add("Road", "R#1", "uniqueID", "41", "Suburb", "Who?");
            var provider = GisDatabase.Provider<GenericGISProvider, GenericGISProductInstance>(new GenericGISPlugin(), (instance, uow) =>
            {
                // The template's own ampersands, question mark and fixed zoom=2 must stay as
                // written while only the filled values are encoded.
                instance.ServerURL = GisDatabase.ServerUrl + "/map?layer={MappingItem1}&id={AssetID}&suburb={Suburb}&pwd={Password}&zoom=2";
                instance.Password = "p&ss#1";
                instance.AssetCategoryMappings.Add(new GenericGISAssetCategoryMapping(uow) { AssetCategory = "Road", MappingItem1 = "Roads & Paths" });
            });
            provider.AssetRegisterGisFacade = register;

            using (var log = new LogCapture())
            {
                provider.HighlightSelectedAsset("Road", "R#1");

                // Only the filled values are percent-encoded: Roads & Paths becomes
                // Roads%20%26%20Paths, R#1 becomes R%231, Who? becomes Who%3F and p&ss#1 becomes
                // p%26ss%231.
                Assert.Contains("Attempting to select asset(s) from map at URL: " + GisDatabase.ServerUrl +
                                "/map?layer=Roads%20%26%20Paths&id=R%231&suburb=Who%3F&pwd=p%26ss%231&zoom=2", log.Messages);
            }
        }

        [Fact]
        public void DeletingAGenericMappingKeepsItsInstanceAndItsSettings()
        {
            var plugin = new GenericGISPlugin();
            var provider = GisDatabase.Provider<GenericGISProvider, GenericGISProductInstance>(plugin, (instance, uow) =>
            {
                instance.ServerURL = GisDatabase.ServerUrl + "/map?id={AssetID}";
                instance.AssetCategoryMappings.Add(new GenericGISAssetCategoryMapping(uow) { AssetCategory = "Road", MappingItem1 = "Roads" });
            });
            using (var uow = GisDatabase.Open())
            {
                var instance = (GenericGISProductInstance)plugin.GetProductInstanceByName(provider.DisplayName, uow);
                // The instance is looked up by display name in a new unit of work, and its only
                // mapping is deleted and committed there.
                instance.AssetCategoryMappings[0].Delete();
                uow.CommitChanges();
            }

            using (var uow = GisDatabase.Open())
            {
                var instance = (GenericGISProductInstance)plugin.GetProductInstanceByName(provider.DisplayName, uow);
                // A further unit of work finds the instance still stored with its ServerURL
                // unchanged and no mappings left.
                Assert.NotNull(instance);
                Assert.Equal(GisDatabase.ServerUrl + "/map?id={AssetID}", instance.ServerURL);
                Assert.Empty(instance.AssetCategoryMappings);
            }
        }

        [Fact]
        public void ExponareShowsTheFirstAssetThroughTheInvokerQueryAndSaysMultipleSelectionIsNotSupported()
        {
            var provider = GisDatabase.Provider<ExponareProvider, ExponareProductInstance>(new ExponarePlugin(), (instance, uow) =>
            {
                instance.ServerUrl = GisDatabase.ServerUrl + "/exponare";
                instance.AppicationPage = "/Map.aspx";
                instance.InvokerPage = "/Handlers/GenerateMap.ashx";
                instance.WorkContext = "Assets";
                instance.AssetQueryMappings.Add(new AssetQueryMapping(uow) { AssetCategory = "Road", QueryName = "RoadById", Parameter = "RoadId" });
            });

            using (var log = new LogCapture())
            {
                provider.HighlightSelectedAssetList("Road", new List<string> { "R-1", "R-2" });

                // The address is the server URL followed by the invoker page, then page, Context,
                // QueryName and one numbered parameter pair whose value is the first ID, R-1; R-2
                // is not sent.
                Assert.Contains("Attempting to navigate to " + GisDatabase.ServerUrl +
                                "/exponare/Handlers/GenerateMap.ashx?page=/Map.aspx&Context=Assets&QueryName=RoadById&ParamName0=RoadId&ParamValue0=R-1", log.Messages);
                Assert.Equal("Multiple selection not supported, please only select 1 asset.", provider.GetControl().Tag);
            }
        }

        [Fact]
        public void ExponareEnlightenAndDekhoKeepAnAmpersandOrHashInsideTheAssetIdTheySend()
        {
            var exponare = GisDatabase.Provider<ExponareProvider, ExponareProductInstance>(new ExponarePlugin(), (instance, uow) =>
            {
                instance.ServerUrl = GisDatabase.ServerUrl + "/exponare";
                instance.AppicationPage = "/Map.aspx";
                instance.InvokerPage = "/Handlers/GenerateMap.ashx";
                instance.WorkContext = "Assets";
                instance.AssetQueryMappings.Add(new AssetQueryMapping(uow) { AssetCategory = "Road", QueryName = "RoadById", Parameter = "RoadId" });
            });
            var enlighten = GisDatabase.Provider<EnlightenProvider, EnlightenProductInstance>(new EnlightenPlugin(), (instance, uow) =>
            {
                instance.ServerURL = GisDatabase.ServerUrl + "/enlighten";
                instance.EnlightenAssetCategoryMappings.Add(new EnlightenAssetCategoryMapping(uow) { AssetCategoryName = "Road", Layer = "Roads", Column = "ASSET_ID", IntegrationFunction = "Highlight" });
            });
            var dekho = GisDatabase.Provider<DekhoProvider, DekhoProductInstance>(new DekhoPlugin(), (instance, uow) =>
            {
                instance.ServerURL = GisDatabase.ServerUrl + "/dekho";
                instance.AssetCategoryMappings.Add(new DekhoAssetCategoryMapping(uow) { AssetCategory = "Road", ExternalSystemName = "myData", LayerName = "Roads" });
            });

            using (var log = new LogCapture())
            {
                // All five calls run under one log capture, so each expected line below is looked
                // for among all the messages.
                exponare.HighlightSelectedAsset("Road", "R&1");
                enlighten.HighlightSelectedAssetList("Road", new List<string> { "R&1", "R#2" });
                dekho.HighlightSelectedAssetList("Road", new List<string> { "R&1", "R#2" });
                enlighten.HighlightSelectedAsset("Road", "R&1");
                dekho.HighlightSelectedAssetIntegration("Road", "R&1");

                // Exponare encodes the ampersand in R&1 as %26 in its parameter value.
                Assert.Contains("Attempting to navigate to " + GisDatabase.ServerUrl +
                                "/exponare/Handlers/GenerateMap.ashx?page=/Map.aspx&Context=Assets&QueryName=RoadById&ParamName0=RoadId&ParamValue0=R%261", log.Messages);
                // Enlighten follows every key with ^, the last one included, encoding & as %26 and
                // # as %23; the expected text is passed through Uri so it matches the form the log
                // writes.
                Assert.Contains("Attempting to navigate to URI : " + new Uri(GisDatabase.ServerUrl +
                                "/enlighten/IntegrationLogon.cfm?application=Cysalix&function=Highlight&layer=Roads&column=ASSET_ID&keys=R%261^R%232^&refresh=YES"), log.Messages);
                // Dekho's embedded view gets the IDs joined by commas, each encoded the same way.
                Assert.Contains("Attempting to select asset(s) from map at URL: " + GisDatabase.ServerUrl + "/dekho?externalapplication=myData&externallayer=Roads&externalids=R%261,R%232", log.Messages);
                Assert.Contains("Attempting to navigate to URI : " + new Uri(GisDatabase.ServerUrl +
                                "/enlighten/IntegrationLogon.cfm?application=Cysalix&function=Highlight&layer=Roads&column=ASSET_ID&keys=R%261&refresh=YES"), log.Messages);
                // The integration call uses the dekho: scheme and carries the server URL unencoded
                // as its last parameter, dekhourl.
                Assert.Contains("Attempting to select asset(s) from map at URL: dekho:dekho?action=selection&system=myData&layer=Roads&ids=R%261&dekhourl=" + GisDatabase.ServerUrl + "/dekho", log.Messages);
            }
        }

        [Fact]
        public void IfmShowsTheFirstAssetOnTheApplicationPageByItsLayerAndQueryParameter()
        {
            var provider = GisDatabase.Provider<IFMProvider, IFMProductInstance>(new IFMPlugin(), (instance, uow) =>
            {
                instance.ServerUrl = GisDatabase.ServerUrl + "/emap";
                instance.AppicationPage = "/default.aspx";
                // The layer alias holds a space, and roadid is the query parameter the asset ID is
                // sent under.
                instance.AssetCategoryMappings.Add(new IFMAssetCategoryMapping(uow) { AssetCategory = "Road", LayerAlias = "Road Centrelines", QueryParameterName = "roadid" });
            });

            using (var log = new LogCapture())
            {
                provider.HighlightSelectedAssetList("Road", TwoRoads);

                // The layer alias goes into the URL with its space left as it is, and the first ID
                // fills the mapping's query parameter roadid.
                Assert.Contains("Attempting to navigate to: " + GisDatabase.ServerUrl + "/emap/default.aspx?layer=Road Centrelines&roadid=R-1", log.Messages);
                Assert.Equal("Multiple selection not supported, please only select 1 asset.", provider.GetControl().Tag);
                // The reverse lookup turns the layer alias back into the category Road.
                Assert.Equal("Road", provider.GetAssetCategoryMapping("Road Centrelines"));
            }
        }

        [Fact]
        public void IntraMapsSelectsTheFirstAssetOnItsLayerAlias()
        {
            var provider = GisDatabase.Provider<IntraMapsEmbeddedProvider, IntraMaps8EmbeddedProductInstance>(new IntraMapsEmbeddedPlugin(), (instance, uow) =>
            {
                instance.ApplicationUrl = GisDatabase.ServerUrl + "/IntraMaps80";
                instance.ProjectName = "Assets";
                instance.ModuleName = "Roads";
                // This instance and mapping are the IntraMaps 8 types, while the plug-in class is
                // the same one the desktop test uses.
                instance.AssetCategoryMappings.Add(new IntraMaps8EmbeddedAssetCategoryMapping(uow) { AssetCategory = "Road", LayerAlias = "Roads" });
            });

            using (var log = new LogCapture())
            {
                provider.HighlightSelectedAssetList("Road", TwoRoads);

                // The log names the mapped layer alias and only the first of the two IDs.
                Assert.Contains("Attemping to initialize map with feature selected having layerID = Roads and AssetID =R-1.", log.Messages);
                Assert.Equal("Multiple selection not supported, please only select 1 asset.", provider.GetControl().Tag);
            }
        }

        [Fact]
        public void IntraMapsReverseLinkNamesTheAssetPickedOnTheMapWhenTheRegisterHoldsIt()
        {
            var register = new AssetRegister();
            register.Add("Road", "R-1");
            var provider = GisDatabase.Provider<IntraMapsEmbeddedProvider, IntraMaps8EmbeddedProductInstance>(new IntraMapsEmbeddedPlugin(), (instance, uow) =>
            {
                // Only the mapping is set; the reverse-link path needs no application URL, project
                // or module.
                instance.AssetCategoryMappings.Add(new IntraMaps8EmbeddedAssetCategoryMapping(uow) { AssetCategory = "Road", LayerAlias = "Roads" });
            });
            provider.AssetRegisterGisFacade = register;
            var linked = new List<ReverseLinkEventHandlerArgs>();
            provider.ReverseLinkExecuted += (sender, args) => linked.Add(args);
            var map = (MyData.GIS.IntraMaps8.MapControl)provider.GetControl();

            // Three picks are raised through the map: a registered asset on the mapped layer, an
            // ID the register does not hold, and a layer with no mapping; only the first may reach
            // ReverseLinkExecuted.
            map.reverseLinkeEventFired(map, new ReverseLinkEventHandlerArgs("Roads", "R-1"));
            map.reverseLinkeEventFired(map, new ReverseLinkEventHandlerArgs("Roads", "R-9"));
            map.reverseLinkeEventFired(map, new ReverseLinkEventHandlerArgs("Parks", "R-1"));

            ReverseLinkEventHandlerArgs link = Assert.Single(linked);
            Assert.Equal("R-1", link.AssetId);
            // The link's category is the layer alias, which GetAssetCategoryMapping turns back
            // into Road.
            Assert.Equal("Road", provider.GetAssetCategoryMapping(link.AssetCategory));
        }

        [Fact]
        public void EnquiryWritesTheLinkFileAndStartsTheProgramOnIt()
        {
            string output = Path.Combine(GisDatabase.SharedDirectory, "enquiry-" + Guid.NewGuid().ToString("N") + ".txt");
            string program = Path.Combine(GisDatabase.SharedDirectory, "enquiry.sh");
            // The program is a shell script that writes its arguments to the output file, so the
            // test can read back the command line the plug-in started it with.
            File.WriteAllText(program, "#!/bin/sh\necho \"$@\" > \"" + output + "\"\n");
            // chmod has to finish before the plug-in can start the script, so the test waits for
            // it to exit.
            Process.Start("chmod", "+x \"" + program + "\"").WaitForExit();
            string displayName = null;
            var provider = GisDatabase.Provider<EnquiryProvider, EnquiryProductInstance>(new EnquiryPlugin(), (instance, uow) =>
            {
                instance.ProgramLocation = program;
                instance.ContextName = "Asset Enquiry";
                instance.AssetCategoryMappings.Add(new EnquiryAssetCategoryMapping(uow) { AssetCategory = "Road", LayerAlias = "ROADS" });
                // The display name is captured inside fill, because GisDatabase.Provider sets it
                // before calling fill and the link file is named after it.
                displayName = instance.DisplayName;
            });

            provider.HighlightSelectedAssetIntegration("Road", "R-1");

            // The link file is expected in the temp folder as the instance's display name plus
            // .xml, holding the layer alias as LinkId and the asset ID as both the active and the
            // only selection.
            string linkFile = Path.Combine(Path.GetTempPath(), displayName + ".xml");
            var link = new XmlDocument();
            link.Load(linkFile);
            Assert.Equal("ROADS", link.SelectSingleNode("/LinkDetails/LinkId").InnerText);
            Assert.Equal("R-1", link.SelectSingleNode("/LinkDetails/ActiveSelectionId").InnerText);
            Assert.Equal("R-1", link.SelectSingleNode("/LinkDetails/SelectionIds/SelectionId").InnerText);
            // The script runs on its own, so the output file is polled up to 100 times, 100 ms
            // apart (about ten seconds), until it exists and has content.
            for (int i = 0; i < 100 && !(File.Exists(output) && new FileInfo(output).Length > 0); i++)
            {
                Thread.Sleep(100);
            }
            // The command line carries the context name, the link file's full path and /reuse, in
            // that order.
            Assert.Equal("/context:Asset Enquiry /linkfile:" + linkFile + " /reuse", File.ReadAllText(output).Trim());
        }

        [Fact]
        public void TechnologyOneLinksThroughProAppLinkAndReportsItsComServerMissing()
        {
            var provider = GisDatabase.Provider<RenbeViaProvider, RenbeViaProductInstance>(new RenbeViaPlugin(), (instance, uow) =>
            {
                instance.Server = "localhost";
                // Only the server and database are set; no mapping is stored for this instance.
                instance.Database = "T1";
            });

            // ThrowsAny accepts any exception type, since only the message is checked.
            Exception error = Assert.ThrowsAny<Exception>(() => provider.HighlightSelectedAssetIntegration("Road", "R-1"));

            Assert.Equal("Unable to initialise ProAppLink. Required COM is not registered.", error.Message);
        }

        [Fact]
        public void EnlightenSendsAllAssetsAsTheKeysOfOneLogonLink()
        {
            var provider = GisDatabase.Provider<EnlightenProvider, EnlightenProductInstance>(new EnlightenPlugin(), (instance, uow) =>
            {
                instance.ServerURL = GisDatabase.ServerUrl + "/enlighten";
                instance.EnlightenAssetCategoryMappings.Add(new EnlightenAssetCategoryMapping(uow) { AssetCategoryName = "Road", Layer = "Roads", Column = "ASSET_ID", IntegrationFunction = "Highlight" });
            });

            using (var log = new LogCapture())
            {
                // Both IDs go out in one logon link rather than one per asset.
                provider.HighlightSelectedAssetList("Road", new List<string> { "R-1", "R-2" });

                // Each key is followed by ^, so two IDs give R-1^R-2^, and refresh=YES closes the
                // query.
                Assert.Contains("Attempting to navigate to URI : " + new Uri(GisDatabase.ServerUrl +
                                "/enlighten/IntegrationLogon.cfm?application=Cysalix&function=Highlight&layer=Roads&column=ASSET_ID&keys=R-1^R-2^&refresh=YES"), log.Messages);
            }
        }

        [Fact]
        public void DekhoShowsTheAssetsInTheEmbeddedViewAndLinksOneThroughTheDekhoProtocol()
        {
            var provider = GisDatabase.Provider<DekhoProvider, DekhoProductInstance>(new DekhoPlugin(), (instance, uow) =>
            {
                instance.ServerURL = GisDatabase.ServerUrl + "/dekho";
                instance.AssetCategoryMappings.Add(new DekhoAssetCategoryMapping(uow) { AssetCategory = "Road", ExternalSystemName = "myData", LayerName = "Roads" });
            });

            using (var log = new LogCapture())
            {
                // The list call feeds the embedded view and the single call goes through the
                // dekho: protocol; the log holds exactly these two selection lines, in call order.
                provider.HighlightSelectedAssetList("Road", new List<string> { "R-1", "R-2" });
                provider.HighlightSelectedAssetIntegration("Road", "R-1");

                // The embedded URL joins the IDs with commas under externalids, while the protocol
                // link sends one ID and appends the server URL as dekhourl.
                Assert.Equal(new[]
                {
                    "Attempting to select asset(s) from map at URL: " + GisDatabase.ServerUrl + "/dekho?externalapplication=myData&externallayer=Roads&externalids=R-1,R-2",
                    "Attempting to select asset(s) from map at URL: dekho:dekho?action=selection&system=myData&layer=Roads&ids=R-1&dekhourl=" + GisDatabase.ServerUrl + "/dekho"
                }, log.Messages.FindAll(m => m.StartsWith("Attempting to select")));
            }
        }
    }
}

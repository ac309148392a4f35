/*
 * Loads this test assembly as a plug-in through a minimal manager and checks that the create-new
 * option its Bootstrapper registers is the only plug-in found. Then checks how AddNewResponse
 * merges responses and judges success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Cysalix.Plugin;
using MyData.SupportedPlugin;
using MyData.SupportedPlugin.CreateNew;
using Xunit;

namespace MyData.Tests
{
    public class SupportedPluginTests
    {
        [Fact]
        public void CreateNewPluginIsFoundByItsManager()
        {
            // this test assembly is the plug-in: its bootstrapper registers a create-new option
            var manager = new Manager(typeof(SupportedPluginTests).Assembly.Location);

            // Single fails unless exactly one create-new plug-in was registered; no CRUD plug-in
            // is expected, since the bootstrapper registers none.
            var plugin = Assert.Single(manager.Get<ISupportsCreateNew>());
            Assert.Equal("Council register", plugin.DisplayName);
            Assert.Empty(manager.Get<ICRUDPlugin>());
        }

        [Fact]
        public void AddNewResponseSortsResponsesAndKeepsTheLastMaster()
        {
            var response = new AddNewResponse();
            var first = new Response("myData", AddStage.Add, true, null);
            // The true flag adds the first response as the master.
            response.AddResponse(first, true);

            var other = new AddNewResponse();
            other.AddResponse(new Response("Finance", AddStage.PostAdd, false, "refused"));
            // Merging another AddNewResponse brings in its failed response while the first stays
            // master, so the whole is unsuccessful and lists one failure.
            response.AddResponse(other);

            Assert.False(response.IsSuccessful);
            Assert.Same(first, response.MasterResponse);
            Assert.Equal("refused", Assert.Single(response.FailedResponses).ErrorMessage);
        }

        public class Bootstrapper : IBootstrapper
        {
            public string PluginName { get { return "Council"; } }
            public void Load(IManager manager) { manager.Register<ISupportsCreateNew>(new CouncilRegister()); }
        }

        class CouncilRegister : ISupportsCreateNew
        {
            public string DisplayName { get { return "Council register"; } }
            public bool ContinueOnFail { get { return false; } }
            /// <summary>
            /// Validation returns null, with no errors to report; Add is never reached by these
            /// tests and throws if it is.
            /// </summary>
            public Dictionary<string, string> ValidateAddData(Dictionary<string, object> data, string categoryIdentifier, IEnumerable<ParentAssetForAdd> parentAssets) { return null; }
            public AddResponse Add(Dictionary<string, object> data, object token, string categoryIdentifier, IEnumerable<ParentAssetForAdd> parentAssets) { throw new NotSupportedException(); }
            public void Complete(object token, bool successful) { }
        }

        /// <summary>Loads the one plug-in assembly it is given; keeps no settings.</summary>
        class Manager : BasePluginManager
        {
            /// <summary>
            /// The base is given the assembly's folder, then the one file is loaded directly.
            /// </summary>
            public Manager(string file) : base(Path.GetDirectoryName(file)) { loadAssembly(file); }
            /// <summary>
            /// Every key reads as null, a batch of keys reads as empty, and registered keys are
            /// dropped.
            /// </summary>
            public override string GetValue(string key) { return null; }
            public override Dictionary<string, string> GetValues(IEnumerable<string> keys) { return new Dictionary<string, string>(); }
            public override void RegisterKeys(Dictionary<string, string> keysAndDescription, string pluginName = "MyData") { }
        }
    }
}

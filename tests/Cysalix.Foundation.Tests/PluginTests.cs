/*
 * Compiles a plugin assembly from source into a temporary folder, adds a dll that is not an
 * assembly beside it, and checks that a folder-scanning plugin manager picks up the compiled
 * bootstrapper's plugin and keys. FolderPluginManager loads each path the base class lists in
 * FilePaths and keeps registered keys in a dictionary that the assertions read. The finally block
 * removes the folder whether or not the assertions pass.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cysalix.Plugin;
using Microsoft.CSharp;
using Xunit;

namespace Cysalix.Foundation.Tests
{
    /// <summary>
    /// The compiled source references this test assembly, so its MapPlugin implements this same
    /// interface and Get&lt;ITestPlugin&gt; can find it.
    /// </summary>
    public interface ITestPlugin : IPlugin
    {
        string Name { get; }
    }

    public class PluginTests
    {
        /// <summary>
        /// Loads every dll of the folder, as the program's plugin manager does, and keeps the
        /// registered keys where the program would store them.
        /// </summary>
        private class FolderPluginManager : BasePluginManager
        {
            /// <summary>
            /// Filled only by RegisterKeys; Add throws ArgumentException if the same key is
            /// registered twice.
            /// </summary>
            public readonly Dictionary<string, string> Keys = new Dictionary<string, string>();
            public string KeysPluginName;

            public FolderPluginManager(string folder) : base(folder)
            {
                if (FilePaths == null) return;
                // When the base constructor leaves FilePaths null, nothing is loaded; the
                // missing-folder assertion expects no plugins then.
                foreach (string filePath in FilePaths) loadAssembly(filePath);
            }

            /// <summary>
            /// Throws KeyNotFoundException for a key no bootstrapper registered.
            /// </summary>
            public override string GetValue(string key) { return Keys[key]; }

            public override Dictionary<string, string> GetValues(IEnumerable<string> keys) { return keys.ToDictionary(k => k, k => Keys[k]); }

            public override void RegisterKeys(Dictionary<string, string> keysAndDescription, string pluginName = "MyData")
            {
                KeysPluginName = pluginName;
                foreach (var pair in keysAndDescription) Keys.Add(pair.Key, pair.Value);
            }
        }

        /// <summary>
        /// Registers two MapPlugin instances that Equals treats as equal, with a constant hash
        /// code, so the single-plugin assertion expects the manager to keep one; the two
        /// RegisterKey attributes give the two keys counted later.
        /// </summary>
        private const string bootstrapperSource = @"
using Cysalix.Plugin;
using Cysalix.Foundation.Tests;
[RegisterKey(""GISServer"", ""Address of the map server"")]
[RegisterKey(""GISLayer"", ""Layer shown first"")]
public class Bootstrapper : IBootstrapper
{
    public string PluginName { get { return ""TestMaps""; } }
    public void Load(IManager manager) { manager.Register<ITestPlugin>(new MapPlugin()); manager.Register<ITestPlugin>(new MapPlugin()); }
}
public class MapPlugin : ITestPlugin
{
    public string Name { get { return ""maps""; } }
    public override bool Equals(object other) { return other is MapPlugin; }
    public override int GetHashCode() { return 1; }
}";

        [Fact]
        public void PluginManager_LoadsABootstrapperFromTheFolderAndRegistersItsKeysAndPlugins()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            try
            {
                // Writes TestMaps.dll straight into the folder the manager scans.
                var parameters = new CompilerParameters(new[] { typeof(IPlugin).Assembly.Location, typeof(ITestPlugin).Assembly.Location },
                                                        Path.Combine(folder, "TestMaps.dll"));
                CompilerResults compiled = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, bootstrapperSource);
                Assert.False(compiled.Errors.HasErrors, string.Join("\n", compiled.Errors.Cast<CompilerError>()));
                // A dll that is not an assembly is logged and skipped.
                File.WriteAllText(Path.Combine(folder, "broken.dll"), "not an assembly");

                var manager = new FolderPluginManager(folder);

                Assert.Equal("maps", Assert.Single(manager.Get<ITestPlugin>()).Name);
                Assert.Equal("TestMaps", manager.KeysPluginName);
                Assert.Equal("Address of the map server", manager.GetValue("GISServer"));
                Assert.Equal(2, manager.Keys.Count);
                // A folder that does not exist yields no plugins rather than an exception.
                Assert.Empty(new FolderPluginManager(Path.Combine(folder, "missing")).Get<ITestPlugin>());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}

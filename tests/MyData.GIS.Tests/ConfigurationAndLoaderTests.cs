/*
 * Tests that each plug-in's configuration form saves what is entered in it, and that the plug-in
 * loader sorts plug-ins into working ones and placeholders. The form test runs the same loop for
 * every plug-in in Plugins. It commits a fresh instance under a unique name and opens the form on
 * that name in a nested unit of work. It then types a server URL where the form has such a field,
 * clicks Save, and re-reads the instance from a new unit of work. The loader test builds a
 * throwaway program folder, compiles Host into it, and runs it under mono. It reads one
 * "name|dependencies|message" line per plug-in from the program's standard output.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Microsoft.CSharp;
using MyData.GIS;
using Xunit;

namespace MyData.Tests
{
    public class ConfigurationAndLoaderTests
    {
        /// <summary>
        /// One object per plug-in, shared by every iteration of the form test: the same object
        /// creates the instance, builds the form and later looks the instance up by name.
        /// </summary>
        private static readonly IGisPlugin[] Plugins =
        {
            new MyData.GIS.ArcGISServer.ArcGISServerPlugin(), new MyData.GIS.Generic.GenericGISPlugin(), new MyData.GIS.Exponare.ExponarePlugin(),
            new MyData.GIS.IFM.IFMPlugin(), new MyData.GIS.IntraMaps8.IntraMapsEmbeddedPlugin(), new MyData.GIS.Enquiry.EnquiryPlugin(),
            new MyData.GIS.TechnologyOne.RenbeViaPlugin(), new MyData.GIS.Enlighten.EnlightenPlugin(), new MyData.GIS.Dekho.DekhoPlugin(),
            new MyData.GIS.IntraMaps.IntraMapsEmbeddedPlugin(), new MyData.GIS.MapXtreme.MapInfoPlugin()
        };

        /// <summary>
        /// Depth-first walk of the whole control tree in pre-order: a match is yielded before its
        /// own descendants, so for children A (holding A1) and B the order is A, A1, B.
        /// DesktopPluginTests also uses it, which is why it is internal.
        /// </summary>
        internal static IEnumerable<T> ControlsOf<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T) yield return (T)control;
                // Recurses into every child whether or not it matched, so controls nested in
                // panels or group boxes are found too.
                foreach (T inner in ControlsOf<T>(control)) yield return inner;
            }
        }

        /// <summary>
        /// The admin's wizard opens each plug-in's form on a new instance in a nested unit of work
        /// with the register's asset categories; Save keeps the server address typed in and a
        /// mapping for each category.
        /// </summary>
        [Fact]
        public void EachPluginsConfigurationFormOpensOnItsInstanceAndSavesItsSettingsAndAMappingForEachCategory()
        {
            // Two categories, so every form except the TechnologyOne one is expected to show two
            // mapping rows and save two mappings.
            var categories = new Dictionary<string, string> { { "Roads", "Road" }, { "Parks", "Park" } };
            foreach (IGisPlugin plugin in Plugins)
            {
                // A 32-digit hex suffix makes the name unique per plug-in and per run, so
                // GetProductInstanceByName finds exactly this instance.
                string name = "Config " + Guid.NewGuid().ToString("N");
                bool notified = false, serverUrlTyped = false;
                using (UnitOfWork uow = GisDatabase.Open())
                {
                    // Committed before the form opens so the instance exists in the database; the
                    // form is handed only its name and the nested unit of work.
                    plugin.CreateProductInstance(uow).DisplayName = name;
                    uow.CommitChanges();
                    using (var nested = new GisNestedUnitOfWork(uow))
                    using (ProductInstanceForm form = plugin.GetConfigurationControl())
                    {
                        form.NotifyClose += (sender, e) => notified = true;
                        form.InitializeProductInstanceView(nested, name, categories, new AssetRegister());
                        form.Show();
                        // Processes pending window messages after Show so the form is in its shown
                        // state before its controls are searched.
                        Application.DoEvents();
                        // Not every form has a field with this name; the flag limits the later
                        // ServerUrl check to forms where one was typed into.
                        foreach (TextEdit serverUrl in ControlsOf<TextEdit>(form).Where(t => t.Name == "textEditServerURL"))
                        {
                            serverUrl.Text = GisDatabase.ServerUrl + "/" + plugin.ProductName;
                            serverUrlTyped = true;
                        }
                        // Null when the form has no grid, in which case the row count is taken as
                        // 0; SingleOrDefault throws if a form has more than one grid.
                        GridControl grid = ControlsOf<GridControl>(form).SingleOrDefault();
                        // The TechnologyOne form is expected to offer no mapping rows; every other
                        // form offers one per category, that is 2.
                        Assert.Equal(plugin is MyData.GIS.TechnologyOne.RenbeViaPlugin ? 0 : 2, grid == null ? 0 : ((IList)grid.DataSource).Count);
                        // Single throws unless exactly one button is captioned "Save".
                        ControlsOf<SimpleButton>(form).Single(b => b.Text == "Save").PerformClick();
                    }
                }
                // Checked after the form is disposed, so a Save that never raised NotifyClose
                // fails here; the message names the plug-in.
                Assert.True(notified, plugin.ProductName);
                // A new unit of work reads what Save stored, not objects cached by the nested one.
                using (UnitOfWork uow = GisDatabase.Open())
                {
                    IProductInstance instance = plugin.GetProductInstanceByName(name, uow);
                    // IgnoreCase is needed because instance classes spell the property either
                    // ServerUrl or ServerURL.
                    PropertyInfo serverUrl = instance.GetType().GetProperty("ServerUrl", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (serverUrlTyped)
                    {
                        Assert.Equal(GisDatabase.ServerUrl + "/" + plugin.ProductName, serverUrl.GetValue(instance, null));
                    }
                    // The mapping collection is found by its type rather than its name: the first
                    // public property whose type derives from XPBaseCollection, whatever the class
                    // calls it (AssetCategoryMappings, AssetQueryMappings,
                    // EnlightenAssetCategoryMappings).
                    var mappings = (ICollection)instance.GetType().GetProperties().First(p => typeof(XPBaseCollection).IsAssignableFrom(p.PropertyType)).GetValue(instance, null);
                    Assert.Equal(plugin is MyData.GIS.TechnologyOne.RenbeViaPlugin ? 0 : 2, mappings.Count);
                }
            }
        }

        /// <summary>
        /// Source of the console program the loader test compiles. Main registers an
        /// AssemblyResolve handler that looks for "&lt;simple name&gt;.dll" in args[0], so
        /// MyData.GIS and MyData.Util resolve even though they are not in the program folder. The
        /// handler returns null when no such file exists. Load is NoInlining so the JIT does not
        /// need those assemblies while compiling Main, before the handler is in place. For each
        /// plug-in it prints the product name, CheckDependencies, and the placeholder message
        /// (empty for a real plug-in).
        /// </summary>
        private const string Host = @"
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using MyData.GIS;
using MyData.Util;

static class Host
{
    static void Main(string[] args)
    {
        AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
        {
            string path = Path.Combine(args[0], new AssemblyName(e.Name).Name + "".dll"");
            return File.Exists(path) ? Assembly.LoadFrom(path) : null;
        };
        Load(args);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static void Load(string[] args)
    {
        MDUtilities.MDPSharedDirPath = args[1];
        MDUtilities.MDPConfigFilePath = args[2];
        foreach (IGisPlugin plugin in new GisAssemblyManager().LoadGisAssemblies(args.Skip(3).ToList()))
        {
            var placeholder = plugin as GISNullPlugin;
            Console.WriteLine(plugin.ProductName + ""|"" + plugin.CheckDependencies() + ""|"" + (placeholder == null ? """" : placeholder.GetMessage()));
        }
    }
}";

        /// <summary>
        /// Builds an .exe when the output name ends with ".exe" and a library otherwise; on any
        /// compiler error the test fails, listing all errors, one per line.
        /// </summary>
        private static void Compile(string output, string source, params string[] references)
        {
            var parameters = new CompilerParameters(references, output) { GenerateExecutable = output.EndsWith(".exe") };
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
            Assert.False(results.Errors.HasErrors, string.Join(Environment.NewLine, results.Errors.Cast<CompilerError>()));
        }

        /// <summary>
        /// A program started from a folder of plug-ins (as MyData.exe from its own) loads those the
        /// licence names, at the GIS core's version, and shows a placeholder for one built for
        /// another version and for those whose map engine is not licensed on this machine.
        /// </summary>
        [Fact]
        public void TheLoaderKeepsALicensedPluginSkipsAnUnlicensedOneAndPutsAPlaceholderForAnOutdatedOne()
        {
            // The folder the GIS core was loaded from, which is where the plug-in DLLs are copied
            // from.
            string built = Path.GetDirectoryName(typeof(GisDatabase).Assembly.Location);
            string folder = Path.Combine(GisDatabase.SharedDirectory, "Program" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Generic is copied but not named on the command line, and the expected output has no
            // line for it: only the named assemblies are loaded.
            foreach (string plugin in new[] { "MyData.GIS.Dekho.dll", "MyData.GIS.Generic.dll", "MyData.GIS.IntraMaps.dll", "MyData.GIS.ArcGISEngine.dll", "MyData.GIS.MapXtreme.dll" })
            {
                File.Copy(Path.Combine(built, plugin), Path.Combine(folder, plugin));
            }
            Compile(Path.Combine(folder, "MyData.GIS.Outdated.dll"), "[assembly: System.Reflection.AssemblyVersion(\"9.9.0.0\")]");
            Compile(Path.Combine(folder, "GisHost.exe"), Host, "System.dll", "System.Core.dll",
                    Path.Combine(built, "MyData.GIS.dll"), Path.Combine(built, "MyData.Util.dll"));

            // Arguments to the host: its own path, then args[0] = build folder, args[1] = shared
            // directory, args[2] = configuration file, then the five assembly names read through
            // args.Skip(3). Paths are quoted in case they contain spaces.
            var start = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" \"{2}\" \"{3}\" MyData.GIS.Dekho MyData.GIS.Outdated MyData.GIS.IntraMaps MyData.GIS.ArcGISEngine MyData.GIS.MapXtreme",
                Path.Combine(folder, "GisHost.exe"), built, GisDatabase.SharedDirectory, MyData.Util.MDUtilities.MDPConfigFilePath))
            {
                // UseShellExecute must be false to redirect standard output; the working directory
                // is the plug-in folder, as for a program started from its own folder.
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = folder
            };
            using (Process host = Process.Start(start))
            {
                // Output is read to the end before waiting, so a full pipe cannot block the child;
                // the wait allows 60 000 ms.
                string output = host.StandardOutput.ReadToEnd();
                Assert.True(host.WaitForExit(60000));
                // The working plug-ins come first, then the placeholders: the ones of other versions,
                // then those whose engine has no licence here; each in the order of the folder's files.
                string[] loaded = output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToArray();
                // Sorting the first two lines makes the check independent of the order of the two
                // working plug-ins.
                Assert.Equal(new[] { "DMS IntraMaps|True|", "ESRI Dekho|True|" }, loaded.Take(2).OrderBy(l => l));
                Assert.Equal("Outdated|False|Failed to load due to version mismatch", loaded[2]);
                Assert.Equal(new[] { "ESRI ArcGIS Engine|False|Failed to load due to dependency", "MapInfo MapXtreme|False|Failed to load due to dependency" },
                             loaded.Skip(3).OrderBy(l => l));
            }
        }
    }
}

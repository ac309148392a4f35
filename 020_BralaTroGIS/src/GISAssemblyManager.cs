/*
 * Finds assemblies named MyData.GIS.*.dll in the application startup folder and loads only the
 * licensed ones whose major and minor version match this assembly's. For each loaded assembly it
 * runs a database schema update and instantiates its IGisPlugin type. Plugins that pass
 * CheckDependencies come first in the returned list. GISNullPlugin placeholders follow them for
 * version mismatches, load errors and dependency failures. LoadGisAssemblies creates pluginList,
 * so it must run before CleanupGisAssemblies or Dispose walks that list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using log4net;

namespace MyData.GIS
{
    public class GisAssemblyManager : IDisposable, IGisAssemblyManager
    {
        /// <summary>
        /// Created afresh by each LoadGisAssemblies call; the cleanup methods iterate whatever the
        /// last load produced.
        /// </summary>
        private List<IGisPlugin> pluginList;

        private static readonly ILog logger = LogManager.GetLogger(typeof(GisAssemblyManager));

        public Version GisVersion { get; set; }

        /// <summary>
        /// Calls UnInitialize on every entry, including placeholders, whose UnInitialize does
        /// nothing.
        /// </summary>
        public void CleanupGisAssemblies()
        {
            foreach (IGisPlugin plugin in pluginList)
            {
                plugin.UnInitialize();
            }
        }

        public GisAssemblyManager()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            AssemblyName assemblyName = assembly.GetName();
            // Plugins are compared against the executing assembly's version, not against the
            // application's.
            GisVersion = assemblyName.Version;
        }

        public virtual List<IGisPlugin> LoadGisAssemblies(List<string> licenseList)
        {
            pluginList = new List<IGisPlugin>();

            // GetGisUnitOfWork returns null when the shared directory is missing; the manager then
            // returns an empty list without scanning any files.
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                if (uow != null)
                {
                    //Load all assemblies from file names

                    String[] gisDllFileNames;

                    String directory = Application.StartupPath;
                    gisDllFileNames = Directory.GetFiles(directory, "MyData.GIS.*.dll");

                    // Slots are indexed by file position; skipped or failed files leave their slot
                    // null, and those slots are filtered out later.
                    var gisPluginArray = new IGisPlugin[gisDllFileNames.Length];

                    var nullPluginList = new List<IGisPlugin>();

                    logger.InfoFormat("Found {0} GIS plugin dlls", gisDllFileNames.Length);
                    int prefixIndex = 0;
                    for (int i = 0; i < gisDllFileNames.Length; i++)
                    {
                        prefixIndex = 0;
                        // assemblyName starts with no Name, so a failure inside GetAssemblyName
                        // leaves Name null and prefixIndex 0; the general catch then falls back to
                        // the file name.
                        Version version = new Version();
                        string fileName = Path.GetFileName(gisDllFileNames[i]);
                        AssemblyName assemblyName = new AssemblyName();
                        Type type = null;
                        try
                        {
							logger.InfoFormat("Attempt to load assembly: {0}", gisDllFileNames[i]);
                            assemblyName = AssemblyName.GetAssemblyName(gisDllFileNames[i]);
                            // Unlicensed assemblies are skipped silently, with no placeholder; the
                            // license list holds simple assembly names.
                            if (!licenseList.Contains(assemblyName.Name))
                            {
                                continue;
                            }
                            // Start of the short name used for placeholders; for example,
                            // "MyData.GIS.Roads" yields "Roads".
                            prefixIndex = assemblyName.Name.LastIndexOf('.') + 1;
                            var myAssembly = Assembly.Load(assemblyName);
                            version = myAssembly.GetName().Version;
                            // Only major and minor must match. For example, a manager at 5.2.1
                            // accepts a plugin at 5.2.7 but turns one at 5.3.0 into a
                            // version-mismatch placeholder.
                            int majorIndex = GisVersion.Major.CompareTo(version.Major);
                            int minorIndex = GisVersion.Minor.CompareTo(version.Minor);
                            if (majorIndex == 0 && minorIndex == 0)
                            {
                                if (myAssembly != null)
                                {
                                    Type[] allTypes = myAssembly.GetTypes();
                                    // Each matching type triggers the schema update, and type ends
                                    // up holding the last match. If no type matches, type stays
                                    // null and the assembly yields neither a plugin nor a
                                    // placeholder.
                                    foreach (Type t in allTypes.Where(t => typeof(IGisPlugin).IsAssignableFrom(t)))
                                    {
                                        type = t;

                                        Cysalix.Data.Database.XPO.XpoUtilities.UpdateDatabaseSchema(uow.Connection, myAssembly);

                                    }
                                }
                            }
                            else
                            {
                                //create a null plugin object that has the warning panel only.
                                nullPluginList.Add(
                                    new GISNullPlugin(assemblyName.Name.Substring(prefixIndex), "Failed to load due to version mismatch")
                                    );
                                logger.InfoFormat("Version mismatch in assembly: {0}", fileName);
                                continue;
                            }
                        }
                        catch (ReflectionTypeLoadException optionalVariable)
                        {
                            // GetAssemblyName has already succeeded here, so assemblyName.Name is
                            // set and the short name is well formed.
                            nullPluginList.Add(
                                new GISNullPlugin(assemblyName.Name.Substring(prefixIndex), optionalVariable.Message)
                                );
                            foreach (var exception in optionalVariable.LoaderExceptions)
                            {
                                logger.Warn("Error loading type in assembly", exception);
                            }
                            continue;
                        }
                        catch (Exception ex)
                        {
                            nullPluginList.Add(
                                new GISNullPlugin((assemblyName.Name ?? fileName).Substring(prefixIndex), ex.Message)
                            );
                            logger.Warn("Error loading assembly", ex);
                            continue;
                        }

                        //Instantiate the plugin object
                        try
                        {
                            if (type != null)
                            {
                                // Instantiation failures are only logged below and get no
                                // placeholder.
                                gisPluginArray[i] = (IGisPlugin)Activator.CreateInstance(type);
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Warn(String.Format("Failed to create an instance of {0}", type), ex);
                        }
                    }

                    //remove any empty plugins
                    gisPluginArray = gisPluginArray.Where(plugin => plugin != null).ToArray();

                    if (gisPluginArray != null)
                    {
                        if (gisPluginArray.Count() > 0)
                        {
                            try
                            {
                                // An exception from one CheckDependencies call leaves the loop, so
                                // the plugins after it are neither added nor given placeholders.
                                foreach (IGisPlugin plugin in gisPluginArray)
                                {
                                    if (plugin.CheckDependencies())
                                    {
                                        pluginList.Add(plugin);
                                    }
                                    else
                                    {
                                        nullPluginList.Add(
                                            new GISNullPlugin(plugin.ProductName, "Failed to load due to dependency")
                                            );
                                    }
                                }
                            }

                            catch (Exception ex)
                            {
                                logger.Debug(ex.Message);
                            }
                        }

                    }

                    if (nullPluginList != null && nullPluginList.Count > 0)
                    {

                        // Placeholders go after the working plugins, so callers see them last.
                        pluginList.AddRange(nullPluginList.ToArray());
                    }
                    return pluginList;
                }
                return pluginList;

            }
        }

        public void Dispose()
        {
            CleanupGisAssemblies();
        }
    }
}

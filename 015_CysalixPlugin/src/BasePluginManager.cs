using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using log4net;

namespace Cysalix.Plugin
{
    /// <summary>
    /// This is the base plugin manager
    /// </summary>
    public abstract class BasePluginManager : IManager
    {
        #region Properties/Members/Constructor

        /// <summary>
        /// Instance of the logger
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(BasePluginManager));

        /// <summary>
        /// Main plugin storage
        /// </summary>
        private readonly Dictionary<Type, IList> plugins = new Dictionary<Type, IList>();

        private const string pluginSearchPattern = "*.dll";

        protected string[] FilePaths;

        /// <summary>
        /// Constructor using plugin folder path
        /// </summary>
        /// <param name="pluginFolderPath"></param>
        public BasePluginManager(string pluginFolderPath)
        {
            // A missing folder leaves FilePaths null, so code reading it must check for null
            // before iterating.
            if (!validateFolder(pluginFolderPath))
            {
                logger.Debug("Manager created with no assemblies loaded.");
                return;
            }

            SearchOption searchOption = SearchOption.AllDirectories;

            // Subfolders are searched too, so every dll in the tree counts, including shared
            // libraries that hold no bootstrapper.
            var files = Directory.GetFiles(pluginFolderPath, pluginSearchPattern, searchOption);
            logger.InfoFormat("Found {0} dlls in plugin directory {1}.", files.Length, pluginFolderPath);
            this.FilePaths = files;
        }

        #endregion

        #region IManager interface

        /// <summary>
        /// Get key & value from DB
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public abstract string GetValue(string key);

        /// <summary>
        /// Look for keys paramter in db
        /// </summary>
        /// <param name="keys"></param>
        /// <returns>returns tuple of key & corresponding value</returns>
        public abstract Dictionary<string, string> GetValues(IEnumerable<string> keys);

        /// <summary>
        /// Register keys into database
        /// </summary>
        /// <param name="keysAndDescription">key and description to persist</param>
        public abstract void RegisterKeys(Dictionary<string, string> keysAndDescription, string pluginName = "MyData");

        #endregion

        #region Methods

        /// <summary>
        /// Add a plugin to the manager
        /// </summary>
        /// <typeparam name="T">Type stored under</typeparam>
        /// <param name="plugin">Plugin instance</param>
        public void Register<T>(T plugin) where T : IPlugin
        {
            var type = typeof(T);

            // The list is keyed by the type argument, not the runtime type, so one instance
            // registered as two interfaces sits in two lists.
            if (!plugins.ContainsKey(type)) plugins.Add(type, new List<T>());

            var typedList = plugins[type];

            // Duplicates are judged by the plugin's own equality; a repeat is logged and skipped
            // rather than thrown.
            if (!typedList.Contains(plugin))
            {
                typedList.Add(plugin);
                var message = String.Format("'{0}' registered as '{1}'.", plugin.GetType(), type);
                logger.Debug(message);
            }
            else
            {
                var message = String.Format("'{0}' is already registered as '{1}'.", plugin.GetType(), type);
                logger.Info(message);
            }
        }


        /// <summary>
        /// Get all plugins of a certain type
        /// </summary>
        /// <typeparam name="T">Type of items to retrieve</typeparam>
        /// <returns>All plugin instances of Type T</returns>
        public IEnumerable<T> Get<T>() where T : IPlugin
        {
            if (!plugins.ContainsKey(typeof(T)))
            {
                string message = String.Format("No plugin of type '{0}' is currently registered.", typeof(T));
                logger.Info(message);
                // An unknown type yields an empty sequence, never null.
                return new T[] { };
            }
            
            // The stored list was created as a List<T> under typeof(T), so this cast always
            // succeeds; callers get the live list, not a copy.
            return (IEnumerable<T>)plugins[typeof(T)];
        }

        /// <summary>
        /// Attempts to load plugin assembly from file path using bootstrapper
        /// </summary>
        /// <param name="filePath">Path to assembly to load</param>
        protected void loadAssembly(string filePath)
        {
            try
            {
                logger.InfoFormat("Loading {0}", filePath);
                // LoadFrom keeps the file locked and the assembly loaded for the life of the app
                // domain, even when no bootstrapper is found.
                var pluginAssembly = Assembly.LoadFrom(filePath);
                Type bootstraperType = findBootstrapper(pluginAssembly);

                if (bootstraperType == null)
                {
                    logLoadFailed(filePath, "No bootstrapper found in assembly.");
                    return;
                }
                logger.DebugFormat("Loading {0} via {1}", pluginAssembly.GetName().Name, bootstraperType.Name);
                
                loadBootstrapper(bootstraperType);
                logger.InfoFormat("{0} loaded successfully", pluginAssembly.GetName().Name);
                    
            }
            catch (ReflectionTypeLoadException ex)
            {
                // Only the first loader exception is reported; the rest are dropped from the log.
                logLoadFailed(filePath, ex.LoaderExceptions[0].Message);
            }
            catch (Exception ex)
            {
                logLoadFailed(filePath, ex.Message);
            }
        }

        /// <summary>
        /// Used to log failed load plugins assemblies
        /// </summary>
        /// <param name="filePath">Plugin assembly file path</param>
        /// <param name="reason">Reason loading failed</param>
        static void logLoadFailed(string filePath, string reason)
        {
            // Index 1 is the newline and is used twice to put the reason on its own indented line.
            logger.ErrorFormat("Plugin assembly '{0}' failed to load.{1}\t\t\t\t\t\t\t\tFailed Reason:{1}\t\t\t\t\t\t\t\t\t{2}", filePath, Environment.NewLine, reason);
        }

        /// <summary>
        /// Finds types that implement IBootstrapper
        /// </summary>
        /// <param name="assembly">Assembly to look for bootstrapper in</param>
        /// <returns>Bootstraper type if found</returns>
        static Type findBootstrapper(Assembly assembly)
        {
            Type[] types = assembly.GetTypes();
            foreach (Type type in types)
            {
                // The first matching type wins; abstract types and interfaces assignable to
                // IBootstrapper are skipped.
                if (isBootstraper(type)) return type;
            }
            return null;
        }

        /// <summary>
        /// Loads a bootstrapper
        /// </summary>
        /// <param name="type">Type of bootstrapper to load</param>
        void loadBootstrapper(Type type)
        {
            var bootstrapper = (IBootstrapper)Activator.CreateInstance(type);

            RegisterKeyAttribute[] keyAttributes = (RegisterKeyAttribute[])Attribute.GetCustomAttributes(bootstrapper.GetType(), typeof(RegisterKeyAttribute));
            Dictionary<string, string> keysAndDescription = new Dictionary<string, string>();
            if (keyAttributes != null && keyAttributes.Length > 0)
            {
               foreach (RegisterKeyAttribute keyAttribute in keyAttributes)
               {
                   // Two attributes with the same key make Add throw, which aborts loading before
                   // Load runs; the error lands in loadAssembly's catch.
                   keysAndDescription.Add(keyAttribute.Key, keyAttribute.Description);
               }

               // Keys are registered before Load, so a plugin can read its settings during Load;
               // IsInternal and IsProtected are not passed on.
               RegisterKeys(keysAndDescription, bootstrapper.PluginName);
            }

            // A failure inside the plugin's own Load is logged here, so loadAssembly still reports
            // the assembly as loaded successfully.
            try
            {
                bootstrapper.Load(this);
            }
            catch (Exception ex)
            {
                logger.ErrorFormat("Error in Plugin Manager loadBootstrapper {0}", ex.Message);
            }
        }


        /// <summary>
        /// Checks if the type implements IBootstrapper
        /// </summary>
        /// <param name="type">Type to check</param>
        /// <returns>True if is a bootstrapper</returns>
        static bool isBootstraper(Type type)
        {
            return typeof(IBootstrapper).IsAssignableFrom(type) && !type.IsAbstract;
        }

        /// <summary>
        /// Checks if a path string is a valid folder path
        /// </summary>
        /// <param name="folderPath">Path string to check</param>
        /// <returns>True if valid folder path</returns>
        static bool validateFolder(string folderPath)
        {
            if (!Directory.Exists(folderPath))
            {
                var message = String.Format("'{0}' is not a valid folder path.", folderPath);
                logger.Error(message);
                return false;
            }
            return true;
        }
        #endregion
    }
}

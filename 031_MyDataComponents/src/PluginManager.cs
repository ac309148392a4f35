/*
 * Plugin manager that loads every assembly the base class lists in FilePaths for the given plugin
 * folder. Variable lookups and key registrations required by the base class are handed straight to
 * the supplied IVariableManagerService. The service is stored before any assembly is loaded.
 */
using MyData.Components.Services;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Cysalix.Plugin;

namespace MyData.Components
{
    public class PluginManager : BasePluginManager
    {
        private IVariableManagerService variableMangerService;

        public PluginManager(string pluginFolderPath, IVariableManagerService managerService)
            : base(pluginFolderPath)
        {
            variableMangerService = managerService;
            // FilePaths can be null, in which case no assembly is loaded.
            if (FilePaths != null)
            {
                foreach (string filePath in FilePaths)
                {
                    loadAssembly(filePath);
                }
            }
        }

        public override string GetValue(string key)
        {
            return variableMangerService.GetValue(key);
        }

        public override Dictionary<string, string> GetValues(IEnumerable<string> keys)
        {
            return variableMangerService.GetValues(keys);
        }
        public override void RegisterKeys(Dictionary<string, string> keysAndDescription, [Optional]string pluginName)
        {
            variableMangerService.RegisterKeys(keysAndDescription, pluginName);

        }
    }
}

using System.Collections.Generic;
using System.Linq;

namespace Cysalix.Plugin
{
    /// <summary>
    ///  This is the interface for the plugin manager
    /// </summary>
    public interface IManager
    {
        /// <summary>
        /// Registers the given plugin as the given type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="plugin"></param>
        void Register<T>(T plugin) where T : IPlugin;

        /// <summary>
        /// Gets all plugins of the given type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        IEnumerable<T> Get<T>() where T : IPlugin;

        /// <summary>
        /// Get key-value from db
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        string GetValue(string key);

        /// <summary>
        /// Get keys and values from db
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        Dictionary<string, string> GetValues(IEnumerable<string> keys);

        /// <summary>
        /// Register keys to db
        /// </summary>
        /// <param name="keysAndDescription"></param>
        /// <param name="pluginName"></param>
        void RegisterKeys(Dictionary<string, string> keysAndDescription, string pluginName = "MyData");
    }
}

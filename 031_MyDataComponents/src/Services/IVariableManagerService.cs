/*
 * Contract for string variables: keys are registered from a type or from a key-to-description
 * dictionary, values are read singly or in batches, plugins are updated, and a cache is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace MyData.Components.Services
{
    /// <summary>
    /// Interface defination for variable manager service.
    /// </summary>
    public interface IVariableManagerService
    {
        string GetValue(string key);

        Dictionary<string, string> GetValues(IEnumerable<string> keys);

        void RegisterKeyFromType(Type targetType);

        /// <summary>
        /// The plugin name and the connection default to null, so callers may omit them.
        /// </summary>
        void RegisterKeys(Dictionary<string, string> keysAndDescription, string pluginName = null, DbConnection dbConnection = null);

        bool UpdatePlugin(string key, string value, DbConnection connection = null);

        List<VariableEntity> GetAllValues();

        void RefreshCache(DbConnection dbConnection = null);
    }
}

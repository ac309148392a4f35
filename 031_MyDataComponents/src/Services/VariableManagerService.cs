#region Using Directives

using Cysalix.Data.Database;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Transactions;
using log4net;
using Cysalix.Plugin;
using PostSharp.Aspects;

#endregion

namespace MyData.Components.Services
{
    /// <summary>
    /// Service to provide database manager functionality
    /// </summary>
    public class VariableManagerService : IVariableManagerService, IDBFactory
    {
        /// <summary>
        /// One cache shared by every instance in the process. Null means it has not been loaded
        /// yet, and that sends the next LoadAllValues into a full reload.
        /// </summary>
        private static List<VariableEntity> allPluginKeys = null;

        // log4net logger
        private static readonly ILog logger = LogManager.GetLogger(typeof(VariableManagerService));

        /// <summary>
        /// Database Service
        /// </summary>
        /// <value>Database Service</value>
        public IDatabaseService DatabaseService { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="databaseService">IDatabaseService</param>
        /// <param name="skipLoad">Set whether to load all the key's or not</param>
        public VariableManagerService(IDatabaseService databaseService, bool skipLoad = false)
        {
            DatabaseService = databaseService;
            // With skipLoad the shared cache is left as it is, so it stays null until some other
            // instance, RefreshCache or the first call that reads it loads it.
            if (!skipLoad) { LoadAllValues(); }
        }

        [RefreshCacheAttribute]
        public void RefreshCache(DbConnection dbConnection = null)
        {
            // Clearing the cache first makes LoadAllValues rebuild the whole list. The value-only
            // refresh would miss rows added to the table since the last load.
            var previousKeys = allPluginKeys;
            allPluginKeys = null;
            LoadAllValues();
            if (previousKeys != null)
            {
                foreach (VariableEntity item in allPluginKeys)
                {
                    VariableEntity previous = previousKeys.FirstOrDefault(p => p.Key == item.Key);
                    if (previous != null)
                    {
                        item.Description = previous.Description;
                        item.PluginName = previous.PluginName;
                        item.IsInternal = previous.IsInternal;
                        item.IsProtected = previous.IsProtected;
                    }
                }
            }
        }
        
        /// <summary>
        /// Retrieve a value by the key
        /// </summary>
        /// <param name="key">Key to retrieve</param>
        /// <returns>The values associated to the key. Null if not found</returns>
        public string GetValue(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("Key cannot be null or empty", "key");
            }
            var kMVariableVal = GetValues(new[] { key });
            try
            {
                // An empty dictionary yields null here, so an unknown key returns null.
                return kMVariableVal.Values.FirstOrDefault();
            }
                
            catch (KeyNotFoundException)
            {
                return "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Retrieve a group of values by keys
        /// </summary>
        /// <param name="keys">The list of key to retrieve</param>
        /// <returns>A dictionary with the matching keys</returns>
        public Dictionary<string, string> GetValues(IEnumerable<string> keys)
        {
            if(keys == null)
            {
                throw new ArgumentException("Keys cannot be null", "keysAndDescription");
            }

            // A cache not loaded yet is loaded in full. After that each call reads the whole table
            // again but only refreshes the values of keys already cached. Rows added to the table
            // since the last full load stay invisible here.
            LoadAllValues();

            // Requested keys that are not cached are dropped from the result. A key repeated in
            // the input makes ToDictionary throw.
            return keys.Select(key => allPluginKeys.Where(r => r.Key == key).FirstOrDefault())
                .Where(pair => pair != null)
                .ToDictionary(pair => pair.Key, pair => pair.Value);
        }

        public void RegisterKeyFromType(Type targetType)
        {
            RegisterKeyAttribute[] registerKeyAttribs = (RegisterKeyAttribute[])Attribute.GetCustomAttributes(targetType, typeof(RegisterKeyAttribute));
            var unexistedKeys = new Dictionary<string, string>();

            if (registerKeyAttribs != null && registerKeyAttribs.Length > 0)
            {
                if (allPluginKeys == null) { LoadAllValues(); }
                foreach (RegisterKeyAttribute keyAttribute in registerKeyAttribs)
                {
                    VariableEntity foundPair = allPluginKeys.Where(k => k.Key == keyAttribute.Key).FirstOrDefault();
                    if(foundPair == null)
                    {
                        // If the type carries two attributes with the same uncached key, Add
                        // throws.
                        unexistedKeys.Add(keyAttribute.Key, keyAttribute.Description);
                    }
                    else if (foundPair.Description == null && foundPair.PluginName == null)
                    {
                        foundPair.Description = keyAttribute.Description;
                        foundPair.PluginName = "Cysalix";
                        foundPair.IsInternal = keyAttribute.IsInternal;
                        foundPair.IsProtected = keyAttribute.IsProtected;
                    }
                }
                // Only keys missing from the cache are inserted. Keys whose rows already exist
                // just get their metadata filled in above.
                if(unexistedKeys.Count > 0)
                {
                    CreateKeysInDatabase(unexistedKeys, "Cysalix", false, null);
                    foreach (RegisterKeyAttribute keyAttribute in registerKeyAttribs)
                    {
                        if (!unexistedKeys.ContainsKey(keyAttribute.Key))
                            continue;
                        VariableEntity created = allPluginKeys.FirstOrDefault(k => k.Key == keyAttribute.Key);
                        if (created != null)
                        {
                            created.IsInternal = keyAttribute.IsInternal;
                            created.IsProtected = keyAttribute.IsProtected;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Register new variable keys by providing key/value pairs
        /// </summary>
        /// <param name="keysAndDescription"></param>
        /// <param name="connection"></param>
        [RefreshCacheAttribute]
        public void RegisterKeys(Dictionary<string, string> keysAndDescription, [System.Runtime.InteropServices.Optional] string pluginName, DbConnection dbConnection = null)
        {
            //get plugin’s KeyValuePair which not exist in database yet
            var unexistedKeys = new Dictionary<string, string>();
            // Null or empty input returns before anything is looked up or written.
            if (keysAndDescription == null || keysAndDescription.Count == 0)
            {
                return;
            }
            if (allPluginKeys == null) { LoadAllValues(dbConnection); }
            foreach (KeyValuePair<string, string> pair in keysAndDescription)
            {
                VariableEntity foundPair = allPluginKeys.Where(k => k.Key == pair.Key).FirstOrDefault();
                if (foundPair == null)
                {
                    unexistedKeys.Add(pair.Key, pair.Value);
                }
                else if (foundPair.Description == null && foundPair.PluginName == null)
                {
                    foundPair.Description = pair.Value;
                    foundPair.PluginName = pluginName;
                }
            }

            //Create keys that not in database
            if (unexistedKeys.Count > 0)
            {
                CreateKeysInDatabase(unexistedKeys, pluginName, false, dbConnection);
            }
        }

        /// <summary>
        /// Update a specific key/value pairs
        /// </summary>
        /// <param name="key">Key identifier</param>
        /// <param name="value">Key value</param>
        /// <param name="connection">Database connection</param>
        [RefreshCacheAttribute]
        public bool UpdatePlugin(string key, string value, DbConnection connection = null)
        {
            if (connection == null)
            {
                using (var ownConnection = RefreshCacheAttribute.Open(DatabaseService))
                    return UpdatePlugin(key, value, ownConnection);
            }

            var cmd = connection.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "UPDATE [VariableManager] SET [Value]=@value WHERE [Key]=@key";
            AddParameter(cmd, "@value", value);
            AddParameter(cmd, "@key", key);

            int rc;
            try
            {
                rc = cmd.ExecuteNonQuery();
                // Zero rows means no row has this key. The cache is left unchanged and false is
                // returned.
                if (rc == 0)
                {
                    logger.InfoFormat("Variable Manager failed to update {0} field. No rows updated.", key);
                    return false;
                }
            }
            catch (SqlException ex)
            {
                logger.InfoFormat("Variable Manager failed to update {0} field. SqlException {1}", key, ex.Message);
                return false;
            }
            catch (Exception ex)
            {
                logger.InfoFormat("Variable Manager failed to update {0} field. Exception {1}", key, ex.Message);
                return false;
            }

            //update memory record
            foreach (VariableEntity item in allPluginKeys.FindAll(item => item.Key == key))
            {
                item.Value = value;
            }

            return true;
        }

        /// <summary>
        /// Returns all values that are not internal
        /// </summary>
        /// <returns></returns>
        public List<VariableEntity> GetAllValues()
        {
            // Copies are returned, so callers editing the list or its items cannot change the
            // shared cache.
            var kMVariablesWithOutInternalKeys = new List<VariableEntity>();
            if (allPluginKeys == null) { LoadAllValues(); }
            foreach (var item in allPluginKeys)
            {
                if(item.IsInternal)  //drop internal variable keys
                    continue;
                VariableEntity kMVariable = new VariableEntity()
                {
                    Description = item.Description,
                    PluginName = item.PluginName,
                    Key = item.Key,
                    Value = item.Value,
                    IsInternal = item.IsInternal,
                    IsProtected = item.IsProtected,
                };

                // For display, a row no registration has claimed shows "Unknown" as its plugin.
                if (kMVariable.PluginName == null)
                {
                    kMVariable.PluginName = "Unknown";
                }

                if (kMVariable.Description == null)
                {
                    kMVariable.Description = "";
                }

                kMVariablesWithOutInternalKeys.Add(kMVariable);
            }

            return kMVariablesWithOutInternalKeys;
        }

        #region Private Methods

        /// <summary>
        /// Load all the entire rows from variable manager db table
        /// </summary>
        /// <param name="dbConnection"></param>
        [RefreshCacheAttribute]
        private void LoadAllValues(DbConnection dbConnection = null)
        {
            // if the cache list is null then create it
            if (allPluginKeys == null)
            {
                allPluginKeys = new List<VariableEntity>();
                allPluginKeys = GetKeyValuesFromDatabase(dbConnection);
            }
            else
            {
                GetUpdatedKeyValuesFromDatabase(dbConnection);
            }
        }

        /// <summary>
        /// Get key's information for application
        /// </summary>
        /// <returns>Dictionary with all the keys</returns>
        [RefreshCacheAttribute]
        private List<VariableEntity> GetKeyValuesFromDatabase(DbConnection connection = null)
        {
            if (connection == null)
            {
                using (var ownConnection = RefreshCacheAttribute.Open(DatabaseService))
                    return GetKeyValuesFromDatabase(ownConnection);
            }

            List<VariableEntity> keyValMap = new List<VariableEntity>();
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.Text;
                // The Key and Value columns are read by name, so other columns in the table are
                // ignored.
                cmd.CommandText = string.Format("SELECT * FROM [{0}]", "VariableManager");
                DbDataReader dr = null;
                using (dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        object key = dr["Key"];
                        object val = dr["Value"];
                        keyValMap.Add(new VariableEntity()
                        {
                            Key = key.ToString(),
                            Value = val.ToString()
                        });
                    }
                }
            }

            return keyValMap;
        }

        /// <summary>
        /// Create key's if they don't exist
        /// </summary>
        /// <param name="keysDescription"></param>
        [RefreshCacheAttribute]
        private void CreateKeysInDatabase(Dictionary<string, string> keysDescription, string pluginName, bool isInternal, DbConnection dbConnection = null)
        {
            //create keys if they don't exist
            bool create = true;
            DbConnection ownConnection = null;
            try
            {
                if (dbConnection == null)
                {
                    dbConnection = ownConnection = RefreshCacheAttribute.Open(DatabaseService);
                }

                // All inserts run in one transaction scope. If any insert throws, Complete is
                // never reached, nothing is committed and the cache is left unchanged.
                using (TransactionScope ts = DatabaseService.CreateTransactionScope(dbConnection))
                {
                    DbCommand cmd = dbConnection.CreateCommand();
                    cmd.CommandType = System.Data.CommandType.Text;

                    foreach (var item in keysDescription)
                    {
                        // The insert lists no column names. It depends on the table holding
                        // exactly the key column followed by the value column.
                        cmd.CommandText = "insert into [VariableManager] values(@key,@value)";
                        // The command is reused for every key, so the previous key's parameters
                        // must be removed before adding new ones with the same names.
                        cmd.Parameters.Clear();
                        AddParameter(cmd, "@key", item.Key);
                        // New rows always start with an empty value in the table. The dictionary's
                        // values are descriptions, not values.
                        AddParameter(cmd, "@value", string.Empty);

                        cmd.ExecuteNonQuery();
                    }

                    ts.Complete();

                }
            }
            catch (Exception)
            {
                create = false;
            }
            finally
            {
                if (ownConnection != null)
                {
                    ownConnection.Dispose();
                }
            }

            if (create)
            {
                if (isInternal) //internal key
                {
                    foreach (KeyValuePair<string, string> item in keysDescription)
                    {
                        allPluginKeys.Add(new VariableEntity()
                        {
                            Key = item.Key,
                            Description = "Internal",
                            PluginName = pluginName,
                            Value = item.Value,
                            IsInternal = true,
                        });
                    }
                }
                else
                {
                    foreach (KeyValuePair<string, string> item in keysDescription)
                    {
                        allPluginKeys.Add(new VariableEntity()
                        {
                            Key = item.Key,
                            Description = item.Value,
                            PluginName = pluginName,
                            Value = "",
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Only refresh keys' value from database
        /// </summary>
        /// <param name="connection"></param>
        [RefreshCacheAttribute]
        private void GetUpdatedKeyValuesFromDatabase(DbConnection connection = null)
        {
            var keyValueFromDatabase = GetKeyValuesFromDatabase(connection);
            // This is a nested scan over cache and table rows. A key missing from the table keeps
            // its cached value instead of being removed.
            foreach (VariableEntity item in allPluginKeys)
            {
                var value = keyValueFromDatabase.FirstOrDefault(v => v.Key == item.Key);
                
                // If the value has been deleted from the database
                // then we should leave the value in the plugin as it might be needed by the plugin further down the track
                // i.e. when you have "read-only" variables from the core and you need to assign multiple values from the plugin
                if (value != null)
                {
                    item.Value = value.Value;
                }
            }
        }

        /// <summary>
        /// Add a parameter to a command, writing an empty string for a null value
        /// </summary>
        private static void AddParameter(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null value is written to the database as an empty string.
            parameter.Value = value ?? string.Empty;
            command.Parameters.Add(parameter);
        }

        #endregion
    }
}

/*
 * Keeps two in-memory DataTables as a cache of per-category client permissions and of the master
 * plugin set for each category, filled and written back through MDDataTableHelper over the
 * injected database service. The constructor builds both tables empty with fixed columns, so every
 * getter returns empty results until LoadConfigurations or Reload fills them. Readers query the
 * cached rows with LINQ and map them to CategoryConfiguration objects or to a category-to-plugin
 * dictionary. The save methods edit the cached rows in place, inserting or overwriting by
 * CategoryIdentifier, then ask a helper to push the changes; the forceReload flags on the bulk
 * getters go through Reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Data;

namespace MyData.Components.Services
{
    public class CategoryService : ICategoryService, ICategoryPluginService, ICategoryConfigurationService, IDisposable
    {
        #region Fields

        /// <summary>
        /// Handed to each MDDataTableHelper built here; the class itself never queries it directly.
        /// </summary>
        private readonly IDatabaseService _databaseService;

        /// <summary>
        /// Cached category permission rows, shared by LoadConfigurations, Reload, the getters and
        /// SaveConfigurations, so all of them read and change the same rows.
        /// </summary>
        private DataTable _categoryConfigTable;
        /// <summary>
        /// Cached category-to-plugin rows with two string columns, looked up by CategoryIdentifier
        /// in the getters and in SaveCategoryMasterPlugin.
        /// </summary>
        private DataTable _configMasterPluginTable;

        /// <summary>
        /// Set by Dispose so that a second call returns early.
        /// </summary>
        private bool _isDisposed;

        #endregion

        #region Constructor

        /// <summary>
        /// The tables are built here, before any load, so no method meets a null table even if
        /// nothing has been filled yet.
        /// </summary>
        public CategoryService(IDatabaseService iDatabaseService)
        {
            _databaseService = iDatabaseService;

            CreateEmptyDataTables();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// These column names must match the strings in ColumnChooser, the row readers and the save
        /// methods, since a mismatch in any one of them is only found at run time. The flag columns
        /// are Boolean and the webservice mode is Int32.
        /// </summary>
        private void CreateEmptyDataTables()
        {
            _categoryConfigTable = new DataTable("CategoryConfig");
            _categoryConfigTable.Columns.Add(new DataColumn("CategoryIdentifier", typeof(String)));
            _categoryConfigTable.Columns.Add(new DataColumn("ClientAllowCreate", typeof(Boolean)));
            _categoryConfigTable.Columns.Add(new DataColumn("ClientAllowUpdate", typeof(Boolean)));
            _categoryConfigTable.Columns.Add(new DataColumn("ClientAllowDeleteOrDispose", typeof(Boolean)));
            _categoryConfigTable.Columns.Add(new DataColumn("ClientAllowDataExchangeImport", typeof(Boolean)));
            _categoryConfigTable.Columns.Add(new DataColumn("ClientAllowDataExchangeExport", typeof(Boolean)));
            _categoryConfigTable.Columns.Add(new DataColumn("ClientWebserviceMode", typeof(Int32)));

            _configMasterPluginTable = new DataTable("CategoryMasterPlugin");
            _configMasterPluginTable.Columns.Add(new DataColumn("CategoryIdentifier", typeof(String)));
            _configMasterPluginTable.Columns.Add(new DataColumn("PluginIdentifier", typeof(String)));
        }

        /// <summary>
        /// Returns true for exactly the seven column names created for _categoryConfigTable and
        /// false for any other name, e.g. ClientAllowCreate gives true, an extra column gives
        /// false. It is passed to MDDataTableHelper only for the config table.
        /// </summary>
        private Boolean ColumnChooser(DataColumn column)
        {
            if (column.ColumnName == "CategoryIdentifier")
            {
                return true;
            }
            if (column.ColumnName == "ClientAllowCreate")
            {
                return true;
            }
            if (column.ColumnName == "ClientAllowUpdate")
            {
                return true;
            }
            if (column.ColumnName == "ClientAllowDeleteOrDispose")
            {
                return true;
            }
            if (column.ColumnName == "ClientAllowDataExchangeImport")
            {
                return true;
            }
            if (column.ColumnName == "ClientAllowDataExchangeExport")
            {
                return true;
            }
            if (column.ColumnName == "ClientWebserviceMode")
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Interface Implementations

        #region ICategoryConfigurationService Interface Implementation

        /// <summary>
        /// Fills both tables without clearing them first, unlike Reload. The plugin helper gets no
        /// column chooser.
        /// </summary>
        public void LoadConfigurations()
        {
            var categoryConfigHelper =
                new MDDataTableHelper(
                    _categoryConfigTable,
                    ColumnChooser,
                    _databaseService);

            categoryConfigHelper.FillDataTable();

            var categoryConfigPluginHelper =
                new MDDataTableHelper(
                    _configMasterPluginTable,
                    _databaseService);

            categoryConfigPluginHelper.FillDataTable();
        }

        public bool SaveCategoryMasterPlugin(Dictionary<string, string> details)
        {
            // Empty input returns false before any table or database work; a null dictionary would
            // throw here.
            if (details.Count == 0)
            {
                return (false);
            }
            // One null, empty or whitespace-only plugin value rejects the whole batch, because the
            // check runs before the loop and nothing is written in part.
            if (details.Values.Any(v => string.IsNullOrWhiteSpace(v)))
            {
                return (false);
            }

            var categoryConfigPluginHelper =
                new MDDataTableHelper(
                    _configMasterPluginTable,
                    _databaseService);

            var rows = _configMasterPluginTable.AsEnumerable().OrderBy(row => row.Field<String>("CategoryIdentifier"));
            // The rows' view sorted as they are (LINQ's AsDataView is not there under Mono).
            var categoryIdentifiers = new DataView(_configMasterPluginTable, null, "CategoryIdentifier", DataViewRowState.CurrentRows);

            // The view's sort on CategoryIdentifier is what lets Find look up a key, and the using
            // scope disposes the view once all entries are applied.
            using (categoryIdentifiers)
            {
                foreach (var categoryPlugin in details)
                {
                    // Find returns the view position of the row whose CategoryIdentifier matches
                    // the key, or -1 if there is none. Example: the table holds A→P0 and details
                    // are {A:P1, B:P2}, so A is found and its plugin becomes P1, while B gets -1
                    // and a new row B→P2 is added.
                    var index = categoryIdentifiers.Find(categoryPlugin.Key);

                    if (index == -1)
                    {
                        var newRow = _configMasterPluginTable.NewRow();

                        newRow["CategoryIdentifier"] = categoryPlugin.Key;
                        newRow["PluginIdentifier"] = categoryPlugin.Value;

                        _configMasterPluginTable.Rows.Add(newRow);
                    }
                    else
                    {
                        // The view row maps back to its DataRow, so the edit lands in the cached
                        // table itself.
                        categoryIdentifiers[index].Row["PluginIdentifier"] = categoryPlugin.Value;
                    }
                }

                // All added and edited rows are pushed by one helper call after the loop, and the
                // cached table already holds the new values before it runs.
                categoryConfigPluginHelper.UpdateDataTable();
            }

            // True is returned whenever the input checks pass, since no result is read from the
            // helper; failures only surface as exceptions.
            return (true);
        }

        /// <summary>
        /// Reads only the cache, matching with string ==, which is case-sensitive. It returns null
        /// when no row has the identifier, and the first row's plugin if several have it.
        /// </summary>
        public String GetCategoryMasterPlugin(String categoryIdentifier)
        {
            return _configMasterPluginTable.
                       AsEnumerable().
                       Where(row => row.Field<String>("CategoryIdentifier") == categoryIdentifier).
                       Select(row => row.Field<String>("PluginIdentifier")).
                       FirstOrDefault();
        }

        /// <summary>
        /// Rows are sorted by identifier before ToDictionary, but a Dictionary does not promise to
        /// keep that order when enumerated. ToDictionary throws if two rows share an identifier or
        /// if one identifier is null.
        /// </summary>
        public Dictionary<string, string> GetAllCategoryMasterPlugins(bool forceReload = false)
        {
            if (forceReload)
            {
                Reload();
            }

            return _configMasterPluginTable.
                AsEnumerable().
                OrderBy(row => row.Field<String>("CategoryIdentifier")).
                Select(
                    row =>
                    new KeyValuePair<string, string>(row.Field<String>("CategoryIdentifier"),
                                                     row.Field<String>("PluginIdentifier"))).
                ToDictionary(f => f.Key, f => f.Value);
        }

        #endregion

        #region ICategoryService Interface Implementation

        /// <summary>
        /// Each table gets a new helper, and the config table again gets ColumnChooser, the same
        /// pairing as in LoadConfigurations.
        /// </summary>
        public void Reload()
        {
            var categoryConfigHelper =
                new MDDataTableHelper(
                    _categoryConfigTable,
                    ColumnChooser,
                    _databaseService);

                // Both tables are emptied and refilled (they have no primary key, so a fill alone
                // would add every row again), so the callers that pass forceReload see what the
                // database currently holds.
                _categoryConfigTable.Clear();
                categoryConfigHelper
                    .FillDataTable();

            var pluginCategoryConfigHelper =
                new MDDataTableHelper(
                    _configMasterPluginTable,
                    _databaseService);

                _configMasterPluginTable.Clear();
                pluginCategoryConfigHelper
                    .FillDataTable();
        }

        /// <summary>
        /// Because of FirstOrDefault, only the first matching row is mapped, and no match yields
        /// the type's default. The flag reads pass false and the mode read passes 0 as default
        /// arguments to GetPropertyValue.
        /// </summary>
        public CategoryConfiguration GetConfiguration(string categoryIdentifier)
        {
            CategoryConfiguration configuration =
                _categoryConfigTable.
                    AsEnumerable().
                    Where(row => row.Field<String>("CategoryIdentifier") == categoryIdentifier).
                    Select(
                        row =>
                        {
                            var rtxConfiguration = new CategoryConfiguration();
                            rtxConfiguration.CategoryIdentifier= Cysalix.Common.Util.DataSetHelper.GetPropertyValue<string>(row, "CategoryIdentifier");
                            rtxConfiguration.AllowCreate=Cysalix.Common.Util.DataSetHelper.GetPropertyValue<bool>(row, "ClientAllowCreate", false);
                            rtxConfiguration.AllowUpdate=Cysalix.Common.Util.DataSetHelper.GetPropertyValue<bool>(row, "ClientAllowUpdate", false);
                            rtxConfiguration.AllowDeleteOrDispose=Cysalix.Common.Util.DataSetHelper.GetPropertyValue<bool>(row, "ClientAllowDeleteOrDispose", false); ;
                            rtxConfiguration.AllowDataExchangeImport=Cysalix.Common.Util.DataSetHelper.GetPropertyValue<bool>(row, "ClientAllowDataExchangeImport", false);
                            rtxConfiguration.AllowDataExchangeExport=Cysalix.Common.Util.DataSetHelper.GetPropertyValue<bool>(row, "ClientAllowDataExchangeExport", false);

                            rtxConfiguration.WebserviceCategoryModeValue= Cysalix.Common.Util.DataSetHelper.GetPropertyValue<int>(row, "ClientWebserviceMode", 0);

                            return rtxConfiguration;
                        }).
                    FirstOrDefault();

            return configuration;
        }

        /// <summary>
        /// Same mapping as GetConfiguration, applied to every cached row in CategoryIdentifier
        /// order. An empty cache gives an empty array, not null.
        /// </summary>
        public CategoryConfiguration[] GetAllConfigurations(bool forceReload = false)
        {
            if(forceReload)
            {
                Reload();
            }

            return (from row in _categoryConfigTable.AsEnumerable().OrderBy(row => row.Field<String>("CategoryIdentifier"))
                    let rtxConfiguration = new CategoryConfiguration
                                               {
                                                   CategoryIdentifier =
                                                       Cysalix.Common.Util.DataSetHelper.GetPropertyValue
                                                       <string>(row,
                                                                "CategoryIdentifier"),
                                                   AllowCreate =
                                                       Cysalix.Common.Util.DataSetHelper.GetPropertyValue<bool>
                                                       (row, "ClientAllowCreate", false),
                                                   AllowUpdate =
                                                       Cysalix.Common.Util.DataSetHelper.GetPropertyValue<bool>
                                                       (row, "ClientAllowUpdate", false),
                                                   AllowDeleteOrDispose =
                                                       Cysalix.Common.Util.DataSetHelper.GetPropertyValue<bool>
                                                       (row, "ClientAllowDeleteOrDispose", false),
                                                   AllowDataExchangeImport =
                                                       Cysalix.Common.Util.DataSetHelper.GetPropertyValue<bool>
                                                       (row, "ClientAllowDataExchangeImport", false),
                                                   AllowDataExchangeExport =
                                                       Cysalix.Common.Util.DataSetHelper.GetPropertyValue<bool>
                                                       (row, "ClientAllowDataExchangeExport", false),
                                                   WebserviceCategoryModeValue =
                                                       Cysalix.Common.Util.DataSetHelper.GetPropertyValue<int>(row,
                                                                                                               "ClientWebserviceMode",
                                                                                                               0)
                                               }
                    select rtxConfiguration).ToArray();
        }

        /// <summary>
        /// Wraps the single configuration in a one-element array, so inserts and updates share one
        /// code path and the same true result.
        /// </summary>
        public bool SaveConfiguration(CategoryConfiguration configuration)
        {
            return SaveConfigurations(new[] { configuration });
        }

        public bool SaveConfigurations(CategoryConfiguration[] configurations)
        {
            var categoryConfigTableHelper = new MDDataTableHelper(_categoryConfigTable, _databaseService);
            // When the helper exposes no DataTable, nothing is changed or written, yet the method
            // still returns true.
            if (categoryConfigTableHelper.DataTable != null)
            {
                using (categoryConfigTableHelper.DataTable)
                {
                    var rows =
                        _categoryConfigTable.AsEnumerable().
                        OrderBy(row => row.Field<String>("CategoryIdentifier"));
                    // The rows' view sorted as they are (LINQ's AsDataView is not there under Mono).
                    var categoryIdentifiers = new DataView(_categoryConfigTable, null, "CategoryIdentifier", DataViewRowState.CurrentRows);

                    using (categoryIdentifiers)
                    {
                        foreach (var config in configurations)
                        {
                            // Each configuration is matched by CategoryIdentifier: an unknown one
                            // adds a full row, and a known one overwrites the six setting columns
                            // but keeps its identifier. The view tracks current rows, so a
                            // repeated identifier later in the same array finds the row just added
                            // and overwrites it, and the last entry wins.
                            var index = categoryIdentifiers.Find(config.CategoryIdentifier);

                            if (index == -1)
                            {
                                var newRow = categoryConfigTableHelper.DataTable.NewRow();

                                newRow["CategoryIdentifier"] = config.CategoryIdentifier;
                                newRow["ClientAllowCreate"] = config.AllowCreate;
                                newRow["ClientAllowUpdate"] = config.AllowUpdate;
                                newRow["ClientAllowDeleteOrDispose"] = config.AllowDeleteOrDispose;
                                newRow["ClientAllowDataExchangeImport"] = config.AllowDataExchangeImport;
                                newRow["ClientAllowDataExchangeExport"] = config.AllowDataExchangeExport;
                                newRow["ClientWebserviceMode"] = config.WebserviceCategoryModeValue;

                                categoryConfigTableHelper.DataTable.Rows.Add(newRow);
                            }
                            else
                            {
                                var existingRow = categoryIdentifiers[index].Row;

                                existingRow["ClientAllowCreate"] = config.AllowCreate;
                                existingRow["ClientAllowUpdate"] = config.AllowUpdate;
                                existingRow["ClientAllowDeleteOrDispose"] = config.AllowDeleteOrDispose;
                                existingRow["ClientAllowDataExchangeImport"] = config.AllowDataExchangeImport;
                                existingRow["ClientAllowDataExchangeExport"] = config.AllowDataExchangeExport;
                                existingRow["ClientWebserviceMode"] = config.WebserviceCategoryModeValue;
                            }


                        }
                    }

                    // Runs once after every configuration has been applied, so the whole batch is
                    // sent in one call.
                    categoryConfigTableHelper.UpdateDataTable();
                }
            }

            return true;
        }

        #endregion

        #region IDisposable Interface Implementation

        /// <summary>
        /// Guarded by _isDisposed, so repeated calls dispose each table only once.
        /// </summary>
        public void Dispose()
        {
            if (_isDisposed)
            {
                return;
            }

            if (_categoryConfigTable != null)
            {
                _categoryConfigTable.Dispose();
            }
            if (_configMasterPluginTable != null)
            {
                _configMasterPluginTable.Dispose();
            }

            _isDisposed = true;
        }

        #endregion

        #endregion
    }
}

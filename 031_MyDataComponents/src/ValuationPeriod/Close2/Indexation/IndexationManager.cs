/*
 * Answers indexation rate lookups from a cache that holds one IndexationDataSet per financial
 * year. The first request for a year loads that year's rows with a parameterised query, over the
 * caller's connection or a private one. Later requests for the same year read only the cache. A
 * rate is found by category identifier and component name, both matched without regard to case,
 * and a missing row or a null rate gives 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Components.ValuationPeriod.Close2.Indexation
{
    /// <summary>
    /// The indexation rates of the database's Indexation table, loaded one financial year at a
    /// time: a component without a stored rate has none (0).
    /// </summary>
    public class IndexationManager : IIndexationManager
    {
        private readonly IDatabaseService databaseService;
        /// <summary>
        /// Years stay cached for the life of the manager, and calling LoadIndexationTable again
        /// replaces a year's set with a fresh read.
        /// </summary>
        private readonly Dictionary<int, IndexationDataSet> loadedYears = new Dictionary<int, IndexationDataSet>();

        public IndexationManager(IDatabaseService databaseService)
        {
            if (databaseService == null)
                throw new ArgumentNullException("databaseService");
            this.databaseService = databaseService;
        }

        public void LoadIndexationTable(int financialYear, DbConnection connection = null)
        {
            // Without a connection, a private one is opened, used by the recursive call and then
            // disposed; a caller's connection is opened if needed and left open.
            if (connection == null)
            {
                using (var ownConnection = databaseService.CreateConnection())
                {
                    ownConnection.Open();
                    LoadIndexationTable(financialYear, ownConnection);
                }
                return;
            }
            if (connection.State != ConnectionState.Open)
                connection.Open();

            // The set is built with the default helper creator but filled straight from a reader,
            // not through the helper.
            var dataSet = new IndexationDataSet(CysalixDataTableHelper.DefaultCreator.Instance, databaseService);
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT [uniqueID], [categoryIdentifier], [componentIdentifier], [indexationValue], [financialYear] FROM [dbo].[Indexation] WHERE [financialYear] = @financialYear";
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@financialYear";
                // The year is sent as a parameter rather than placed in the SQL text.
                parameter.Value = financialYear;
                command.Parameters.Add(parameter);
                using (DbDataReader reader = command.ExecuteReader())
                {
                    // Load matches the reader's columns to the table's columns by name.
                    dataSet.Indexation.Load(reader);
                }
            }
            // Accepting changes marks every loaded row as unchanged.
            dataSet.AcceptChanges();
            loadedYears[financialYear] = dataSet;
        }

        public double GetIndexationPercentage(int financialYear, IAssetCategoryMetadata assetCategoryMetadata, ValuationComponentDescriptor component, DbConnection connection = null)
        {
            IndexationDataSet dataSet;
            // The connection is used only when the year is not cached yet; otherwise it is
            // ignored.
            if (!loadedYears.TryGetValue(financialYear, out dataSet))
            {
                LoadIndexationTable(financialYear, connection);
                dataSet = loadedYears[financialYear];
            }
            // The first matching row in load order wins. 'ROADS' and 'roads' match, and a second
            // row for the same category and component is never read.
            IndexationDataSet.IndexationRow row = dataSet.Indexation.Rows.Cast<IndexationDataSet.IndexationRow>()
                .FirstOrDefault(r => string.Equals(r["categoryIdentifier"] as string, assetCategoryMetadata.Identifier, StringComparison.OrdinalIgnoreCase)
                                  && string.Equals(r.componentIdentifier, component.ComponentName, StringComparison.OrdinalIgnoreCase));
            // A stored 2.5 returns 2.5, while a missing row or a DB null value returns 0.
            return row == null || row.IsNull("indexationValue") ? 0 : row.indexationValue;
        }
    }
}

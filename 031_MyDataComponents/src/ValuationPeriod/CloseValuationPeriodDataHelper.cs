using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.ValuationPeriod.DataExchange.Wizard.Data;
using MyData.Components.ValuationPeriod.DataExchange.Wizard.SelectFinancialYear;

namespace MyData.Components.ValuationPeriod
{
    /// <summary>
    /// The year-end closes' archives of a category: which assets a close archives, and the closing
    /// balances of a financial year imported from a spreadsheet, written as the archive of close 1
    /// (before the revaluation adjustments) or close 2 (after them) of that year.
    /// </summary>
    public static class CloseValuationPeriodDataHelper
    {
        /// <summary>
        /// An asset disposed of at or before the close's timestamp is not archived by it.
        /// </summary>
        public static bool AssetShouldArchiveDelegate(IAssetDisposalManager disposalManager, IAssetCategoryMetadata metadata, DataRow archiveRow, DateTime timestamp)
        {
            var disposedAsset = disposalManager.GetDisposedAssetRecord(metadata.Identifier, archiveRow.GetPropertyValue<int>(ArchiveHelper.KeyColumn));
            return disposedAsset == null || disposedAsset.DisposalDate > timestamp;
        }

        /// <summary>
        /// The unique ID of each asset of the category, by its asset ID.
        /// </summary>
        public static Dictionary<string, int> GenerateAssetIdDictionary(IAssetCategoryMetadata metadata, IDatabaseService databaseService)
        {
            var ids = new Dictionary<string, int>();
            using (DbConnection connection = databaseService.CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = string.Format("SELECT [assetID], [uniqueID] FROM [{0}]", metadata.DataMetadata.TableName.Replace("]", "]]"));
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (!reader.IsDBNull(0))
                            ids[reader.GetValue(0).ToString()] = Convert.ToInt32(reader.GetValue(1));
                    }
                }
            }
            return ids;
        }

        /// <summary>
        /// Archives the category's assets named in the tables at the close's timestamp of the
        /// financial year, each valuation component with the balance its table gives. With
        /// overwrite, the archives already there at that timestamp are replaced.
        /// </summary>
        internal static void CreateValuationPeriodData(ClosingFinancialYearBalanceType balanceType, IAssetCategoryMetadata metadata, int financialYear,
            DataExchangeContainer.PeriodDataDataTable[] tables, IDictionary<string, int> idDictionary, IDatabaseService databaseService, bool overwrite)
        {
            var timestamp = balanceType == ClosingFinancialYearBalanceType.PreRevaluationAdjustmentPhase
                                ? FinancialYearHelper.Instance.GetPreRevalAdjTimeStamp(financialYear)
                                : FinancialYearHelper.Instance.GetPostRevalAdjTimeStamp(financialYear);
            var uniqueIds = tables.SelectMany(table => table.Rows.Cast<DataRow>())
                .Select(row => idDictionary[(string)row["AssetID"]]).Distinct().ToList();
            var archiveHelper = new ArchiveHelper(metadata, databaseService);

            using (var transactionScope = databaseService.CreateTransactionScope())
            using (DbConnection connection = databaseService.CreateConnection())
            {
                connection.Open();
                using (var state = archiveHelper.Archive(uniqueIds, timestamp, overwrite, connection))
                using (var preview = state.CreatePreview(null, connection))
                {
                    var archives = preview.Archives.Rows.Cast<DataRow>().ToDictionary(row => row.GetPropertyValue<int>(ArchiveHelper.KeyColumn));
                    foreach (var table in tables)
                    {
                        var component = table.Component;
                        foreach (DataRow row in table.Rows)
                        {
                            DataRow archive;
                            if (!archives.TryGetValue(idDictionary[(string)row["AssetID"]], out archive))
                                continue;
                            set(archive, component.RV, row[table.RVColumn]);
                            set(archive, component.WDV, row[table.WDVColumn]);
                            set(archive, component.DailyDepreciation, row[table.DDColumn]);
                            set(archive, component.ResidualValue, row[table.ResidaulValueColumn]);
                            set(archive, component.CapitalExpenditure, row[table.CapExpColumn]);
                            set(archive, component.WorkInProgress, row[table.WIPColumn]);
                        }
                    }
                    preview.Commit(connection);
                }
                transactionScope.Complete();
            }
        }

        private static void set(DataRow archive, string field, object value)
        {
            if (!string.IsNullOrEmpty(field) && archive.Table.Columns.Contains(field))
                archive[field] = value;
        }
    }
}

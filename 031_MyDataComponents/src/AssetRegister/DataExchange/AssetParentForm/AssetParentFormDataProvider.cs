/*
 * Loads, prepares and saves the asset rows of one category through an AssetDatabaseRepository.
 * Read paths return either the full table or the columns picked by a selector, and both pass
 * through customize, which sets column defaults for new rows. Saving writes the table on the given
 * connection and then archives the same data on that connection, committing the archive preview.
 */
using System;
using System.Data;
using System.Data.Common;
using Cysalix.Common.Util;
using Cysalix.Controls.DataExchange;
using Cysalix.Data.Database;
using Cysalix.DataExchange.Core;
using log4net;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.ValuationPeriod;

namespace MyData.Components.AssetRegister.DataExchange.AssetParentForm
{
    public class AssetParentFormDataProvider : IDataProvider
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(AssetParentFormDataProvider));
        private readonly AssetDatabaseRepository repository;
        private readonly IDatabaseService IDatabaseService;

        public AssetParentFormDataProvider(IAssetCategoryMetadata metadata, IDatabaseService databaseService)
        {
            IDatabaseService = databaseService;
            repository = new AssetDatabaseRepository(metadata, databaseService);
        }

        public bool GetDisposedAsset { get; set; }

        public void SaveToDataStore(DataTable data, DbConnection connection, DataColumnSelectorDelegate columnChooser)
        {
            logger.Debug("Saving to database");
            // Without a selector every column is saved. With one, only the chosen columns are
            // written.
            if (columnChooser == null)
                repository.Save(data, true, connection);
            else
                repository.Save(data, columnChooser, true, connection);
            logger.Debug("Creating archives");

            // Archiving runs after the save on the same connection and uses the current time as
            // its timestamp. The preview is committed straight away and then disposed with the
            // archiver.
            var helper = new ArchiveHelper(repository.AssetCategoryMetadata, IDatabaseService);
            using (var archiver = helper.Archive(data, DateTime.Now, false, connection))
            using (var preview = archiver.CreatePreview(null, connection))
            {
                preview.Commit(connection);
            }
        }

        public DataTable GetData()
        {
            // Uses a selector that accepts every column, so all of them are fetched.
            return GetData(dataColumn => true);
        }

        public DataTable GetEmptyTable()
        {
            var table = repository.Metadata.ToDataTable();
            customize(table);
            return table;
        }

        public DataTable GetData(DataColumnSelectorDelegate columnChooser)
        {
            var table = repository.GetAll(columnChooser, false);
            customize(table);
            return table;
        }

        private void customize(DataTable table)
        {
            // Column-changed handling is switched off for this table through the metadata.
            repository.Metadata.EnableColumnChanged(table, false);

            // default blanks shouldn't be null
            foreach (DataColumn dataColumn in table.Columns)
                dataColumn.DefaultValue = DBNull.Value;

            // These three defaults must come after the loop, or the loop would reset them to
            // DBNull. valuationPeriodEndDate takes the end of the day on which customize runs, not
            // the day a row is added.
            table.Columns["invisible"].DefaultValue = false;
            table.Columns["valuationPeriodEndDate"].DefaultValue = DateTimeHelper.ToEndOfDay(DateTime.Now);
            table.Columns["financialPeriodStartDate"].DefaultValue = FinancialYearHelper.Instance.CurrentStartDate;
        }
    }
}

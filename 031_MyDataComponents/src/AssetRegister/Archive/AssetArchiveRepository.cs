/*
 * Keeps one archive DataTable per asset category in a dictionary, creating it through the helper
 * factory on the first Load and reusing it afterwards. Load first gathers the field names of the
 * category's valuation outputs, then passes the table, the chooser predicate and the database
 * service to MDDataTableHelper to fill it. The chooser accepts the three identity columns plus
 * those gathered names. UnLoad, UnLoadAll and Dispose dispose the cached tables and drop them.
 */
namespace MyData.Components.AssetRegister.Archive
{
    using Cysalix.Data.Database;
    using Data;
    using Data.Metadata;
    using MyData.Data;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    public class AssetArchiveRepository : IDisposable, IAssetArchiveRepository
    {
        private readonly ArchiveHelperFactory archiveHelperFactory;
        private readonly IDatabaseService databaseService;
        private readonly Dictionary<IAssetCategoryMetadata, DataTable> storage;
        /// <summary>
        /// Names added by Load and read by chooser, so they are in place before the helper runs.
        /// </summary>
        private List<string> fields = new List<string>();

        public AssetArchiveRepository(ArchiveHelperFactory archiveHelperFactory, IDatabaseService databaseService)
        {
            this.archiveHelperFactory = archiveHelperFactory;
            this.databaseService = databaseService;
            storage = new Dictionary<IAssetCategoryMetadata, DataTable>();
        }

        public DataTable GetArchiveFor(IAssetCategoryMetadata category)
        {
            // A category that was never loaded, or was unloaded, gives null rather than an
            // exception.
            if (!storage.ContainsKey(category))
                return null;
            return storage[category];
        }

        public void Load(IAssetCategoryMetadata category)
        {


            foreach (ValuationComponentDescriptor outputSummary in category.ValuationOutputs)
            {
                fields.AddRange(outputSummary.GetAllFields());
            }

            DataTable dataTable = null;

            // Loading the same category again refills the cached table instead of creating a
            // second one.
            if (storage.ContainsKey(category))
                dataTable = storage[category];
            else
            {
                dataTable = archiveHelperFactory.Create(category, databaseService).CreateArchiveTable();
                storage.Add(category, dataTable);
            }

            using (var helper = new MDDataTableHelper(dataTable, chooser, databaseService))
            {
                helper.FillDataTable();
            }
        }

        private bool chooser(DataColumn column)
        {
            // Matching uses string equality, so it is case-sensitive: a column named "AssetID" is
            // rejected unless that spelling is in fields.
            if (column.ColumnName == "uniqueID")
                return true;

            if (column.ColumnName == "assetID")
                return true;

            if (column.ColumnName == "assetName")
                return true;

            if (fields.Contains(column.ColumnName))
                return true;

            return false;
        }

        public void UnLoad(IAssetCategoryMetadata category)
        {
            if (storage.ContainsKey(category))
            {
                // The table is disposed before its entry is removed.
                storage[category].Dispose();
                storage.Remove(category);
            }
        }

        public void UnLoadAll()
        {
            foreach (var item in storage)
            {
                item.Value.Dispose();
            }
            // Clearing comes after the loop because removing entries from a Dictionary while
            // enumerating it throws.
            storage.Clear();
        }

        public void Dispose()
        {
            UnLoadAll();
        }
    }
}

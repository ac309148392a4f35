/*
 * Caches rows of the AssetDisposal table in a typed DataTable keyed on parentName and parentID.
 * The table is filled and written through a helper created with the IDatabaseService. InitDataSet
 * must run once before any fill or update, as they all work on the DisposedAssets table it
 * creates. New disposals are added as rows and written by UpdateDataSet, which first takes out,
 * and hands back, those whose asset already has a disposal in the database. Single disposals are
 * read into a separate throwaway table, leaving the cache untouched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database;

namespace MyData.Components.AssetDisposal.Data
{
    /// <summary>
    /// The disposals of assets (the database's AssetDisposal table): one row an asset, by its
    /// category (parentName) and unique id (parentID), with who disposed it, when, to whom, for
    /// how much, and whether between close 1 and close 2.
    /// </summary>
    public class DisposedAssetDataSet : DataSet
    {
        public DisposedAssetDataSet()
            : this(null)
        {
        }

        public DisposedAssetDataSet(IDatabaseService databaseService)
        {
            DataSetName = "DisposedAssetDataSet";
            DatabaseService = databaseService;
        }

        public IDatabaseService DatabaseService { get; private set; }

        public DisposedAssetsDataTable DisposedAssets { get; private set; }

        public void InitDataSet()
        {
            // A second call keeps the existing table, so rows already read stay.
            if (DisposedAssets != null)
                return;
            DisposedAssets = new DisposedAssetsDataTable { DatabaseService = DatabaseService };
            Tables.Add(DisposedAssets);
        }

        /// <summary>
        /// Reads every disposal, replacing the cache.
        /// </summary>
        public void FillDataSet(DbConnection connection = null)
        {
            // Clearing first means the table holds only what this fill reads.
            DisposedAssets.Clear();
            DisposedAssets.Fill(null, connection);
        }

        /// <summary>
        /// Reads the disposals of the categories' assets, replacing the cache.
        /// </summary>
        public void FillDataSet(string[] categories, DbConnection connection = null)
        {
            DisposedAssets.Clear();
            var parameters = new Dictionary<string, object>();
            // Each category gets its own parameter: categories "A" and "B" give [parentName] IN
            // (@category0, @category1), with @category0 = "A" and @category1 = "B".
            for (int i = 0; i < categories.Length; i++)
                parameters.Add("@category" + i, categories[i]);
            DisposedAssets.Fill(new WherePackage(string.Format("[parentName] IN ({0})", string.Join(", ", parameters.Keys)), parameters), connection);
        }

        /// <summary>
        /// Writes the disposals added here. The rows of assets already disposed in the database are
        /// not written: they are returned.
        /// </summary>
        public IEnumerable<DataRow> UpdateDataSet(DbConnection connection = null)
        {
            // Only Added rows are checked, costing one database query each through RowExistInDB;
            // rows that were read or edited are not checked.
            var disposed = DisposedAssets.Rows.Cast<DisposedAssetsRow>()
                .Where(row => row.RowState == DataRowState.Added && DisposedAssets.RowExistInDB(row.parentName, row.parentID, connection))
                .ToList();
            // Removing an Added row takes it out of the table entirely, so the update has nothing
            // to insert for it; the caller receives these rows instead.
            foreach (var row in disposed)
                DisposedAssets.Rows.Remove(row);
            DisposedAssets.UpdateDataTable(connection);
            return disposed;
        }

        public void ClearCache()
        {
            if (DisposedAssets != null)
                DisposedAssets.Clear();
        }

        public class DisposedAssetsDataTable : DataTable
        {
            public DisposedAssetsDataTable()
                : base("AssetDisposal")
            {
                var parentName = Columns.Add("parentName", typeof(string));
                var parentID = Columns.Add("parentID", typeof(int));
                Columns.Add("username", typeof(string));
                Columns.Add("disposalDate", typeof(DateTime));
                Columns.Add("comments", typeof(string));
                Columns.Add("sellValue", typeof(double));
                Columns.Add("buyer", typeof(string));
                Columns.Add("disposedBetweenC1andC2", typeof(bool));
                // The two-column key lets FindRow look rows up and makes adding a second row for
                // the same asset throw a ConstraintException.
                PrimaryKey = new[] { parentName, parentID };
            }

            public IDatabaseService DatabaseService { get; set; }

            /// <summary>
            /// These two overrides make NewRow and the fills create DisposedAssetsRow objects,
            /// which the casts in this class rely on.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(DisposedAssetsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DisposedAssetsRow(builder);
            }

            public DisposedAssetsRow FindRow(string parentName, int parentID)
            {
                // Returns null when no row has this key.
                return (DisposedAssetsRow)Rows.Find(new object[] { parentName, parentID });
            }

            public void AddDisposedAsset(DisposedAsset disposedAsset, DbConnection connection = null)
            {
                var row = (DisposedAssetsRow)NewRow();
                row["parentName"] = disposedAsset.ParentName;
                row["parentID"] = disposedAsset.ParentUniqueId;
                row["username"] = disposedAsset.Username;
                row["disposalDate"] = disposedAsset.DisposalDate;
                // A missing comment or buyer is stored as DBNull.Value.
                row["comments"] = (object)disposedAsset.Comments ?? DBNull.Value;
                row["sellValue"] = disposedAsset.SellValue;
                row["buyer"] = (object)disposedAsset.Buyer ?? DBNull.Value;
                row["disposedBetweenC1andC2"] = disposedAsset.DisposedBetweenC1andC2;
                Rows.Add(row);
            }

            public bool RowExistInDB(string parentName, int parentID, DbConnection connection = null)
            {
                return GetDataRecord(parentName, parentID, connection) != null;
            }

            /// <summary>
            /// The asset's disposal as the database holds it, or null.
            /// </summary>
            public DisposedAsset GetDataRecord(string parentName, int parentID, DbConnection connection = null)
            {
                // A new table with the same DatabaseService is used so the lookup neither clears
                // nor adds to this table; it is disposed once the first row has been converted.
                using (var table = new DisposedAssetsDataTable { DatabaseService = DatabaseService })
                {
                    table.Fill(new WherePackage("[parentName] = @parentName AND [parentID] = @parentID",
                        new Dictionary<string, object> { { "@parentName", parentName }, { "@parentID", parentID } }), connection);
                    // Only the first row is read, and no rows gives null.
                    return table.Rows.Count == 0 ? null : ((DisposedAssetsRow)table.Rows[0]).ToDisposedAsset();
                }
            }

            public void Fill(WherePackage where, DbConnection connection = null)
            {
                // The helper is created for this table and disposed once the fill is done.
                using (var helper = CysalixDataTableHelper.DefaultCreator.Instance.CreateDataTableHelper(this, DatabaseService))
                    helper.FillDataTable(where, connection);
            }

            public void UpdateDataTable(DbConnection connection = null)
            {
                using (var helper = CysalixDataTableHelper.DefaultCreator.Instance.CreateDataTableHelper(this, DatabaseService))
                    helper.UpdateDataTable(connection, false);
                // Marks every row Unchanged once written, so a later UpdateDataSet no longer sees
                // them as Added.
                AcceptChanges();
            }
        }

        public class DisposedAssetsRow : DataRow
        {
            protected internal DisposedAssetsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string parentName
            {
                get { return (string)this["parentName"]; }
            }

            public int parentID
            {
                get { return (int)this["parentID"]; }
            }

            public DisposedAsset ToDisposedAsset()
            {
                // A null disposedBetweenC1andC2 reads as false.
                var disposedAsset = new DisposedAsset((string)this["username"], parentName, parentID,
                    !IsNull("disposedBetweenC1andC2") && (bool)this["disposedBetweenC1andC2"]);
                // disposalDate is read without a null check, so a DBNull there makes the cast
                // throw; a null comment or buyer becomes null, and a null sellValue becomes 0.
                disposedAsset.DisposalDate = (DateTime)this["disposalDate"];
                disposedAsset.Comments = IsNull("comments") ? null : (string)this["comments"];
                disposedAsset.Buyer = IsNull("buyer") ? null : (string)this["buyer"];
                disposedAsset.SellValue = IsNull("sellValue") ? 0 : Convert.ToDouble(this["sellValue"]);
                return disposedAsset;
            }
        }
    }
}

using System.Data;
using System.Data.Common;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Data;

namespace MyData.Components.AssetRegister
{
    /// <summary>
    /// The repository of one asset category's table. Disposed assets stay in the table with their
    /// invisible flag set, so the reads can leave them out.
    /// </summary>
    public class AssetDatabaseRepository : DatabaseRepository
    {
        /// <summary>An asset counts as not disposed when invisible is 0 or null.</summary>
        public static readonly WherePackage NotDisposedWhere = new WherePackage(string.Format("{0} = 0 OR {0} is null", "invisible"));

        private readonly IAssetCategoryMetadata assetCategoryMetadata;

        public AssetDatabaseRepository(IAssetCategoryMetadata assetCategoryMetadata, IDatabaseService databaseService)
            : base(assetCategoryMetadata.DataMetadata, databaseService)
        {
            this.assetCategoryMetadata = assetCategoryMetadata;
        }

        public IAssetCategoryMetadata AssetCategoryMetadata
        {
            get { return assetCategoryMetadata; }
        }

        public DataTable GetAll(bool includeDisposed)
        {
            return includeDisposed ? GetAll() : GetRows(NotDisposedWhere);
        }

        public DataTable GetAll(DataColumnSelectorDelegate columnChooser, bool includeDisposed)
        {
            return includeDisposed ? GetAll(columnChooser) : GetRows(NotDisposedWhere, columnChooser);
        }

        /// <summary>
        /// The number of the category's assets, disposed ones included or not.
        /// </summary>
        public int GetRowCount(bool includeDisposed, DbConnection connection = null)
        {
            return CommandProvider.RowCount(Metadata.TableName, includeDisposed ? null : NotDisposedWhere, connection);
        }

        /// <summary>
        /// At most maxRecords assets from the startPosition-th on, disposed ones included or not;
        /// FetchedRecordCount then tells how many were read.
        /// </summary>
        public DataTable GetSpecificRows(int startPosition, int maxRecords, bool includeDisposed, DbConnection connection = null)
        {
            DataTable table = includeDisposed
                ? GetRows(startPosition, maxRecords, connection)
                : GetRows(startPosition, maxRecords, NotDisposedWhere, connection);
            FetchedRecordCount = table.Rows.Count;
            return table;
        }

        /// <summary>
        /// The number of assets the last GetSpecificRows read.
        /// </summary>
        public int FetchedRecordCount { get; private set; }
    }
}

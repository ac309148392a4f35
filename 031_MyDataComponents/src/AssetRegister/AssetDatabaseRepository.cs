using System.Data;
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
    }
}

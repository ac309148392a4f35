/*
 * Creates an ArchiveHelper from an asset category's metadata and a database service; Create is
 * virtual, so a subclass can return another IArchiveHelper.
 */
using MyData.Components.AssetRegister.Data.Metadata;
using Cysalix.Data.Database;

namespace MyData.Components.AssetRegister.Archive
{
    public class ArchiveHelperFactory : IArchiveHelperFactory
    {
        public virtual IArchiveHelper Create(IAssetCategoryMetadata metadata, IDatabaseService databaseService)
        {
            return new ArchiveHelper(metadata, databaseService);
        }
    }
}

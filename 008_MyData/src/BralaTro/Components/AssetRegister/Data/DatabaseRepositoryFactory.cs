/*
 * Builds the repository for the given data metadata and database service; Create is virtual so a
 * subclass can return another repository type.
 */
using Cysalix.Data.Database;
using MyData.Metadata;

namespace MyData.Components.AssetRegister.Data
{
    public class DatabaseRepositoryFactory : MyData.Data.IDatabaseRepositoryFactory
    {
        public virtual MyData.Data.IDatabaseRepository Create(IDataMetadata dataMetadata, IDatabaseService objectFactory)
        {
            return new MyData.Data.DatabaseRepository(dataMetadata, objectFactory);
        }
    }
}

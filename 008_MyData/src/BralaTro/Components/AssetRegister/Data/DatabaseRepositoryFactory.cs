using Cysalix.Data.Database;
using BralaTro.Metadata;

namespace BralaTro.Components.AssetRegister.Data
{
    public class DatabaseRepositoryFactory : BralaTro.Data.IDatabaseRepositoryFactory
    {
        /// <summary>
        /// A new repository is created on every call. The method is virtual so subclasses can
        /// return their own repository.
        /// </summary>
        public virtual BralaTro.Data.IDatabaseRepository Create(IDataMetadata dataMetadata, IDatabaseService objectFactory)
        {
            return new BralaTro.Data.DatabaseRepository(dataMetadata, objectFactory);
        }
    }
}

/*
 * Builds an AssetDataManager on each CreateManager call. It wires a new repository, archive helper
 * and concurrency resolver factory around the metadata, message service, database service and
 * delete validation service given to the constructor. The constructor only stores these four
 * services, and the same instances are passed to every manager it creates.
 */
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Data.ConcurrencyResolver;

namespace MyData.Components.AssetRegister
{
    public class AssetDataManagerFactory : IDataManagerFactory
    {
        private readonly IAssetCategoryMetadata metadata;
        private readonly IMessageService messageService;
        private readonly IDatabaseService IDatabaseService;
        private readonly IAssetDeleteValidationService _assetDeleteValidationService;

        public AssetDataManagerFactory(IAssetCategoryMetadata metadata, IMessageService messageService, IDatabaseService objectFactory, IAssetDeleteValidationService assetDeleteValidationService)
        {
            this.metadata = metadata;
            this.messageService = messageService;
            IDatabaseService = objectFactory;
            _assetDeleteValidationService = assetDeleteValidationService;
        }

        public DataManager CreateManager()
        {
            // The repository and the archive helper both get the same metadata and database
            // service, and a new pair is built on each call.
            AssetDatabaseRepository repository = new AssetDatabaseRepository(metadata, IDatabaseService);
            ArchiveHelper archiveHelper = new ArchiveHelper(metadata, IDatabaseService);
            // The resolver factory needs only the message service, which it hands to the resolvers
            // it returns.
            AssetRecordConcurrencyResolverFactory resolverFactory = new AssetRecordConcurrencyResolverFactory(messageService);

            return new AssetDataManager(metadata, repository, archiveHelper, resolverFactory, IDatabaseService, _assetDeleteValidationService);
        }
    }
}

/*
 * Builds DataManager instances from the metadata, message service and database service given at
 * construction. Each CreateManager call wires a new DatabaseRepository and
 * MDConcurrencyResolverFactory, and passes the same database service to the repository and to the
 * manager.
 */
using MyData.Components.Services;
using MyData.Data;
using MyData.Data.ConcurrencyResolver;
using MyData.Metadata;

using Cysalix.Data.Database;

namespace MyData.Components
{
    public class DataManagerFactory : IDataManagerFactory
    {
        readonly IDataMetadata metadata;
        readonly IMessageService messageService;
        readonly IDatabaseService IDatabaseService;
        public DataManagerFactory(IDataMetadata metadata,IMessageService messageService,IDatabaseService objectFactory)
        {
            IDatabaseService=objectFactory;
            this.metadata = metadata;
            this.messageService = messageService;
        }

        public DataManager CreateManager()
        {
            // A new repository is created on every call, so managers from separate calls never
            // share a repository instance.
            DatabaseRepository repository = new DatabaseRepository(metadata,IDatabaseService);
            MDConcurrencyResolverFactory concurrencyResolverFactory = new MDConcurrencyResolverFactory(messageService);
            return new DataManager(repository, concurrencyResolverFactory, IDatabaseService);
        }
    }
}

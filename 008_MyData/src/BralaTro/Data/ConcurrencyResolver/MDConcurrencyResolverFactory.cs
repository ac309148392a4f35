/*
 * Picks the resolver for a concurrency conflict: a null database row means the row no longer
 * exists in the database and gets RowDeletedResolver; otherwise MDFieldConflictResolver receives
 * both rows.
 */
using System.Data;
using MyData.Components.Services;

namespace MyData.Data.ConcurrencyResolver
{
    public class MDConcurrencyResolverFactory : IConcurrencyResolverFactory
    {
        private readonly IMessageService messageService;

        public MDConcurrencyResolverFactory(IMessageService messageService)
        {
            this.messageService = messageService;
        }

        public IConcurrencyResolver GetResolver(DataRow rowInConflict, DataRow databaseRow)
        {
            if (databaseRow == null)
                return new RowDeletedResolver(messageService, rowInConflict);

            return new MDFieldConflictResolver(messageService, rowInConflict, databaseRow);
        }
    }
}

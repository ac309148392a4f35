/*
 * Picks a resolver for a failed save: a null database row means the record no longer exists and
 * gives RowDeletedResolver, while any other row gives a FieldConflictResolver that compares the
 * two rows.
 */
using System.Data;
using MyData.Components.Services;

namespace MyData.Data.ConcurrencyResolver
{
    public class StandardFactory : IConcurrencyResolverFactory
    {
        private readonly IMessageService messageService;

        public StandardFactory(IMessageService messageService)
        {
            this.messageService = messageService;
        }

        public IConcurrencyResolver GetResolver(DataRow rowInConflict, DataRow databaseRow)
        {
            if (databaseRow == null)
            {
                return new RowDeletedResolver(messageService, rowInConflict);
            }

            return new FieldConflictResolver(messageService, rowInConflict, databaseRow);
        }
    }
}

using System.Data;
using MyData.Components.Services;
using MyData.Data.ConcurrencyResolver;

namespace MyData.Components.AssetRegister
{
    public class AssetRecordConcurrencyResolverFactory : IConcurrencyResolverFactory
    {
        private readonly IMessageService messageService;

        public AssetRecordConcurrencyResolverFactory(IMessageService messageService)
        {
            this.messageService = messageService;
        }

        /// <summary>
        /// Picks one resolver per conflicting row, checking deletion first, then disposal, then
        /// falling back to field-level conflicts.
        /// </summary>
        public IConcurrencyResolver GetResolver(DataRow rowInConflict, DataRow databaseRow)
        {
            // A null database row means the record no longer exists in the database, so the
            // deletion case is handled before any field comparison.
            if (databaseRow == null)
            {
                return new RowDeletedResolver(messageService, rowInConflict);
            }

            // Another user has disposed the current asset. Any chages made to the disposed asset CANNOT be applied to database.
            // This simple inconsistency check is based on the fact that manager will not save chages for an invisible asset. Therefore:
            // - for the current user, a visible asset may be disposed (and become invisible) and stays in the cache; while
            // - for the missing user, the cached asset was invisible when the chages were made (and not saved).
            if (isDisposedByAnotherUser(rowInConflict, databaseRow))
            {
                return new RowDisposedResolver(messageService, rowInConflict, databaseRow);
            }
        
            // all the other cases
            // they find at least one different field in these two rows
            return new MDFieldConflictResolver(messageService, rowInConflict, databaseRow);
        }

        private static bool isDisposedByAnotherUser(DataRow rowInConflict, DataRow databaseRow)
        {
            // Disposed by another user means the database copy is invisible now while the local
            // row's original version was still visible; a row already invisible locally falls
            // through to field conflict handling.
            if (AssetDataRowHelper.IsInvisible(databaseRow, DataRowVersion.Default) && AssetDataRowHelper.IsInvisible(rowInConflict, DataRowVersion.Original) == false)
            {
                return true;
            }

            return false;
        }
    }
}

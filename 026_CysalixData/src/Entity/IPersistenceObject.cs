/*
 * Describes one stored entity: its unique id, persisted and deleted flags, and delete, save and
 * reload calls.
 */
namespace Cysalix.Data.Entity
{
    public interface IPersistenceObject
    {
        object UniqueId { get; }

        bool IsPersistent { get; }

        bool IsDeleted { get; }

        void Delete();

        void Save();

        /// <summary>
        /// Reloads the current object
        /// </summary>
        void Reload();
    }
}

/*
 * Compares two persistence objects by identity. It returns false if either is null (even when both
 * are), true for the same reference, and otherwise compares their UniqueId values with Equals.
 */
namespace Cysalix.Data.Entity
{
    public static class PersistentObjectHelper
    {
        public static bool IsSame(this IPersistenceObject obj1, IPersistenceObject obj2)
        {
            if (ReferenceEquals(null, obj1))
            {
                return false;
            }

            if (ReferenceEquals(null, obj2))
            {
                return false;
            }

            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }

            return obj1.UniqueId.Equals(obj2.UniqueId);
        }
    }
}

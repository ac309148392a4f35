/*
 * Declares one step that chooses a Resolution for a conflicting row, with an optional connection.
 */
using System.Data.Common;

namespace MyData.Data.ConcurrencyResolver
{
    public interface IConcurrencyResolver
    {
        Resolution ResolveConflict(DbConnection connection = null);
    }
}

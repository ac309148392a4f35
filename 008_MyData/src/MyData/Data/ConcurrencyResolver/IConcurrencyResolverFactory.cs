/*
 * Supplies a resolver chosen from the local row and its database row.
 */
using System.Data;
using log4net;

namespace MyData.Data.ConcurrencyResolver
{
    public interface IConcurrencyResolverFactory
    {
        IConcurrencyResolver GetResolver(DataRow rowInConflict, DataRow databaseRow);
    }
}

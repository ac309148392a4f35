/*
 * Marks an object tied to a table name that can be both read and changed.
 */
using Cysalix.Data.Database;

namespace MyData.Data
{
    public interface ITableObject
    {
        string TableName { get; set; }
    }
}

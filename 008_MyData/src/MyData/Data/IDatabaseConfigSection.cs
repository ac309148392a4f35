/*
 * Exposes a connection method and connection string as read-only settings.
 */
using Cysalix.Data.Database;

namespace MyData.Data
{
    public interface IDatabaseConfigSection
    {
        ConnectionMethod ConnectionMethod { get; }
        string ConnectionString { get; }
    }
}

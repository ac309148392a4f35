using System;
using System.Data.Common;
using Cysalix.Data.Database;

namespace MyData.Components.Services
{
    /// <summary>
    /// Marks a variable manager method whose DbConnection argument may be left null: the method
    /// then runs on a connection of its own, opened from the service's database and closed when it
    /// returns. No weaver runs here, so the marked methods call Open themselves.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RefreshCacheAttribute : Attribute
    {
        public static DbConnection Open(IDatabaseService databaseService)
        {
            DbConnection connection = databaseService.CreateConnection();
            connection.Open();
            return connection;
        }
    }
}

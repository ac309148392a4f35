using System;
using System.Data.Common;
using Cysalix.Data.Database;

namespace MyData.Data
{
    /// <summary>
    /// Marks a method whose DbConnection argument may be left null: the method then runs on a
    /// connection of its own, opened from its database service (or the application's first one)
    /// and closed when it returns. No weaver runs here, so the marked methods call Open themselves.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ConnectionAspectAttribute : Attribute
    {
        public static DbConnection Open(IDatabaseService databaseService)
        {
            DbConnection connection = (databaseService ?? DatabaseService.TEMPHACK).CreateConnection();
            connection.Open();
            return connection;
        }
    }
}

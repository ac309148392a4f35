using Database = Cysalix.Data.Database;

namespace Cysalix.Integration.MyData
{
    /// <summary>
    /// a Light-weight class to contain the connection settings of an Cysalix.Data.Database instance
    /// </summary>
    public sealed class ConfigurationInfo
    {
        public readonly Database.ConnectionMethod ConnectionMethod;
        public readonly string ConnectionString;

        /// <summary>
        /// Internal, so instances are created only within this assembly, such as by
        /// ConfigurationFileReader.ReadFile. Both fields are fixed after construction.
        /// </summary>
        internal ConfigurationInfo(Database.ConnectionMethod connectionMethod, string connectionString)
        {
            ConnectionMethod = connectionMethod;
            ConnectionString = connectionString;
        }
    }
}

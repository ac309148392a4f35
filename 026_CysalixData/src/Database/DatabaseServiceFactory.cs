namespace Cysalix.Data.Database
{
    /// <summary>
    /// Creates the database service for a connection string. The first service made this way
    /// becomes DatabaseService.TEMPHACK.
    /// </summary>
    public class DatabaseServiceFactory : IDBFactory
    {
        public DatabaseServiceFactory(string connectionString)
        {
            DatabaseService = new DatabaseService(connectionString);
            if (Database.DatabaseService.TEMPHACK == null)
            {
                Database.DatabaseService.TEMPHACK = DatabaseService;
            }
        }

        public IDatabaseService DatabaseService { get; set; }
    }
}

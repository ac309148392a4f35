using System.Data.OleDb;
using System.Data.SqlClient;
using System;
using System.Data;

using Cysalix.Controls.Combinations.Entity.Xpo;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Controls.Combinations.Views.SelectCombination;
using Cysalix.Data.Database;
using Cysalix.Data.Database.Interface;
using Cysalix.Data.Database.XPO;
using Cysalix.Common;
using DevExpress.Xpo;
using System.Reflection;


namespace Cysalix.Controls.Combinations
{
    /// <summary>
    /// This is the primary class to use to manage combinations.
    /// </summary>
    public static class CombinationManager
    {
        /// <summary>
        /// Is the data store ready.
        /// </summary>
        private static bool dataStoreReady;

        /// <summary>
        /// Gets the combination entity manager.
        /// </summary>
        /// <value>
        /// The combination entity manager.
        /// </value>
        public static IEntityManager<ICombinationEntityFactory> CombinationEntityManager
        {
            get
            { 
                return CombinationEntityManagerXpo.CombinationEntityManager;
            }
        }
        /// <summary>
        /// Configure the manager to use a particular data store.
        /// </summary>
        /// <param name="dataStoreType">Type of the data store.</param>
        /// <param name="connectionStringNet">Connection string used to connect to the data store.</param>
        /// <param name="generateTables">Set this true if you want tables generated in the database.</param>
        public static void ConfigDataStore(ConnectionMethod dataStoreType, string connectionStringNet, bool generateTables)
        {

            IDbConnection connection = null;
            // Only Jet (OleDb) and SQL Server are supported; any other value throws before a
            // connection is created.
            switch (dataStoreType)
            {
                case ConnectionMethod.MsAccess:
                    connection = new OleDbConnection(connectionStringNet);
                    break;
                case ConnectionMethod.MsSqlServer:
                    connection = new SqlConnection(connectionStringNet);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("dataStoreType");
            }

            // The connection is created here but not opened; the overload below receives it in
            // that state.
            ConfigDataStore(connection, generateTables);

        }

        /// <summary>
        /// Configure the manager to use a particular data store.
        /// </summary>
        /// <param name="connection">An already created connection containing and open connection to a database.</param>
        /// <param name="generateTables">Set this true if you want tables generated in the database.</param>
        public static void ConfigDataStore(IDbConnection connection, bool generateTables)
        {
            // When generateTables is false the schema is neither created nor checked, yet the
            // store is still marked ready.
            if (generateTables)
            {
                // Schema is built from the XPO classes in the assembly that defines
                // CombinationEntityManagerXpo, so the tables follow those entity types.
                XpoUtilities.UpdateDatabaseSchema(connection, typeof(CombinationEntityManagerXpo).Assembly);
            }
            // Set only after any schema update returns; if the update throws, EditCombinations
            // keeps refusing to run.
            dataStoreReady = true;
        }


        /// <summary>
        /// Check whether the given database connection is got correct combination xpo data schema
        /// </summary>
        /// <param name="dataStoreType">Data store type you want to check</param>
        /// <param name="connectionStringNet">Database connection string</param>
        public static void CheckDataStore(ConnectionMethod dataStoreType,string connectionStringNet)
        {
            try
            {
                IDbConnection connection = null;
                switch (dataStoreType)
                {
                    case ConnectionMethod.MsAccess:
                        connection = new OleDbConnection(connectionStringNet);
                        break;
                    case ConnectionMethod.MsSqlServer:
                        connection = new SqlConnection(connectionStringNet);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("dataStoreType");
                }

                // Checks the schema against the same assembly that ConfigDataStore uses, without
                // generating tables or marking the store ready.
                XpoUtilities.CheckDatabaseSchema(connection, typeof(CombinationEntityManagerXpo).Assembly);
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this method.
                throw ex;
            }
            
        }

        /// <summary>
        /// Edits the combinations.
        /// </summary>
        public static void EditCombinations()
        {
            // ConfigDataStore must succeed first, because the dialog works against the configured
            // store.
            if (!dataStoreReady)
            {
                throw new SystemException("The data store has not been configured.");
            }

            // ShowDialog blocks until the form closes; the using block then disposes it.
            using (SelectCombinationForm form = new SelectCombinationForm())
            {
                form.ShowDialog();
            }

           
        }
        
    }


}

using System;
using System.Data;
using System.Reflection;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace Cysalix.Data.Database.XPO
{
    /// <summary>
    /// Utility classes to make XPO development easier
    /// </summary>
    public static class XpoUtilities
    {
        /// <summary>
        /// Sets the default session for the Cysalix Applications. 
        /// </summary>
        /// <param name="connection">IDbConnection object containing a valid SQL connection string.</param>
        public static void SetDefaultConfig(IDbConnection connection)
        {
            // Clears any earlier default session and connection string, so only the data layer set
            // on the next line takes effect.
            XpoDefault.Session = null;
            XpoDefault.ConnectionString = null;
            // SchemaAlreadyExists stops this data layer from creating or altering tables.
            XpoDefault.DataLayer = XpoDefault.GetDataLayer(connection, AutoCreateOption.SchemaAlreadyExists);

            // Edits in bound controls are not saved automatically when editing ends. Changes are
            // persisted only through an explicit save or commit.
            XPBaseObject.AutoSaveOnEndEdit = false;
        }

        /// <summary>
        /// Update the database schema using a property assemply.
        /// </summary>
        /// <param name="connection">IDbConnection object containing a valid SQL connection string.</param>
        /// <param name="assembly">XPO Auto-generated assembly to describe the database schema.</param>
        /// <example>
        /// Targetting an assembly called CysalixDesktopDal.dll:
        /// Assembly assembly = Assembly.Load("CysalixDesktopDal");
        /// </example>
        public static void UpdateDatabaseSchema(IDbConnection connection, Assembly assembly)
        {
            // DatabaseAndSchema allows the database and any missing tables or columns to be
            // created.
            IDataLayer dataLayer = XpoDefault.GetDataLayer(connection, AutoCreateOption.DatabaseAndSchema);
            using (Session session = new Session(dataLayer))
            {
                session.UpdateSchema(assembly);
                // Also writes the type records for every persistent class in the assembly.
                session.CreateObjectTypeRecords(assembly);
            }
        }


        /// <summary>
        /// Update the database schema using a property assemply.
        /// </summary>
        /// <param name="connection">IDbConnection object containing a valid SQL connection string.</param>
        /// <param name="type">XPO Auto-generated assembly to describe the database schema.</param>
        public static void UpdateDatabaseSchema(IDbConnection connection, Type type)
        {
            IDataLayer dataLayer = XpoDefault.GetDataLayer(connection, AutoCreateOption.DatabaseAndSchema);
            using (Session session = new Session(dataLayer))
            {
                // Limits the schema update and type records to the given type, instead of a whole
                // assembly.
                session.UpdateSchema(type);
                session.CreateObjectTypeRecords(type);
            }
        }

        /// <summary>
        /// Checks the schema of the database containing the specified assembly.
        /// </summary>
        /// <param name="connection">IDbConnection object containing a valid SQL connection string.</param>
        /// <param name="assembly">XPO Auto-generated assembly to describe the database schema.</param>
        public static void CheckDatabaseSchema(IDbConnection connection, Assembly assembly)
        {
            // With AutoCreateOption.None, UpdateSchema changes nothing. It throws when the
            // database schema does not match the classes in the assembly.
            IDataLayer dataLayer = XpoDefault.GetDataLayer(connection, AutoCreateOption.None);
            using (Session session = new Session(dataLayer))
            {
                try
                {
                    session.UpdateSchema(assembly);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
    }
}

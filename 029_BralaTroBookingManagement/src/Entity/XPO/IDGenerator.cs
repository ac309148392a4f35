using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB.Exceptions;

namespace MyData.BookingManagement.Entity.XPO
{
    /// <summary>
    /// Generates sequentially ordered ID's per table.
    /// </summary>
    public class IDGenerator : XPObject
    {
        /// <summary>
        /// The parameterless constructor binds to Session.DefaultSession.
        /// </summary>
        public IDGenerator()
            : this(Session.DefaultSession)
        { }

        public IDGenerator(Session session) : base(session)
        { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        private int lastGeneratedID;

        /// <summary>
        /// The last ID generated
        /// </summary>
        public int LastGeneratedID
        {
            get { return lastGeneratedID; }
            set
            {
                SetPropertyValue("LastGeneratedID", ref lastGeneratedID, value);
            }
        }

        private string tableName;
        /// <summary>
        /// The table name to generate a new ID for
        /// </summary>
        public string TableName
        {
            get { return tableName; }
            set
            {
                SetPropertyValue("TableName", ref tableName, value);
            }
        }

        // Reference to the session used to return new ID's
        static Session generatorSession;

        // Serialises ID generation within this process
        private static readonly object generatorLock = new object();

        /// <summary>
        /// Generates the next ID for a table.
        /// </summary>
        /// <param name="tableName">The name of the table to generate</param>
        /// <returns>An integer representing a unique ID no matter how many times the application is restarted.</returns>
        public static int GenerateID(string tableName)
        {
            // Each call uses a new Session, separate from the caller's UnitOfWork. The counter is
            // saved even if the caller's changes are never committed, so an ID can be used up with
            // no saved row.
            lock (generatorLock)
            {
            while (true)
            {
            try
            {
            generatorSession = new Session();
            
            // Locate a generator
            IDGenerator generator = (IDGenerator)generatorSession.FindObject(typeof(IDGenerator), new BinaryOperator("TableName", tableName));

            // If it doesn't exist - create a new one.
            if (generator == null)
            {
                // The first request for a table starts the counter at 0, so the first ID returned
                // is 1.
                generator = new IDGenerator(generatorSession);
                generator.TableName = tableName;               
            }

            // Update the ID and save it
            generator.LastGeneratedID++;

            // The counter is written at once, before the new ID is returned.
            generator.Save();

            // Return the object
            return generator.LastGeneratedID;
            }
            catch (LockingException)
            {
                // Another instance changed the counter first; read it again and retry.
            }
            }
            }
        }

       
    }
}

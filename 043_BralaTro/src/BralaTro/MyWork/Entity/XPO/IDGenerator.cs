/*
 * Keeps one counter row per table name and hands out the next integer ID from it. GenerateID takes
 * a process-wide lock, reads the row in a new Session, creates the row if it is missing, then
 * increments and saves it, and retries from a fresh read when the save hits a locking conflict.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB.Exceptions;

namespace MyData.MyWork.Entity.XPO
{
    public class IDGenerator : XPObject
    {
        private int lastGeneratedID;
        private string tableName;
        /// <summary>
        /// Replaced on every attempt in GenerateID, so only the latest session is kept.
        /// </summary>
        static Session generatorSession;

        // Serialises ID generation within this process
        private static readonly object generatorLock = new object();

        public IDGenerator() : this(Session.DefaultSession) { }
        public IDGenerator(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        public int LastGeneratedID
        {
            get
            {
                return lastGeneratedID;
            }
            set
            {
                SetPropertyValue("LastGeneratedID", ref lastGeneratedID, value);
            }
        }

        public string TableName
        {
            get
            {
                return tableName;
            }
            set
            {
                SetPropertyValue("TableName", ref tableName, value);
            }
        }

        public static int GenerateID(string tableName)
        {
            lock (generatorLock)
            {
            while (true)
            {
            try
            {
            generatorSession = new Session();

            var generator = (IDGenerator)generatorSession.FindObject(typeof(IDGenerator), new DevExpress.Data.Filtering.BinaryOperator("TableName", tableName));
            // A table without a row starts from zero, so its first ID is 1.
            if (generator == null)
            {
                generator = new IDGenerator(generatorSession);
                generator.TableName = tableName;
            }
            // Example: a stored value of 41 becomes 42, which is saved and then returned.
            generator.LastGeneratedID++;
            // A concurrent update made by another process on this counter surfaces here as a
            // LockingException.
            generator.Save();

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

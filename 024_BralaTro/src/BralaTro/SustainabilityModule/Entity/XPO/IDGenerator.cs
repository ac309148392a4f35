/*
 * Keeps one persistent counter row per table name and hands out the next integer ID for that
 * table. Within the process, calls are serialised by the lock. Across processes, XPO optimistic
 * locking makes a conflicting save fail, and the loop then tries again.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Data.Filtering;

namespace MyData.SustainabilityModule.Entity.XPO
{
    public class IDGenerator : XPObject
    {
        public IDGenerator()
            : this(Session.DefaultSession)
            { }
        public IDGenerator(Session session) : base(session) {}
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        int lastGeneratedID;
        public int LastGeneratedID {
            get { return lastGeneratedID; }
            set { SetPropertyValue<int>("LastGeneratedID", ref lastGeneratedID, value); }
        }
        string tableName;
        public string TableName {
            get { return tableName; }
            set { SetPropertyValue<string>("TableName", ref tableName, value); }
        }

        private static Session generatorSession;

        // Serialises ID generation within this process
        private static readonly object generatorLock = new object();

        public static int GenerateID(string tableName)
        {
            lock (generatorLock)
            {
            while (true)
            {
            try
            {
            // Each attempt opens its own new session and keeps it in the static field.
            generatorSession = new Session();
            
            IDGenerator generator = generatorSession.FindObject(typeof(IDGenerator), new BinaryOperator("TableName", tableName)) as IDGenerator;
            // On the first request for a table a new row is created starting at 0, so the first ID
            // returned is 1.
            if (generator == null)
            {
                generator = new IDGenerator(generatorSession);
                generator.TableName = tableName;
            }
            // For example, a stored value of 41 is saved as 42 and 42 is returned. Exceptions
            // other than LockingException leave both the loop and the lock.
            generator.LastGeneratedID = (generator.LastGeneratedID) + 1;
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

/*
 * Runs the XPO helpers against a throwaway SQLite file: the schema check fails on the empty
 * database and passes once the schema is created for Meter. A Meter committed through one unit of
 * work is then read back through a second.
 */
using System;
using Cysalix.Data.Database;
using Cysalix.Data.Database.XPO;
using Cysalix.Data.Database.XPO.Entity;
using DevExpress.Xpo;
using DevExpress.Xpo.DB.Exceptions;
using Xunit;

namespace Cysalix.Foundation.Tests
{
    /// <summary>
    /// Maps to the Meters table, which the schema check looks for.
    /// </summary>
    [Persistent("Meters")]
    public class Meter : BasePersistenceObject
    {
        private string name;

        public Meter(UnitOfWork unitOfWork) : base(unitOfWork) { }

        public string Name
        {
            get { return name; }
            // SetPropertyValue, not a plain field write, lets XPO see the change it saves on
            // commit.
            set { SetPropertyValue("Name", ref name, value); }
        }
    }

    public class XpoTests
    {
        private class MeterFactory : EntityFactoryXpo { }

        [Fact]
        public void XpoUtilities_CreatesTheSchemaThatTheCheckThenAccepts()
        {
            // SQLite (Mono's provider) where SQL Server would be
            var connection = new DatabaseService("Data Source=" + System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".db")) { ProviderType = "Mono.Data.Sqlite" }.CreateConnection();

            // The new file has no Meters table yet, so the check throws.
            Assert.Throws<SchemaCorrectionNeededException>(() => XpoUtilities.CheckDatabaseSchema(connection, typeof(Meter).Assembly));
            XpoUtilities.UpdateDatabaseSchema(connection, typeof(Meter));
            XpoUtilities.CheckDatabaseSchema(connection, typeof(Meter).Assembly);

            XpoUtilities.SetDefaultConfig(connection);
            var factory = new MeterFactory();
            Guid oid;
            using (UnitOfWork unitOfWork = factory.CreatePersistenceManager())
            {
                var meter = new Meter(unitOfWork) { Name = "Water 1" };
                // The Oid is set before commit, so it can be kept to look the object up later.
                oid = meter.Oid;
                Assert.NotEqual(Guid.Empty, oid);
                Assert.False(meter.IsPersistent);
                factory.CommitChanges(unitOfWork);
                Assert.True(meter.IsPersistent);
            }
            using (UnitOfWork unitOfWork = factory.CreatePersistenceManager())
            {
                var meter = factory.GetObjectByID<Meter>(unitOfWork, oid);
                Assert.Equal("Water 1", meter.Name);
                Assert.Single(factory.GetObjects<Meter>(unitOfWork));
                // A plain object where a unit of work belongs is expected to throw
                // ArgumentException.
                Assert.Throws<ArgumentException>(() => factory.GetObjectByID(new object(), typeof(Meter), oid));
            }
        }
    }
}

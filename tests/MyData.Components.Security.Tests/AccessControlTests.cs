/*
 * Runs the access control manager against throwaway SQLite databases that are built from the
 * shipped table definitions. Database creates each database and runs its SQL. UsersDatabase seeds
 * one administrator and three other users. Their password hashes come from Hasher, a subclass that
 * makes GenerateHash callable through a public method. Manager wraps a database in a refreshed
 * manager. A test simulates a later start of the program by calling Manager again on the same
 * database. The address book and attachment tests reuse Database, Hasher and Manager for their own
 * databases.
 */
using System;
using System.Data.Common;
using System.IO;
using Cysalix.Data.Database;
using MyData.Components.Security;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Components.Tests
{
    /// <summary>
    /// The access control tables in a SQLite database (Mono's provider) where SQL Server would be.
    /// </summary>
    public class AccessControlTests
    {
        internal static DatabaseService Database(params string[] sql)
        {
            // The name is a new GUID, so each call starts from an empty database file of its own.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            var database = new DatabaseService("Data Source=" + file) { ProviderType = "Mono.Data.Sqlite" };
            // One connection runs every statement in the order given, so a table's CREATE must
            // come before its INSERTs. The connection is disposed before the service is returned.
            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                foreach (string statement in sql)
                {
                    using (DbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = statement;
                        // A statement that fails throws here, so a bad seed fails the test at
                        // setup.
                        command.ExecuteNonQuery();
                    }
                }
            }
            return database;
        }

        /// <summary>The product's own hash of a password, as the admin utility's manager stores it.</summary>
        internal class Hasher : AccessControlManager
        {
            /// <summary>
            /// The null database is never used, because this instance only computes hashes.
            /// </summary>
            public Hasher() : base(null) { }
            public string Hash(string username, string password) { return GenerateHash(username, password); }
        }

        /// <summary>
        /// Seeds admin (password "secret") in the admin role, ann and bob with their own passwords
        /// and no role, and dom with an empty password.
        /// </summary>
        private static IDatabaseService UsersDatabase()
        {
            var hasher = new Hasher();
            return Database(
                ShippedSchema.Table("Users"),
                ShippedSchema.Table("Roles"),
                ShippedSchema.Table("UserRole"),
                ShippedSchema.Table("Permission"),
                "INSERT INTO Roles VALUES ('admin', 'System Administrator', 0)",
                string.Format("INSERT INTO Users VALUES ('admin', '{0}', 'Administrator', NULL)", hasher.Hash("admin", "secret")),
                "INSERT INTO UserRole VALUES ('admin', 'admin')",
                string.Format("INSERT INTO Users VALUES ('ann', '{0}', 'Planner', NULL)", hasher.Hash("ann", "ann-pw")),
                string.Format("INSERT INTO Users VALUES ('bob', '{0}', 'Visitor', NULL)", hasher.Hash("bob", "bob-pw")),
                "INSERT INTO Users VALUES ('dom', '', 'Windows user', NULL)");
        }

        internal static AccessControlManager Manager(IDatabaseService database = null)
        {
            // With no database given, a freshly seeded one is used. Refresh runs before the
            // manager is handed out, so it starts from what the tables hold.
            var manager = new AccessControlManager(database ?? UsersDatabase());
            manager.Refresh();
            return manager;
        }

        /// <summary>
        /// The planning descriptor's identifier, passed as the descriptor to UpdatePermission and
        /// CheckPermission.
        /// </summary>
        private static readonly string Planning = AssetCategoryAccessControlDescriptors.PlanningDescriptor.Identifier;

        /// <summary>
        /// The admin creates "planners", grants it Read on Bridges for planning, and puts ann in
        /// it. A new manager over the same database then finds that ann has Read only, and only on
        /// Bridges, while bob, who has no role, has nothing.
        /// </summary>
        [Fact]
        public void AUserHasThePermissionItsRoleIsGrantedOnADescriptorAndAnotherHasNot()
        {
            var database = UsersDatabase();
            var manager = Manager(database);
            Assert.True(manager.AuthenticateUser("admin", "secret"));
            Assert.NotNull(manager.AddRole("planners"));
            Assert.True(manager.UpdatePermission("planners", "Bridges", Planning, AccessRight.Read));
            Assert.True(manager.AddUserRole("ann", "planners"));
            // The grant has to reach the tables here, because the manager created below reads only
            // the database.
            manager.UpdateDatabase();

            // Another start of the program reads what the administrator saved.
            var later = Manager(database);
            Assert.True(later.AuthenticateUser("ann", "ann-pw"));
            Assert.True(later.CurrentUser.CheckPermission("Bridges", Planning, AccessRight.Read));
            Assert.False(later.CurrentUser.CheckPermission("Bridges", Planning, AccessRight.Modify));
            Assert.False(later.CurrentUser.CheckPermission("Roads", Planning, AccessRight.Read));

            Assert.True(later.AuthenticateUser("bob", "bob-pw"));
            Assert.False(later.CurrentUser.CheckPermission("Bridges", Planning, AccessRight.Read));
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            var manager = Manager();
            Assert.True(manager.AuthenticateUser("ann", "ann-pw"));

            Assert.False(manager.AuthenticateUser("ann", "bob-pw"));
            // A failed login leaves no current user, even though ann had logged in successfully
            // just before.
            Assert.Null(manager.CurrentUser);
            Assert.False(manager.AuthenticateUser("bob", "ann-pw"));
            Assert.False(manager.AuthenticateUser("nobody", "ann-pw"));
            // A user without a stored password is one of the domain's: no domain answers here.
            Assert.False(manager.AuthenticateUser("dom", "anything"));
        }

        /// <summary>
        /// bob has no role, so adding users or roles returns null, changing ann's password returns
        /// false, and he sees no users. Once the admin logs in, all four seeded users are listed,
        /// the admin user and role can't be deleted, and a duplicate AddUser returns null.
        /// </summary>
        [Fact]
        public void OnlyUserManagementMayChangeUsersAndRoles()
        {
            var manager = Manager();
            Assert.True(manager.AuthenticateUser("bob", "bob-pw"));
            Assert.Null(manager.AddUser("eve"));
            Assert.Null(manager.AddRole("planners"));
            Assert.False(manager.ChangePassword("ann", "new"));
            Assert.Empty(manager.RetrieveUsers());
            // Everyone may change their own password.
            Assert.True(manager.ChangePassword("bob", "new-pw"));
            Assert.True(manager.AuthenticateUser("bob", "new-pw"));

            Assert.True(manager.AuthenticateUser("admin", "secret"));
            Assert.Equal(4, manager.RetrieveUsers().Length);
            Assert.False(manager.DeleteUser("admin"));
            Assert.False(manager.DeleteRole("admin"));
            Assert.NotNull(manager.AddUser("eve"));
            Assert.Null(manager.AddUser("eve"));
        }

        /// <summary>
        /// ann holds Read through one role and Modify through another. A check for Read | Modify
        /// passes, but Delete, which neither role grants, fails.
        /// </summary>
        [Fact]
        public void RightsOfAllTheUsersRolesCombine()
        {
            var manager = Manager();
            Assert.True(manager.AuthenticateUser("admin", "secret"));
            manager.AddRole("readers");
            manager.AddRole("editors");
            manager.UpdatePermission("readers", "Bridges", Planning, AccessRight.Read);
            manager.UpdatePermission("editors", "Bridges", Planning, AccessRight.Modify);
            manager.AddUserRole("ann", "readers");
            manager.AddUserRole("ann", "editors");
            // The admin passes a Full check on a category and descriptor that were never granted.
            // This is checked before ann's login replaces CurrentUser.
            Assert.True(manager.CurrentUser.CheckPermission("Roads", "Anything", AccessRight.Full));

            Assert.True(manager.AuthenticateUser("ann", "ann-pw"));
            Assert.True(manager.CurrentUser.CheckPermission("Bridges", Planning, AccessRight.Read | AccessRight.Modify));
            Assert.False(manager.CurrentUser.CheckPermission("Bridges", Planning, AccessRight.Delete));
        }
    }
}

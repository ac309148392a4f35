/*
 * Unit tests for the data layer: choosing a SQL Server service from a connection string, rounding
 * times to the steps SQL Server stores, appending a WHERE clause with its parameters to a command,
 * running a batch of statements in one transaction, attribute-based validation in named rulesets,
 * and a combo box item list backed by a database table. Where a live database is needed, Mono's
 * SQLite provider stands in, held in memory or in a temporary file, and loaded by reflection from
 * the assembly's full name. The combo box test sets the shared static collection manager to its
 * own database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using Cysalix.Data.Entity.Validation;
using Cysalix.Data.Entity.Validation.VABValidators;
using Xunit;

namespace Cysalix.Foundation.Tests
{
    public class DataTests
    {
        [Fact]
        public void DatabaseServiceFactory_GivesASqlServerServiceForTheConnectionString()
        {
            // Port 1 on localhost with a two-second connect timeout lets the later connection
            // check fail quickly instead of waiting out the default timeout.
            const string connectionString = "Data Source=localhost,1;Initial Catalog=myData;Integrated Security=False;User ID=md;Password=md;Connect Timeout=2";
            IDatabaseService service = new DatabaseServiceFactory(connectionString).DatabaseService;

            Assert.Equal(ConnectionMethod.MsSqlServer, service.ConnectionMethod);
            using (DbConnection connection = service.CreateConnection())
            {
                Assert.IsType<SqlConnection>(connection);
                // The connection carries the exact string the factory was given, unchanged.
                Assert.Equal(connectionString, connection.ConnectionString);
            }
            using (CysalixDbDataAdapter adapter = service.CreateMyDataAdapter())
            {
                // The project's adapter wraps a provider adapter, expected here to be the
                // SqlClient one.
                Assert.IsType<SqlDataAdapter>(adapter.DbDataAdapter);
            }
            Assert.NotNull(DatabaseService.TEMPHACK);
            // No server listens there, so the check reports why the connection failed.
            Assert.False(string.IsNullOrEmpty(service.ValidateConnection()));
        }

        [Fact]
        public void SqlTimeStampCalculator_MovesTimesToTheValuesSqlServerStores()
        {
            // SQL Server's datetime keeps milliseconds in steps ending in 0, 3 or 7, so the
            // calculator moves to the nearest one: 121 goes to 120, 122 to 123, 130 stays, and
            // 125, midway between 123 and 127, goes up to 127.
            ISQLTimeStampMillisecondCalculator calculator = DatabaseService.SqlTimeStampMillisecondCalculator;
            var time = new DateTime(2024, 3, 1, 10, 0, 0);

            Assert.Equal(120, calculator.CalculateSQLDateTime(time.AddMilliseconds(121)).Millisecond);
            Assert.Equal(123, calculator.CalculateSQLDateTime(time.AddMilliseconds(122)).Millisecond);
            Assert.Equal(127, calculator.CalculateSQLDateTime(time.AddMilliseconds(125)).Millisecond);
            Assert.Equal(130, calculator.CalculateSQLDateTime(time.AddMilliseconds(130)).Millisecond);

            // For an operation at 123 ms the timestamp is kept as given, and Before is 117, two
            // storable steps earlier (120, then 117).
            BeforeAfterTimes times = calculator.GetBeforeAndAfterTimestamp(time.AddMilliseconds(123));
            Assert.Equal(time.AddMilliseconds(123), times.OperationTimestamp);
            Assert.Equal(time.AddMilliseconds(117), times.Before);
        }

        [Fact]
        public void WherePackage_AppendsItsClauseAndParametersOnce()
        {
            // The dictionary keys must match the parameter names used in the clause, since each is
            // added to the command under that name.
            var where = new WherePackage("[assetID] = @assetID", new Dictionary<string, object> { { "@assetID", "BR119" } });
            using (var command = new SqlCommand("SELECT [assetID] FROM [Bridges]"))
            {
                where.ApplyTo(command);

                // The clause is joined with a line break on each side of WHERE and ends with one.
                Assert.Equal("SELECT [assetID] FROM [Bridges]" + Environment.NewLine + " WHERE " + Environment.NewLine +
                             "[assetID] = @assetID" + Environment.NewLine, command.CommandText);
                var parameter = Assert.Single(command.Parameters.Cast<SqlParameter>());
                Assert.Equal("@assetID", parameter.ParameterName);
                Assert.Equal("BR119", parameter.Value);

                // A second ApplyTo on the same command throws ArgumentException, so the clause and
                // its parameters are added only once; an empty clause is refused at construction.
                Assert.Throws<ArgumentException>(() => where.ApplyTo(command));
            }
            Assert.Throws<ArgumentException>(() => new WherePackage(""));
        }

        /// <summary>
        /// An in-process SQLite database (Mono's provider) stands where SQL Server would.
        /// </summary>
        private static DbConnection openSqlite()
        {
            // A :memory: database lasts only while this one connection stays open, so callers keep
            // it open for the whole test.
            Assembly sqlite = Assembly.Load("Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756");
            var connection = (DbConnection)Activator.CreateInstance(sqlite.GetType("Mono.Data.Sqlite.SqliteConnection"), "Data Source=:memory:");
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Counts rows through the caller's open connection, so it sees what the earlier batches
        /// left in the in-memory table.
        /// </summary>
        private static long count(DbConnection connection)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT COUNT(*) FROM Patches";
                return Convert.ToInt64(command.ExecuteScalar());
            }
        }

        [Fact]
        public void SqlQueryProcessor_RunsABatchInOneTransaction()
        {
            using (DbConnection connection = openSqlite())
            {
                // The helper runs each statement on the caller's connection and returns one
                // affected-row count per statement.
                SqlQueryProcessor.ExecuteSqlQueriesHelper(new List<string> { "CREATE TABLE Patches (name TEXT)" }, connection);

                // The second insert copies the one row already there, so each statement reports 1
                // and the table ends with 2 rows.
                List<int> results = SqlQueryProcessor.ExecuteSqlQueriesHelper(
                    new[] { "INSERT INTO Patches VALUES ('a')", "INSERT INTO Patches SELECT name FROM Patches" }, connection);
                Assert.Equal(new[] { 1, 1 }, results);

                // The second statement fails, so the first one is rolled back with it.
                Assert.ThrowsAny<DbException>(() => SqlQueryProcessor.ExecuteSqlQueriesHelper(
                    new[] { "INSERT INTO Patches VALUES ('b')", "INSERT INTO Missing VALUES (1)" }, connection));
                // Still 2 rows: the insert of 'b' was rolled back together with the failing
                // statement.
                Assert.Equal(2, count(connection));
            }
        }

        /// <summary>
        /// Each validator sits in its own ruleset; the test below expects one failure from each, so
        /// the helper checks every ruleset, not just a default one.
        /// </summary>
        private class Contact : ISupportValidation
        {
            [NotEmptyValidator(Ruleset = "Name")]
            public string Name { get; set; }

            /// <summary>
            /// Negated turns the rule round, so this property must be empty, and the message
            /// template replaces the default text.
            /// </summary>
            [NotEmptyValidator(Negated = true, MessageTemplate = "Leave it empty", Ruleset = "Retired")]
            public string Retired { get; set; }

            public bool IsValid
            {
                get { return SupportValidationHelper.IsValid(this); }
            }

            public IEnumerable<string> ErrorMessages
            {
                get { return SupportValidationHelper.GetErrorMessages(this); }
            }
        }

        [Fact]
        public void EntityValidation_ReportsEachRulesetsFailures()
        {
            // Name is left null and Retired is filled, so both rules fail.
            var contact = new Contact { Retired = "yes" };

            Assert.False(contact.IsValid);
            // Each message is the property name, a line break and the validator's text; sorting
            // keeps the comparison independent of the order the messages come in.
            Assert.Equal(new[]
                         {
                             "Property 'Name'" + Environment.NewLine + "Can not be empty",
                             "Property 'Retired'" + Environment.NewLine + "Leave it empty"
                         }, contact.ErrorMessages.OrderBy(m => m));
            Assert.Equal("Can not be empty", SupportValidationHelper.GetPropertyError(contact, "Name"));
            // The one contact gives two messages, and the null entry in the list adds none.
            Assert.Equal(2, ValidationUtility.Validate(new[] { contact, null }).Count());

            contact.Name = "Jo";
            contact.Retired = null;
            Assert.True(contact.IsValid);
            // Once the property is valid, its error is an empty string, not null.
            Assert.Equal(string.Empty, SupportValidationHelper.GetPropertyError(contact, "Name"));
        }

        [Fact]
        public void ComboBoxItemCollection_TellsABoundListTheRowOfAnAddedEditedOrDeletedItem()
        {
            // A file-backed database, because a :memory: one would vanish when the setup
            // connection below closes, before the manager reads it.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            // ProviderType moves the service off its default SQL Server provider onto Mono's
            // SQLite one.
            var database = new DatabaseService("Data Source=" + file) { ProviderType = "Mono.Data.Sqlite" };
            using (DbConnection connection = database.CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = "CREATE TABLE ComboBoxItems (parentFormName nvarchar(50), collectionName nvarchar(50), itemValue nvarchar(50));" +
                                      "INSERT INTO ComboBoxItems VALUES ('Bridges', 'material', 'Concrete'), ('Bridges', 'material', 'Timber')";
                command.ExecuteNonQuery();
            }
            ComboBoxItemCollectionManager.CollectionManager = new ComboBoxItemCollectionManager(database);
            // Items are read for the Bridges and material rows inserted above.
            var items = ComboBoxItemCollectionManager.CollectionManager.GetItemsCollection(new ComboBoxCollectionIdentifier("Bridges", "material", true));
            var changes = new List<string>();
            ((IBindingList)items).ListChanged += (sender, e) => changes.Add(e.ListChangedType + " " + e.NewIndex);

            // Each change raises ListChanged with the item's index in the sorted list.
            items.AddItem("Steel");
            items.EditItem("Concrete", "Stone");
            items.DeleteItem("Timber");

            // The list is sorted by value: Concrete, Steel, Timber; then Steel, Stone, Timber.
            Assert.Equal(new[] { "ItemAdded 1", "ItemChanged 1", "ItemDeleted 2" }, changes);
            File.Delete(file);
        }
    }
}

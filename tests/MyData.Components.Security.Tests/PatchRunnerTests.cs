/*
 * Runs SQL patches through PatchRunner on an open SQLite connection. The runner takes patches in
 * list order plus the id of the patch that must be recorded first. Check throws an upgrade message
 * while that patch is unrecorded, and after that it names the first unrecorded patch. Run executes
 * and records unrecorded patches in order, while MarkPatch, Mark and MarkAll only record them.
 * Each test disposes its connection when its using block ends.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using MyData.Components.Patch;
using Xunit;

namespace MyData.Components.Tests
{
    public class PatchRunnerTests
    {
        private const string FirstPatch = "080B50BB-9BAB-40F0-8D72-F09268272108";

        private class Script : SqlPatch
        {
            private readonly Guid id;

            /// <summary>
            /// Parses the id as a GUID, so a malformed string throws here, and appends each
            /// statement to SqlQueryCommand in the order given.
            /// </summary>
            public Script(string id, params string[] sql)
            {
                this.id = new Guid(id);
                foreach (string statement in sql) SqlQueryCommand.Add(statement);
            }

            public override Guid ID { get { return id; } }

            /// <summary>
            /// The description is "patch " plus the id's first four characters, for example patch
            /// 1111 for the 11111111 id that Check names below.
            /// </summary>
            public override string Description { get { return "patch " + id.ToString().Substring(0, 4); } }
        }

        private static DbConnection Connection()
        {
            // The runner works on an open connection, so it is opened here and closed by the
            // caller's using block.
            DbConnection connection = AccessControlTests.Database().CreateConnection();
            connection.Open();
            return connection;
        }

        private static long Count(DbConnection connection, string table)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT COUNT(*) FROM " + table;
                return Convert.ToInt64(command.ExecuteScalar());
            }
        }

        [Fact]
        public void TheRunnerRefusesADuplicateIdAndReportsThePatchesNotRun()
        {
            using (DbConnection connection = Connection())
            {
                var first = new Script(FirstPatch);
                var table = new Script("11111111-0000-0000-0000-000000000000", "CREATE TABLE Bridges (id TEXT)");
                var rows = new Script("22222222-0000-0000-0000-000000000000", "INSERT INTO Bridges VALUES ('BR119')");
                var runner = new PatchRunner(connection, new IPatch[] { first, table, rows }, FirstPatch);

                // Until the first patch is recorded, Check asks for an earlier upgrade instead of
                // naming a patch.
                var unrun = Assert.Throws<Exception>(() => runner.Check());
                Assert.Contains("myData must be upgraded to 1.5.10/1.5.11", unrun.Message);
                runner.MarkPatch(first);
                unrun = Assert.Throws<Exception>(() => runner.Check());
                Assert.Equal("Patch:[11111111-0000-0000-0000-000000000000] - [patch 1111] has not been executed, please contact your System administrator.", unrun.Message);

                // In the list's order: the table comes before its rows.
                runner.Run();
                // Run skips the marked first patch and applies the table patch before the insert,
                // leaving one row.
                Assert.Equal(1, Count(connection, "Bridges"));
                runner.Check();
                runner.Run();
                // A second Run inserts nothing more, so applied patches are recorded and not run
                // again.
                Assert.Equal(1, Count(connection, "Bridges"));

                // Marking an already recorded patch throws, naming its id and when it was marked.
                var duplicate = Assert.Throws<Exception>(() => rows.Mark(ReasonCode.User, connection));
                Assert.StartsWith("The Patch : 22222222-0000-0000-0000-000000000000 has already been marked at", duplicate.Message);
                // Listing the same patch twice makes building the id dictionary throw
                // ArgumentException, as a duplicate dictionary key does.
                Assert.Throws<ArgumentException>(() => new PatchRunner(connection, new IPatch[] { rows, rows }, FirstPatch).ListofPatchesDictionary);
            }
        }

        [Fact]
        public void AFailingPatchStopsTheRunAndIsNotRecorded()
        {
            using (DbConnection connection = Connection())
            {
                var first = new Script(FirstPatch);
                var broken = new Script("33333333-0000-0000-0000-000000000000", "INSERT INTO Missing VALUES (1)");
                var later = new Script("44444444-0000-0000-0000-000000000000", "CREATE TABLE Later (id TEXT)");
                var runner = new PatchRunner(connection, new IPatch[] { first, broken, later }, FirstPatch);
                runner.MarkPatch(first);

                // The insert into a missing table fails, and Run throws a general message. Check
                // still names the failing id, so that patch was not recorded.
                Assert.Equal("Unable to complete upgrade, please contact your System admin", Assert.Throws<Exception>(() => runner.Run()).Message);
                Assert.Contains("[33333333-0000-0000-0000-000000000000]", Assert.Throws<Exception>(() => runner.Check()).Message);
                // Counting from Later throws because that table does not exist, so the patch after
                // the failing one never ran.
                Assert.ThrowsAny<DbException>(() => Count(connection, "Later"));
            }
        }

        [Fact]
        public void ALaterReleasesPatchesNeedTheEarlierUpgrades()
        {
            using (DbConnection connection = Connection())
            {
                var reportFirst = new Script("61673204-2520-48c4-9d03-5db2cd87d624");
                var runner = new PatchRunner(connection, new IPatch[] { reportFirst }, "61673204-2520-48c4-9d03-5db2cd87d624");

                // With this id as the runner's first patch, Run demands an earlier upgrade. After
                // the other id is marked, it demands a further one.
                Assert.Contains("upgraded to 1.7.3", Assert.Throws<Exception>(() => runner.Run()).Message);
                new Script("f268cc7b-ccf3-4d85-a62a-feafb161aec1").Mark(ReasonCode.Mark, connection);
                Assert.Contains("upgraded to 1.9.3", Assert.Throws<Exception>(() => runner.Run()).Message);
                // MarkAll records every listed patch, after which Check passes.
                runner.MarkAll();
                runner.Check();
            }
        }
    }
}

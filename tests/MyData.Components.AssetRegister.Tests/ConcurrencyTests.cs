/*
 * Tests check the asset-register concurrency resolver by building two copies of Bridges record 1:
 * the user's edited row ("mine") and the row now in the database ("theirs"). Each case checks
 * which Resolution comes back and what values are left in the user's row. A ScriptedMessageService
 * supplies a fixed dialog answer, so each case follows a set branch without a real prompt.
 */
using System.Data;
using System.Windows.Forms;
using MyData.Components.AssetRegister;
using MyData.Data.ConcurrencyResolver;
using Xunit;

namespace MyData.Tests
{
    public class ConcurrencyTests
    {
        // A copy of Bridges record 1 as loaded from the database.
        private static DataRow loaded(string assetName, string zone, bool invisible = false)
        {
            var table = new DataTable("Bridges");
            table.Columns.Add("uniqueID", typeof(int));
            table.Columns.Add("assetName", typeof(string));
            table.Columns.Add("zone", typeof(string));
            table.Columns.Add("invisible", typeof(bool));
            table.PrimaryKey = new[] { table.Columns["uniqueID"] };
            var row = table.Rows.Add(1, assetName, zone, invisible);
            // Accepting the changes makes these values the Original version, so a later edit
            // leaves "Old Bridge" readable as DataRowVersion.Original.
            table.AcceptChanges();
            return row;
        }

        private static DataRow edited()
        {
            // Each call builds a new table, so the cases share no row state.
            var mine = loaded("Old Bridge", "North");
            mine["assetName"] = "New Bridge";
            return mine;
        }

        private static Resolution resolve(DataRow mine, DataRow theirs, DialogResult answer = DialogResult.OK)
        {
            // The answer is the reply the message service hands back; it defaults to OK.
            return new AssetRecordConcurrencyResolverFactory(new ScriptedMessageService(answer)).GetResolver(mine, theirs).ResolveConflict();
        }

        [Fact]
        public void ConflictResolverPicksTheSideForEachKindOfConflict()
        {
            // another user changed another field: the user's edit is laid over theirs
            var mine = edited();
            Assert.Equal(Resolution.Merge, resolve(mine, loaded("Old Bridge", "South")));
            // After the merge, the current values combine the user's name with their zone
            // ("South"), while Original still holds "Old Bridge".
            Assert.Equal(new object[] { "New Bridge", "South", "Old Bridge" }, new[] { mine["assetName"], mine["zone"], mine["assetName", DataRowVersion.Original] });

            // both changed the same field and the user overwrites theirs: the next save goes over their row
            mine = edited();
            Assert.Equal(Resolution.Overwrite, resolve(mine, loaded("Their Bridge", "North"), DialogResult.Yes));
            // After an overwrite, Original holds their value, so the next save is checked against
            // their row.
            Assert.Equal(new object[] { "New Bridge", "Their Bridge" }, new[] { mine["assetName"], mine["assetName", DataRowVersion.Original] });

            // ... or keeps theirs: the row is theirs again, the user's values are on the clipboard
            mine = edited();
            Assert.Equal(Resolution.Discard, resolve(mine, loaded("Their Bridge", "North"), DialogResult.No));
            Assert.Equal("Their Bridge", mine["assetName"]);
            Assert.Contains("assetName: New Bridge", Clipboard.GetText());

            // another user disposed of the asset: the change is dropped and the disposal shown
            mine = edited();
            Assert.Equal(Resolution.Discard, resolve(mine, loaded("Old Bridge", "North", invisible: true), DialogResult.No));
            // Their row has invisible set to true, which stands for a disposed asset, and the
            // user's row now carries it.
            Assert.Equal(new object[] { "Old Bridge", true }, new[] { mine["assetName"], mine["invisible"] });

            // ... or deleted it
            var deleted = new ScriptedMessageService(DialogResult.No);
            // Passing null for their row stands for a deleted record.
            Assert.Equal(Resolution.Discard, new AssetRecordConcurrencyResolverFactory(deleted).GetResolver(edited(), null).ResolveConflict());
            Assert.Contains("Another user has deleted the current record.", deleted.Shown[0]);
        }

        [Fact]
        public void TimestampAloneIsNoConflict()
        {
            var mine = loaded("Old Bridge", "North");
            // The user's row has _Timestamp 5 as Original and 6 as current, and their row has 7.
            // The user changed only assetName, so the expected Merge shows that a timestamp
            // difference alone is not counted as a conflict.
            mine.Table.Columns.Add("_Timestamp", typeof(int));
            mine["_Timestamp"] = 5;
            mine.Table.AcceptChanges();
            mine["_Timestamp"] = 6;
            mine["assetName"] = "New Bridge";
            var theirs = loaded("Old Bridge", "North");
            theirs.Table.Columns.Add("_Timestamp", typeof(int));
            theirs["_Timestamp"] = 7;
            theirs.Table.AcceptChanges();

            Assert.Equal(Resolution.Merge, resolve(mine, theirs, DialogResult.Cancel));
            Assert.Equal("New Bridge", mine["assetName"]);
        }
    }
}

using System.Data;
using System.Windows.Forms;
using MyData.Data.ConcurrencyResolver;
using Xunit;

namespace MyData.Tests
{
    public class ConcurrencyTests
    {
        // The user's copy of Bridges record 1 after loading it, and the database's copy now.
        private static DataRow loaded(string assetName, string zone)
        {
            var table = new DataTable("Bridges");
            table.Columns.Add("uniqueID", typeof(int));
            table.Columns.Add("assetName", typeof(string));
            table.Columns.Add("zone", typeof(string));
            table.PrimaryKey = new[] { table.Columns["uniqueID"] };
            var row = table.Rows.Add(1, assetName, zone);
            table.AcceptChanges();
            return row;
        }

        [Fact]
        public void ConflictResolverPicksTheSideForEachKindOfConflict()
        {
            // another user changed another field: the user's edit is laid over theirs
            var mine = loaded("Old Bridge", "North");
            mine["assetName"] = "New Bridge";
            var messages = new ScriptedMessageService();
            Assert.Equal(Resolution.Merge, new MDConcurrencyResolverFactory(messages).GetResolver(mine, loaded("Old Bridge", "South")).ResolveConflict());
            Assert.Equal("New Bridge", mine["assetName"]);
            Assert.Equal("South", mine["zone"]);
            Assert.Equal("Old Bridge", mine["assetName", DataRowVersion.Original]);

            // both changed the same field, the user overwrites theirs: the next save goes over their row
            mine = loaded("Old Bridge", "North");
            mine["assetName"] = "New Bridge";
            Assert.Equal(Resolution.Overwrite, new MDConcurrencyResolverFactory(new ScriptedMessageService(DialogResult.Yes)).GetResolver(mine, loaded("Their Bridge", "North")).ResolveConflict());
            Assert.Equal("New Bridge", mine["assetName"]);
            Assert.Equal("Their Bridge", mine["assetName", DataRowVersion.Original]);

            // the record was deleted meanwhile: the change can only be dropped
            mine = loaded("Old Bridge", "North");
            mine["assetName"] = "New Bridge";
            var deleted = new ScriptedMessageService(DialogResult.No);
            Assert.Equal(Resolution.Discard, new MDConcurrencyResolverFactory(deleted).GetResolver(mine, null).ResolveConflict());
            Assert.Contains("Another user has deleted the current record.", deleted.Shown[0]);
        }

        [Fact]
        public void TimestampAloneIsNoConflict()
        {
            var mine = loaded("Old Bridge", "North");
            mine.Table.Columns.Add("_Timestamp", typeof(int));
            mine["_Timestamp"] = 5;
            mine.Table.AcceptChanges();
            mine["_Timestamp"] = 6;
            mine["assetName"] = "New Bridge";
            var theirs = loaded("Old Bridge", "North");
            theirs.Table.Columns.Add("_Timestamp", typeof(int));
            theirs["_Timestamp"] = 7;
            theirs.Table.AcceptChanges();

            var messages = new ScriptedMessageService(DialogResult.Cancel);
            Assert.Equal(Resolution.Merge, new MDConcurrencyResolverFactory(messages).GetResolver(mine, theirs).ResolveConflict());
            Assert.Equal("New Bridge", mine["assetName"]);
        }
    }
}

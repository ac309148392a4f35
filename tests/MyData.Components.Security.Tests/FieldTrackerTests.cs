/*
 * Records changes to one field of one record through FieldTrackerManager over a SQLite table.
 * TrackField accepts a change only when it is dated after the last tracked change and carries a
 * different value. GetFieldTrackers and GetLastTracker read the history back.
 */
using System;
using System.Linq;
using MyData.Components.FieldTracker;
using MyData.Tests.Shared;
using Xunit;
using Tracker = MyData.Components.FieldTracker.Data.FieldTracker;

namespace MyData.Components.Tests
{
    public class FieldTrackerTests
    {
        /// <summary>
        /// Every change targets the condition field of record 7 in Bridges, and the changes differ
        /// only by date and value.
        /// </summary>
        private static Tracker change(DateTime date, string value)
        {
            return new Tracker("Bridges", 7, "condition") { ChangeDate = date, ChangedValue = value };
        }

        [Fact]
        public void AChangeIsTrackedOnlyWhenLaterThanTheLastAndOfAnotherValue()
        {
            var database = AccessControlTests.Database(
                ShippedSchema.Table("FieldTracker"));
            var manager = new FieldTrackerManager(database);

            Assert.True(manager.TrackField(change(new DateTime(2026, 3, 1), "Good")));
            // The value matches the last tracked one, so this change is refused even though it is
            // later.
            Assert.False(manager.TrackField(change(new DateTime(2026, 4, 1), "Good")));
            // This change is dated before the last tracked one, so it is refused even though the
            // value is new.
            Assert.False(manager.TrackField(change(new DateTime(2026, 2, 1), "Poor")));
            Assert.True(manager.TrackField(change(new DateTime(2026, 5, 1), "Poor")));

            Tracker[] tracked = FieldTrackerManager.GetFieldTrackers("Bridges", 7, "condition", database);
            Assert.Equal(new[] { "Good", "Poor" }, tracked.OrderBy(t => t.ChangeDate).Select(t => t.ChangedValue));
            Assert.Equal("Poor", manager.GetLastTracker("Bridges", 7, "condition").ChangedValue);
        }
    }
}

/*
 * Plain settings holder for a scheduler page: grouping, selected entries, which item kinds to
 * show, a date range, working hours and weekend inclusion, with no logic of its own.
 */
using DevExpress.XtraScheduler;
using System;
using System.Collections.Generic;

namespace MyData.MyWork.Modules.SchedulerAndReminder
{
    /// <summary>
    /// Allows .NET runtime serialization of the type.
    /// </summary>
    [Serializable]
    public class SchedulerPageConfiguration
    {
        public bool ShowContactsWithTimeAvailability { get; set; }
        public SchedulerGroupType GroupType { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<string> SelectedList { get; set; }
        public bool ShowInspection { get; set; }
        public bool ShowWorkItems { get; set; }
        public bool ShowCompletedWorkItems { get; set; }
        public DateTime DateRangeStart { get; set; }
        public DateTime DateRangeEnd { get; set; }
        public DateTime WorkingHourStart { get; set; }
        public DateTime WorkingHourEnd { get; set; }
        public bool IncludingWeekend { get; set; }
    }
}

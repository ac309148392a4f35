/*
 * Turns a recurrence chosen for an inspection's appointment into separate inspections.
 * OpenCustomRecurrentForm shows the scheduler's recurrence dialog and, on OK, applies the pattern
 * to the appointment. It then hands the pattern to CreateRecurrentInspections. That method adds
 * one copy of the inspection per later occurrence in the inspection's unit of work. It links every
 * copy to the original's group, flags the final copy as last, and commits them together with the
 * original.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// Makes an inspection recur: the recurrence chosen for its scheduled appointment gives one
    /// more inspection (of the same assets, checklist and instructions) for each later occurrence,
    /// grouped under the first one; the last is marked as the last of its group.
    /// </summary>
    public class InspectionCustomEventForm : XtraForm
    {
        /// <summary>The most inspections one recurrence without an end adds.</summary>
        internal const int MaximumOccurrences = 52;

        /// <summary>
        /// The scheduler and appointment are kept for the controller that OpenCustomRecurrentForm
        /// builds.
        /// </summary>
        private readonly SchedulerControl _control;
        private readonly Appointment _appointment;

        public InspectionCustomEventForm(SchedulerControl control, Appointment appointment, bool openRecurrenceForm)
        {
            _control = control;
            _appointment = appointment;
            Text = "Recurrence";
        }

        public void OpenCustomRecurrentForm(Inspection inspection)
        {
            var controller = new AppointmentFormController(_control, _appointment);
            // The returned pattern is what the recurrence dialog edits, and it reaches the
            // appointment only through ApplyRecurrence.
            Appointment pattern = controller.PrepareToRecurrenceEdit();
            using (var form = new AppointmentRecurrenceForm(pattern, FirstDayOfWeek.Monday, controller))
            {
                // A cancelled dialog leaves the appointment and the inspections unchanged.
                if (form.ShowDialog(this) != DialogResult.OK) return;
            }
            controller.ApplyRecurrence(pattern);
            CreateRecurrentInspections(inspection, pattern.RecurrenceInfo);
        }

        /// <summary>
        /// One copy of the inspection for each occurrence after the first, saved with it; the
        /// number of copies.
        /// </summary>
        internal static int CreateRecurrentInspections(Inspection inspection, RecurrenceInfo recurrence)
        {
            // Occurrences count from the scheduled start, or from the recurrence start when the
            // inspection has none.
            DateTime start = inspection.ScheduledStartDate ?? recurrence.Start;
            // The gap between start and due is kept for every copy. A start at 9:00 on the 1st
            // with a due time of 9:00 on the 3rd gives each copy a due time two days after its own
            // start.
            TimeSpan? dueAfter = inspection.ScheduledDueDate.HasValue ? inspection.ScheduledDueDate.Value - start : (TimeSpan?)null;
            // An inspection already in a group keeps that group ID. Otherwise its own ID becomes
            // the group ID of it and all its copies.
            int groupId = inspection.RecurrentParentInspectionGroupID > 0 ? inspection.RecurrentParentInspectionGroupID : inspection.ID;
            inspection.RecurrentParentInspectionGroupID = groupId;
            Inspection last = null;
            int copies = 0;
            // Index 0 is the inspection itself, so copies start at 1. The original plus at most 51
            // copies makes 52 occurrences.
            for (int index = 1; index < MaximumOccurrences; index++)
            {
                DateTime occurrence = OccurrenceStart(recurrence, start, index);
                // The count includes the original. A count of 4 stops at index 4, giving copies
                // for indexes 1 to 3.
                if (recurrence.Range == RecurrenceRange.OccurrenceCount && index >= recurrence.OccurrenceCount) break;
                // Only dates are compared, so an occurrence at any time on the end day is still
                // copied.
                if (recurrence.Range == RecurrenceRange.EndByDate && occurrence.Date > recurrence.End.Date) break;
                last = Copy(inspection, occurrence, dueAfter, groupId);
                copies++;
            }
            // Only the final copy is flagged, and nothing is flagged when no copy was made.
            if (last != null) last.IsLastOfRecurrentGroup = true;
            // The copies share the original's unit of work, so this single commit stores the
            // original's new group ID and every copy.
            inspection.Save();
            inspection.UnitOfWork.CommitChanges();
            return copies;
        }

        private static DateTime OccurrenceStart(RecurrenceInfo recurrence, DateTime start, int index)
        {
            // A periodicity below 1 counts as 1. With weekly every 2 and index 3, the step is 6,
            // which the default case turns into 42 days.
            int step = Math.Max(1, recurrence.Periodicity) * index;
            switch (recurrence.Type)
            {
                // Only the interval is used; weekday and day-of-month choices in the pattern play
                // no part. AddMonths clamps to the month's end, so the 31st of January plus one
                // month falls on the last day of February.
                case RecurrenceType.Daily: return start.AddDays(step);
                case RecurrenceType.Monthly: return start.AddMonths(step);
                case RecurrenceType.Yearly: return start.AddYears(step);
                // Weekly and every other type are treated as weeks.
                default: return start.AddDays(7 * step);
            }
        }

        private static Inspection Copy(Inspection inspection, DateTime start, TimeSpan? dueAfter, int groupId)
        {
            var unitOfWork = inspection.UnitOfWork;
            // Only the fields listed are copied, together with the new start, the due time and the
            // group ID.
            var copy = new Inspection(unitOfWork)
            {
                InspectionName = inspection.InspectionName,
                InspectionType = inspection.InspectionType,
                Inspector = inspection.Inspector,
                SpecificInstructions = inspection.SpecificInstructions,
                Checklist = inspection.Checklist,
                AssetCategory = inspection.AssetCategory,
                ScheduledStartDate = start,
                ScheduledDueDate = dueAfter.HasValue ? start + dueAfter.Value : (DateTime?)null,
                RecurrentParentInspectionGroupID = groupId
            };
            foreach (var asset in inspection.Assets.ToList())
            {
                // Each asset link of the original is made again for the copy, pointing at the same
                // asset.
                new InspectionsAssets(unitOfWork, copy, asset.Assets);
            }
            return copy;
        }
    }
}

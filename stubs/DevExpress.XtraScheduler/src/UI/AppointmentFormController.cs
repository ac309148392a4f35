// Stand-in for DevExpress.XtraScheduler.UI.AppointmentFormController: the state of an appointment
// edit form. The form edits a copy of the appointment; ApplyChanges writes the copy back to the
// appointment (and its custom fields through ApplyCustomFieldsValues), adds a new appointment to
// the storage and writes it to its bound data object.
using System;
using System.Linq;

namespace DevExpress.XtraScheduler.UI
{
    /// <summary>
    /// The form's properties read and write EditedAppointmentCopy, so SourceAppointment is
    /// untouched until ApplyChanges. An edited occurrence is applied to its pattern, and the
    /// pattern keeps its own start. If the storage does not yet hold the appointment, it is added;
    /// otherwise it is written back to its data object.
    /// </summary>
    public class AppointmentFormController
    {
        private readonly SchedulerControl control;

        public AppointmentFormController(SchedulerControl control, Appointment apt)
        {
            this.control = control;
            SourceAppointment = apt;
            EditedAppointmentCopy = apt.Copy();
            if (apt.RecurrencePattern != null) EditedPattern = apt.RecurrencePattern.Copy();
        }

        public Appointment SourceAppointment { get; private set; }
        public Appointment EditedAppointmentCopy { get; private set; }
        public Appointment EditedPattern { get; private set; }

        private AppointmentStorage Appointments
        {
            get { return control.Storage.Appointments; }
        }

        public string Subject
        {
            get { return EditedAppointmentCopy.Subject; }
            set { EditedAppointmentCopy.Subject = value; }
        }

        public bool AllDay
        {
            get { return EditedAppointmentCopy.AllDay; }
            set { EditedAppointmentCopy.AllDay = value; }
        }

        public int LabelId
        {
            get { return EditedAppointmentCopy.LabelId; }
            set { EditedAppointmentCopy.LabelId = value; }
        }

        public DateTime DisplayStart
        {
            get { return EditedAppointmentCopy.Start; }
            set
            {
                var duration = EditedAppointmentCopy.Duration;
                EditedAppointmentCopy.Start = value;
                EditedAppointmentCopy.Duration = duration;
            }
        }

        public DateTime DisplayEnd
        {
            get { return EditedAppointmentCopy.End; }
            set { EditedAppointmentCopy.End = value; }
        }

        public void SetLabel(AppointmentLabel label)
        {
            var index = Appointments.Labels.IndexOf(label);
            if (index >= 0) LabelId = index;
        }

        /// <summary>Takes the storage's status of the same type (or the same object).</summary>
        public void SetStatus(AppointmentStatus status)
        {
            var statuses = Appointments.Statuses;
            var index = statuses.IndexOf(status);
            if (index < 0 && status != null) index = statuses.ToList().FindIndex(s => s.Type == status.Type);
            if (index >= 0) EditedAppointmentCopy.StatusId = index;
        }

        /// <summary>Whether the edited times may be saved; appointments may overlap here.</summary>
        public bool IsConflictResolved()
        {
            // This stub always returns true, whereas DevExpress checks the edited times against
            // other appointments when conflicts are not allowed.
            return true;
        }

        public virtual bool IsAppointmentChanged()
        {
            var a = SourceAppointment;
            var b = EditedAppointmentCopy;
            return a.Subject != b.Subject || a.Start != b.Start || a.End != b.End || a.AllDay != b.AllDay
                   || a.LabelId != b.LabelId || a.StatusId != b.StatusId || a.Type != b.Type
                   || (a.RecurrenceInfo == null) != (b.RecurrenceInfo == null);
        }

        /// <summary>A copy of the edited appointment as a pattern, for the recurrence form.</summary>
        public Appointment PrepareToRecurrenceEdit()
        {
            var pattern = EditedAppointmentCopy.Copy();
            pattern.Type = AppointmentType.Pattern;
            if (pattern.RecurrenceInfo == null) pattern.RecurrenceInfo = new RecurrenceInfo { Start = pattern.Start };
            return pattern;
        }

        public void ApplyRecurrence(Appointment pattern)
        {
            EditedAppointmentCopy.Type = AppointmentType.Pattern;
            EditedAppointmentCopy.RecurrenceInfo = pattern.RecurrenceInfo.Clone();
            EditedAppointmentCopy.Start = pattern.Start;
            EditedAppointmentCopy.Duration = pattern.Duration;
        }

        public void RemoveRecurrence()
        {
            EditedAppointmentCopy.Type = AppointmentType.Normal;
            EditedAppointmentCopy.RecurrenceInfo = null;
        }

        public void ApplyChanges()
        {
            var target = SourceAppointment;
            if (target.Type == AppointmentType.Occurrence && target.RecurrencePattern != null)
            {
                // an occurrence is edited through its series
                target = target.RecurrencePattern;
                var start = target.Start;
                target.Assign(EditedAppointmentCopy);
                target.Type = AppointmentType.Pattern;
                target.Start = start;
                target.RecurrenceInfo = target.RecurrenceInfo ?? (EditedPattern == null ? null : EditedPattern.RecurrenceInfo);
            }
            else
            {
                var recurrence = EditedAppointmentCopy.RecurrenceInfo;
                target.Assign(EditedAppointmentCopy);
                target.RecurrenceInfo = recurrence;
            }
            ApplyCustomFieldsValues();
            if (Appointments.IsNewAppointment(target))
            {
                Appointments.Add(target);
            }
            else
            {
                Appointments.Write(target);
                Appointments.OnChanged();
            }
        }

        /// <summary>Copies the edited custom fields to the appointment.</summary>
        protected virtual void ApplyCustomFieldsValues()
        {
            SourceAppointment.CustomFields.Assign(EditedAppointmentCopy.CustomFields);
        }
    }
}

// Stand-in for DevExpress.XtraScheduler.Appointment and its recurrence: an appointment's times,
// texts, label, status, resource and custom fields; a pattern's recurrence (daily, weekly, monthly
// or yearly every n periods, without end, for a count or up to a date) gives its occurrences.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace DevExpress.XtraScheduler
{
    public class CustomFieldCollection
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>A field's value; null for a field never set.</summary>
        public object this[string name]
        {
            get
            {
                object value;
                return values.TryGetValue(name, out value) ? value : null;
            }
            set { values[name] = value; }
        }

        internal IEnumerable<string> Names
        {
            get { return values.Keys; }
        }

        internal void Assign(CustomFieldCollection source)
        {
            values.Clear();
            foreach (var pair in source.values) values[pair.Key] = pair.Value;
        }
    }

    public class RecurrenceInfo
    {
        public RecurrenceInfo()
        {
            Periodicity = 1;
            Type = RecurrenceType.Weekly;
            OccurrenceCount = 10;
        }

        public RecurrenceType Type { get; set; }
        public int Periodicity { get; set; }
        public DateTime Start { get; set; }
        public RecurrenceRange Range { get; set; }
        public int OccurrenceCount { get; set; }
        public DateTime End { get; set; }

        internal RecurrenceInfo Clone()
        {
            return (RecurrenceInfo)MemberwiseClone();
        }

        /// <summary>The start of the occurrence with the given index.</summary>
        internal DateTime OccurrenceStart(int index)
        {
            // Weekly steps whole weeks from Start, and monthly or yearly keep Start's day of the
            // month. The library's recurrence can also pick week days, a day number or a week of
            // the month, which this stub does not read.
            var step = Math.Max(1, Periodicity) * index;
            switch (Type)
            {
                case RecurrenceType.Daily: return Start.AddDays(step);
                case RecurrenceType.Monthly: return Start.AddMonths(step);
                case RecurrenceType.Yearly: return Start.AddYears(step);
                default: return Start.AddDays(7 * step);
            }
        }

        internal bool HasOccurrence(int index)
        {
            if (Range == RecurrenceRange.OccurrenceCount) return index < OccurrenceCount;
            if (Range == RecurrenceRange.EndByDate) return OccurrenceStart(index).Date <= End.Date;
            return true;
        }

        public string ToXml()
        {
            return new XElement("RecurrenceInfo",
                new XAttribute("Type", Type), new XAttribute("Periodicity", Periodicity),
                new XAttribute("Start", Start.ToString("o", CultureInfo.InvariantCulture)), new XAttribute("Range", Range),
                new XAttribute("OccurrenceCount", OccurrenceCount), new XAttribute("End", End.ToString("o", CultureInfo.InvariantCulture))).ToString();
        }

        /// <summary>The recurrence written by ToXml; null for empty text.</summary>
        public static RecurrenceInfo FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml)) return null;
            var element = XElement.Parse(xml);
            return new RecurrenceInfo
            {
                Type = (RecurrenceType)Enum.Parse(typeof(RecurrenceType), (string)element.Attribute("Type")),
                Periodicity = (int)element.Attribute("Periodicity"),
                Start = DateTime.Parse((string)element.Attribute("Start"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                Range = (RecurrenceRange)Enum.Parse(typeof(RecurrenceRange), (string)element.Attribute("Range")),
                OccurrenceCount = (int)element.Attribute("OccurrenceCount"),
                End = DateTime.Parse((string)element.Attribute("End"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
            };
        }
    }

    public class Appointment
    {
        private DateTime start;
        private TimeSpan duration = TimeSpan.FromMinutes(30);

        public Appointment(AppointmentType type)
        {
            Type = type;
            CustomFields = new CustomFieldCollection();
            RecurrenceIndex = -1;
            if (type == AppointmentType.Pattern) RecurrenceInfo = new RecurrenceInfo();
        }

        /// <summary>
        /// Settable here, while the library's Appointment.Type is read-only.
        /// </summary>
        public AppointmentType Type { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public bool AllDay { get; set; }
        public int LabelId { get; set; }
        public int StatusId { get; set; }
        public object ResourceId { get; set; }
        public string ReminderInfo { get; set; }
        public CustomFieldCollection CustomFields { get; private set; }
        public RecurrenceInfo RecurrenceInfo { get; set; }

        /// <summary>The pattern an occurrence comes from (null for others).</summary>
        public Appointment RecurrencePattern { get; internal set; }

        /// <summary>The place of an occurrence in its series (-1 for others).</summary>
        public int RecurrenceIndex { get; internal set; }

        /// <summary>The bound data source object the appointment was read from.</summary>
        internal object SourceObject { get; set; }

        public DateTime Start
        {
            get { return start; }
            set { start = value; }
        }

        public DateTime End
        {
            get { return start + duration; }
            set { duration = value < start ? TimeSpan.Zero : value - start; }
        }

        public TimeSpan Duration
        {
            get { return duration; }
            set { duration = value; }
        }

        public bool IsRecurring
        {
            get { return Type != AppointmentType.Normal; }
        }

        /// <summary>A normal appointment or a pattern, as opposed to an occurrence.</summary>
        public bool IsBase
        {
            get { return Type == AppointmentType.Normal || Type == AppointmentType.Pattern; }
        }

        public object GetSourceObject(SchedulerStorage storage)
        {
            // The storage argument is ignored: the object stored when the appointment was read is
            // returned, whereas the library looks the source row up through the storage.
            return SourceObject;
        }

        public Appointment Copy()
        {
            var copy = new Appointment(Type);
            copy.Assign(this);
            copy.RecurrencePattern = RecurrencePattern;
            copy.RecurrenceIndex = RecurrenceIndex;
            copy.SourceObject = SourceObject;
            return copy;
        }

        /// <summary>Takes over another appointment's type, times, texts, label, status, resource,
        /// recurrence and custom fields.</summary>
        internal void Assign(Appointment source)
        {
            Type = source.Type;
            start = source.start;
            duration = source.duration;
            Subject = source.Subject;
            Description = source.Description;
            Location = source.Location;
            AllDay = source.AllDay;
            LabelId = source.LabelId;
            StatusId = source.StatusId;
            ResourceId = source.ResourceId;
            ReminderInfo = source.ReminderInfo;
            RecurrenceInfo = source.RecurrenceInfo == null ? null : source.RecurrenceInfo.Clone();
            CustomFields.Assign(source.CustomFields);
        }

        /// <summary>A pattern's occurrences that meet the interval.</summary>
        internal IEnumerable<Appointment> Occurrences(DateTime from, DateTime to)
        {
            if (Type != AppointmentType.Pattern || RecurrenceInfo == null) yield break;
            if (RecurrenceInfo.Start == DateTime.MinValue) RecurrenceInfo.Start = Start;
            for (var i = 0; i < 100000 && RecurrenceInfo.HasOccurrence(i); i++)
            {
                var occurrenceStart = RecurrenceInfo.OccurrenceStart(i);
                if (occurrenceStart >= to) yield break;
                if (occurrenceStart + duration < from) continue;
                var occurrence = new Appointment(AppointmentType.Occurrence);
                occurrence.Assign(this);
                occurrence.Type = AppointmentType.Occurrence;
                occurrence.RecurrenceInfo = null;
                occurrence.Start = occurrenceStart;
                occurrence.RecurrencePattern = this;
                occurrence.RecurrenceIndex = i;
                yield return occurrence;
            }
        }

        internal bool Meets(DateTime from, DateTime to)
        {
            return Start < to && End >= from;
        }
    }

    /// <summary>Appointments (and occurrences) as a list.</summary>
    public class AppointmentBaseCollection : List<Appointment>
    {
        public AppointmentBaseCollection() { }

        internal AppointmentBaseCollection(IEnumerable<Appointment> appointments) : base(appointments) { }

        /// <summary>The place of an appointment, or of the occurrence of the same series and index.</summary>
        public new int IndexOf(Appointment appointment)
        {
            var index = base.IndexOf(appointment);
            if (index >= 0 || appointment == null || appointment.RecurrencePattern == null) return index;
            return FindIndex(a => a.RecurrencePattern == appointment.RecurrencePattern && a.RecurrenceIndex == appointment.RecurrenceIndex);
        }
    }
}

// Stand-in for DevExpress.XtraScheduler's storage: appointments and resources held in memory, read
// from a bound data source through the mappings (each data object becomes an appointment whose
// source object it stays, and edits are written back to it), with the labels and statuses the
// appointments refer to.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// Members reads and writes a data object's properties by name through TypeDescriptor, turns
    /// DBNull into null, and converts a written value to the property's type. A mapping left empty
    /// is skipped both when reading and when writing. Both storages use Members to build their
    /// lists from the bound list. Read and Write map the same fields in opposite directions.
    /// AppointmentStorage raises its internal Changed event after every reload, add and remove.
    /// </summary>
    public class AppointmentMappingInfo
    {
        public string AllDay { get; set; }
        public string Description { get; set; }
        public string End { get; set; }
        public string Label { get; set; }
        public string Location { get; set; }
        public string Start { get; set; }
        public string Subject { get; set; }
        public string RecurrenceInfo { get; set; }
        public string ReminderInfo { get; set; }
        public string Type { get; set; }
        public string Status { get; set; }
        public string ResourceId { get; set; }
    }

    public class ResourceMappingInfo
    {
        public string Id { get; set; }
        public string Caption { get; set; }
    }

    public class AppointmentCustomFieldMapping
    {
        public AppointmentCustomFieldMapping(string name, string member) : this(name, member, FieldValueType.Object) { }

        public AppointmentCustomFieldMapping(string name, string member, FieldValueType valueType)
        {
            Name = name;
            Member = member;
            ValueType = valueType;
        }

        public string Name { get; private set; }
        public string Member { get; private set; }
        public FieldValueType ValueType { get; private set; }
    }

    public class AppointmentCustomFieldMappingCollection : Collection<AppointmentCustomFieldMapping> { }

    public class Resource
    {
        public Resource(object id, string caption)
        {
            Id = id;
            Caption = caption;
        }

        public object Id { get; private set; }
        public string Caption { get; private set; }
    }

    internal static class Members
    {
        public static object Get(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member)) return null;
            var property = TypeDescriptor.GetProperties(item).Find(member, true);
            var value = property == null ? null : property.GetValue(item);
            return value is DBNull ? null : value;
        }

        public static void Set(object item, string member, object value)
        {
            if (item == null || string.IsNullOrEmpty(member)) return;
            var property = TypeDescriptor.GetProperties(item).Find(member, true);
            if (property == null || property.IsReadOnly) return;
            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            if (value != null && !type.IsInstanceOfType(value))
                value = type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type);
            property.SetValue(item, value);
        }

        public static IEnumerable<object> Items(object dataSource, string dataMember)
        {
            var list = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember ?? string.Empty) as IEnumerable;
            return list == null ? Enumerable.Empty<object>() : list.Cast<object>();
        }
    }

    public class ResourceStorage
    {
        private object dataSource;

        public ResourceStorage()
        {
            Mappings = new ResourceMappingInfo();
            Items = new List<Resource>();
        }

        public ResourceMappingInfo Mappings { get; private set; }
        public List<Resource> Items { get; private set; }
        public string DataMember { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Items.Clear();
                foreach (var item in Members.Items(value, DataMember))
                    Items.Add(new Resource(Members.Get(item, Mappings.Id), Convert.ToString(Members.Get(item, Mappings.Caption))));
            }
        }
    }

    public class AppointmentStorage : IEnumerable<Appointment>
    {
        private readonly List<Appointment> items = new List<Appointment>();
        private object dataSource;

        public AppointmentStorage()
        {
            Mappings = new AppointmentMappingInfo();
            CustomFieldMappings = new AppointmentCustomFieldMappingCollection();
            Labels = new AppointmentLabelCollection();
            Statuses = new AppointmentStatusCollection();
        }

        public AppointmentMappingInfo Mappings { get; private set; }
        public AppointmentCustomFieldMappingCollection CustomFieldMappings { get; private set; }
        public AppointmentLabelCollection Labels { get; private set; }
        public AppointmentStatusCollection Statuses { get; private set; }
        public string DataMember { get; set; }

        internal event EventHandler Changed;

        public int Count
        {
            get { return items.Count; }
        }

        public Appointment this[int index]
        {
            get { return items[index]; }
        }

        /// <summary>The data objects the appointments are read from; setting it reads them anew.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Reload();
            }
        }

        internal void Reload()
        {
            if (dataSource == null) return;
            items.Clear();
            foreach (var item in Members.Items(dataSource, DataMember)) items.Add(Read(item));
            OnChanged();
        }

        private Appointment Read(object item)
        {
            var type = Members.Get(item, Mappings.Type);
            var appointment = new Appointment(type == null ? AppointmentType.Normal : (AppointmentType)Convert.ToInt32(type));
            appointment.SourceObject = item;
            appointment.Start = Convert.ToDateTime(Members.Get(item, Mappings.Start) ?? DateTime.MinValue);
            var end = Members.Get(item, Mappings.End);
            if (end != null) appointment.End = Convert.ToDateTime(end);
            appointment.Subject = Convert.ToString(Members.Get(item, Mappings.Subject));
            appointment.Description = Convert.ToString(Members.Get(item, Mappings.Description));
            appointment.Location = Convert.ToString(Members.Get(item, Mappings.Location));
            appointment.AllDay = Convert.ToBoolean(Members.Get(item, Mappings.AllDay) ?? false);
            appointment.LabelId = Convert.ToInt32(Members.Get(item, Mappings.Label) ?? 0);
            appointment.StatusId = Convert.ToInt32(Members.Get(item, Mappings.Status) ?? 0);
            appointment.ResourceId = Members.Get(item, Mappings.ResourceId);
            appointment.ReminderInfo = Convert.ToString(Members.Get(item, Mappings.ReminderInfo));
            appointment.RecurrenceInfo = RecurrenceInfo.FromXml(Convert.ToString(Members.Get(item, Mappings.RecurrenceInfo))) ?? appointment.RecurrenceInfo;
            foreach (var mapping in CustomFieldMappings)
                appointment.CustomFields[mapping.Name] = Members.Get(item, mapping.Member);
            return appointment;
        }

        /// <summary>Writes an appointment's values to its data object through the mappings.</summary>
        internal void Write(Appointment appointment)
        {
            var item = appointment.SourceObject;
            if (item == null) return;
            Members.Set(item, Mappings.Type, (int)appointment.Type);
            Members.Set(item, Mappings.Start, appointment.Start);
            Members.Set(item, Mappings.End, appointment.End);
            Members.Set(item, Mappings.Subject, appointment.Subject);
            Members.Set(item, Mappings.Description, appointment.Description);
            Members.Set(item, Mappings.Location, appointment.Location);
            Members.Set(item, Mappings.AllDay, appointment.AllDay);
            Members.Set(item, Mappings.Label, appointment.LabelId);
            Members.Set(item, Mappings.Status, appointment.StatusId);
            Members.Set(item, Mappings.ResourceId, appointment.ResourceId);
            Members.Set(item, Mappings.RecurrenceInfo, appointment.RecurrenceInfo == null ? null : appointment.RecurrenceInfo.ToXml());
            foreach (var mapping in CustomFieldMappings)
                Members.Set(item, mapping.Member, appointment.CustomFields[mapping.Name]);
        }

        /// <summary>Adds an appointment; with a bound list, a new data object is added for it.</summary>
        public int Add(Appointment appointment)
        {
            var list = dataSource == null ? null : ListBindingHelper.GetList(dataSource, DataMember ?? string.Empty) as IBindingList;
            if (appointment.SourceObject == null && list != null && list.AllowNew)
            {
                appointment.SourceObject = list.AddNew();
                var editable = appointment.SourceObject as IEditableObject;
                Write(appointment);
                if (editable != null) editable.EndEdit();
            }
            items.Add(appointment);
            OnChanged();
            return items.Count - 1;
        }

        public void Remove(Appointment appointment)
        {
            // Only the in-memory list changes in this stub, and the data object stays in the bound
            // source, whereas DevExpress also deletes the row from a bound data source.
            items.Remove(appointment);
            OnChanged();
        }

        public bool IsNewAppointment(Appointment appointment)
        {
            if (appointment == null) return false;
            var baseAppointment = appointment.RecurrencePattern ?? appointment;
            return !items.Contains(baseAppointment);
        }

        internal void OnChanged()
        {
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public IEnumerator<Appointment> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SchedulerStorage : Component
    {
        public SchedulerStorage()
        {
            Appointments = new AppointmentStorage();
            Resources = new ResourceStorage();
        }

        public AppointmentStorage Appointments { get; private set; }
        public ResourceStorage Resources { get; private set; }

        public Appointment CreateAppointment(AppointmentType type)
        {
            return new Appointment(type) { Start = DateTime.Now };
        }

        /// <summary>The appointments and occurrences that meet the interval, in start order.</summary>
        public AppointmentBaseCollection GetAppointments(DateTime start, DateTime end, bool useCache = false)
        {
            var found = new List<Appointment>();
            foreach (var appointment in Appointments)
            {
                if (appointment.Type == AppointmentType.Pattern) found.AddRange(appointment.Occurrences(start, end));
                else if (appointment.Meets(start, end)) found.Add(appointment);
            }
            return new AppointmentBaseCollection(found.OrderBy(a => a.Start));
        }
    }
}

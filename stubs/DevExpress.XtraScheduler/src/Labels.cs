// Stand-in for DevExpress.XtraScheduler's appointment labels and statuses: coloured, named entries
// that appointments refer to by their index in the storage's lists.
using System.Collections.ObjectModel;
using System.Drawing;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// Label and status records that cannot be changed after construction and show as their display
    /// name; a status built by CreateInstance takes its type's name as both display name and menu
    /// caption, and has an empty colour.
    /// </summary>
    public class AppointmentLabel
    {
        public AppointmentLabel(Color color, string displayName, string menuCaption)
        {
            Color = color;
            DisplayName = displayName;
            MenuCaption = menuCaption;
        }

        public Color Color { get; private set; }
        public string DisplayName { get; private set; }
        public string MenuCaption { get; private set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class AppointmentStatus
    {
        public AppointmentStatus(AppointmentStatusType type, string displayName, string menuCaption)
            : this(type, Color.Empty, displayName, menuCaption) { }

        public AppointmentStatus(AppointmentStatusType type, Color color, string displayName, string menuCaption)
        {
            Type = type;
            Color = color;
            DisplayName = displayName;
            MenuCaption = menuCaption;
        }

        public AppointmentStatusType Type { get; private set; }
        public Color Color { get; private set; }
        public string DisplayName { get; private set; }
        public string MenuCaption { get; private set; }

        /// <summary>A status of a standard type, named after it.</summary>
        public static AppointmentStatus CreateInstance(AppointmentStatusType type)
        {
            return new AppointmentStatus(type, type.ToString(), type.ToString());
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class AppointmentLabelCollection : Collection<AppointmentLabel> { }

    public class AppointmentStatusCollection : Collection<AppointmentStatus> { }
}

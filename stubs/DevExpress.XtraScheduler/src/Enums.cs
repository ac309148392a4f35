// Stand-in for the enums of DevExpress.XtraScheduler that the project's scheduler code uses.
namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// Plain enumerations whose values count from zero in declared order.
    /// </summary>
    public enum AppointmentType { Normal, Pattern, Occurrence, ChangedOccurrence, DeletedOccurrence }

    public enum AppointmentStatusType { Free, Tentative, Busy, OutOfOffice, WorkingElsewhere, Custom }

    public enum FieldValueType { Object, String, Integer, Decimal, DateTime, Boolean }

    public enum RecurrenceType { Daily, Weekly, Monthly, Yearly }

    public enum RecurrenceRange { NoEndDate, OccurrenceCount, EndByDate }

    public enum FirstDayOfWeek { System, Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }

    public enum SchedulerGroupType { None, Date, Resource }
}

/*
 * Extends the DevExpress scheduler's appointment form controller so an edit form can work on
 * booking data kept in an appointment's CustomFields collection. Each booking value has a public
 * property over the edited copy of the appointment and a private Source twin over the original
 * appointment, both using the same string key. IsAppointmentChanged compares the twelve pairs
 * after the base check, and ApplyCustomFieldsValues copies the same twelve from copy to source. A
 * field added to one method must be added to the other, or its edits go undetected or unsaved.
 */
using System;
using DevExpress.XtraScheduler;
using MyData.BookingManagement.Entity;
using DevExpress.XtraScheduler.UI;

namespace MyData.BookingManagement {
    /// <summary>
    /// The base controller owns both the edited copy and the source appointment; the properties
    /// here only read and write their CustomFields and keep no state of their own.
    /// </summary>
    public class BookingAppointmentFormController : AppointmentFormController {
        /// <summary>
        /// The control and appointment pass straight to the base, which sets up the edited copy
        /// that the public properties use.
        /// </summary>
        public BookingAppointmentFormController(SchedulerControl control, Appointment apt)
            : base(control, apt) {
        }

        /// <summary>
        /// An unset value reads as -1, so a new appointment and an untouched one compare equal in
        /// IsAppointmentChanged.
        /// </summary>
        public int BookingID
        {
            get
            {
                if (EditedAppointmentCopy.CustomFields["BookingID"] == null)
                    return -1;
                // A stored value must be a boxed int; the cast does not convert other numeric
                // types.
                return (int)EditedAppointmentCopy.CustomFields["BookingID"];
            }
            set
            {
                EditedAppointmentCopy.CustomFields["BookingID"] = value;
            }
        }
        /// <summary>
        /// Reads the source appointment's stored booking number, with the same -1 default for an
        /// unset value as the edited-copy getter.
        /// </summary>
        int SourceBookingID
        {
            get { return SourceAppointment.CustomFields["BookingID"] == null ? -1 : (int)SourceAppointment.CustomFields["BookingID"]; }
            set { SourceAppointment.CustomFields["BookingID"] = value; }
        }

        /// <summary>
        /// Read with a plain cast, so an unset key gives null and no default is applied.
        /// </summary>
        public DatabaseAsset Asset
        {
            get
            {
                return (DatabaseAsset)EditedAppointmentCopy.CustomFields["DatabaseAsset"];
            }
            set
            {
                EditedAppointmentCopy.CustomFields["DatabaseAsset"] = value;
            }
        }
        DatabaseAsset SourceAsset
        {
            get { return (DatabaseAsset)SourceAppointment.CustomFields["DatabaseAsset"]; }
            set { SourceAppointment.CustomFields["DatabaseAsset"] = value; }
        }
        /// <summary>
        /// A null stored value casts to a null int?, so an unset hirer reads as no value rather
        /// than a default.
        /// </summary>
        public int? HirerDetailID
        {
            get
            {
                return (int?)EditedAppointmentCopy.CustomFields["HirerDetailID"];
            }
            set
            {
                EditedAppointmentCopy.CustomFields["HirerDetailID"] = value;
            }
        }
        int? SourceHirerDetailID
        {
            get { return (int?)SourceAppointment.CustomFields["HirerDetailID"]; }
            set { SourceAppointment.CustomFields["HirerDetailID"] = value; }
        }
        /// <summary>
        /// Strings compare by value in IsAppointmentChanged, but null and an empty string differ,
        /// so clearing a field to "" where it was unset counts as a change.
        /// </summary>
        public string HireType
        {
            get
            {
                return (string)EditedAppointmentCopy.CustomFields["HireType"];
            }
            set
            {
                EditedAppointmentCopy.CustomFields["HireType"] = value;
            }
        }
        string SourceHireType
        {
            get { return (string)SourceAppointment.CustomFields["HireType"]; }
            set { SourceAppointment.CustomFields["HireType"] = value; }
        }

        public string JobNumber
        {
            get
            {
                return (string)EditedAppointmentCopy.CustomFields["JobNumber"];
            }
            set
            {
                EditedAppointmentCopy.CustomFields["JobNumber"] = value;
            }
        }
        string SourceJobNumber
        {
            get { return (string)SourceAppointment.CustomFields["JobNumber"]; }
            set { SourceAppointment.CustomFields["JobNumber"] = value; }
        }

        /// <summary>
        /// Nullable DateTime comparison treats two nulls as equal and a null against any date as
        /// different.
        /// </summary>
        public DateTime? OutDetailDate
        {
            get
            {
                return (DateTime?)EditedAppointmentCopy.CustomFields["OutDetailDate"];
            }
            set
            {
                EditedAppointmentCopy.CustomFields["OutDetailDate"] = value;
            }
        }
        DateTime? SourceOutDetailDate
        {
            get { return (DateTime?)SourceAppointment.CustomFields["OutDetailDate"]; }
            set { SourceAppointment.CustomFields["OutDetailDate"] = value; }
        }

        public string OutDetailCondition
        {
            get
            {
                return (string)EditedAppointmentCopy.CustomFields["OutDetailCondition"];
            }
            set
            {
                EditedAppointmentCopy.CustomFields["OutDetailCondition"] = value;
            }
        }
        string SourceOutDetailCondition
        {
            get { return (string)SourceAppointment.CustomFields["OutDetailCondition"]; }
            set { SourceAppointment.CustomFields["OutDetailCondition"] = value; }
        }

        public string OutDetailConditionDetails {
            get {
                return (string)EditedAppointmentCopy.CustomFields["OutDetailConditionDetails"];
            }
            set {
                EditedAppointmentCopy.CustomFields["OutDetailConditionDetails"] = value;
            }
        }
        string SourceOutDetailConditionDetails {
            get { return (string)SourceAppointment.CustomFields["OutDetailConditionDetails"]; }
            set { SourceAppointment.CustomFields["OutDetailConditionDetails"] = value; }
        }

        /// <summary>
        /// An unset flag reads as false, so an unset value and an explicit false are treated the
        /// same when comparing.
        /// </summary>
        public bool OutDetailAppropriateQualificationsChecked{
            get {
                if (EditedAppointmentCopy.CustomFields["OutDetailAppropriateQualificationsChecked"]==null)
                    return false;
                return (bool)EditedAppointmentCopy.CustomFields["OutDetailAppropriateQualificationsChecked"];
            }
            set{
                EditedAppointmentCopy.CustomFields["OutDetailAppropriateQualificationsChecked"] = value;
            }
        }
        /// <summary>
        /// Reads the source flag with the same false default for an unset value as the edited-copy
        /// getter has.
        /// </summary>
        bool SourceOutDetailAppropriateQualificationsChecked {
            get { return SourceAppointment.CustomFields["OutDetailAppropriateQualificationsChecked"] == null ? false : (bool)SourceAppointment.CustomFields["OutDetailAppropriateQualificationsChecked"]; }
            set { SourceAppointment.CustomFields["OutDetailAppropriateQualificationsChecked"] = value; }
        }

        public DateTime? InDetailDate
        {
            get
            {
                return (DateTime?)EditedAppointmentCopy.CustomFields["InDetailDate"];
            }
            set
            {
                EditedAppointmentCopy.CustomFields["InDetailDate"] = value;
            }
        }
        DateTime? SourceInDetailDate
        {
            get { return (DateTime?)SourceAppointment.CustomFields["InDetailDate"]; }
            set { SourceAppointment.CustomFields["InDetailDate"] = value; }
        }

        public string InDetailCondition
        {
            get
            {
                return (string)EditedAppointmentCopy.CustomFields["InDetailCondition"];
            }
            set
            {
                EditedAppointmentCopy.CustomFields["InDetailCondition"] = value;
            }
        }
        string SourceInDetailCondition
        {
            get { return (string)SourceAppointment.CustomFields["InDetailCondition"]; }
            set { SourceAppointment.CustomFields["InDetailCondition"] = value; }
        }

        public string InDetailConditionDetails {
            get {
                return (string)EditedAppointmentCopy.CustomFields["InDetailConditionDetails"];
            }
            set {
                EditedAppointmentCopy.CustomFields["InDetailConditionDetails"] = value;
            }
        }
        string SourceInDetailConditionDetails {
            get { return (string)SourceAppointment.CustomFields["InDetailConditionDetails"]; }
            set { SourceAppointment.CustomFields["InDetailConditionDetails"] = value; }
        }

        /// <summary>
        /// Reports whether the form has unsaved edits by checking the base appointment fields
        /// first, then each custom field pair in turn.
        /// </summary>
        public override bool IsAppointmentChanged() {
            // Short-circuits on the first difference found, so later comparisons run only when the
            // earlier ones match.
            if (base.IsAppointmentChanged())
                return true;

            // Both sides default to -1 when unset, so unset against unset is no change, while
            // unset against 5 compares -1 with 5 and is a change.
            if (SourceBookingID != BookingID)
                return true;
            // The casts to object make this a reference check: a different asset instance with
            // equal data still counts as a change, and any == overload on the asset type is
            // bypassed.
            if ((object)SourceAsset != (object)Asset)
                return true;
            // Lifted int? comparison: null and null are equal, null and 3 differ, 3 and 3 are
            // equal.
            if(SourceHirerDetailID != HirerDetailID)
                return true;
            if (SourceHireType != HireType)
                return true;
            if(SourceJobNumber != JobNumber)
                return true;
            // Equal DateTime values must have the same ticks; the comparison does not look at the
            // Kind of either value.
            if(SourceOutDetailDate != OutDetailDate)
                return true;
            if(SourceOutDetailCondition != OutDetailCondition)
                return true;
            if(SourceOutDetailConditionDetails != OutDetailConditionDetails)
                return true;
            // Unset and false on either side both read as false here, so they never trigger a
            // change.
            if(SourceOutDetailAppropriateQualificationsChecked != OutDetailAppropriateQualificationsChecked)
                return true;
            if(SourceInDetailDate != InDetailDate)
                return true;
            if(SourceInDetailCondition != InDetailCondition)
                return true;
            if(SourceInDetailConditionDetails != InDetailConditionDetails)
                return true;

            // Reached only when the base check and all twelve pairs match.
            return false;
        }

        /// <summary>
        /// Writes each edited value onto the source appointment; it mirrors the list in
        /// IsAppointmentChanged so the two stay in step.
        /// </summary>
        protected override void ApplyCustomFieldsValues() {
            // When the copy's booking number is unset, -1 is written, so after applying, the
            // source holds -1 instead of an empty entry.
            SourceBookingID = BookingID;
            // Copies the reference itself, so the source and the copy then share one asset object.
            SourceAsset = Asset;
            SourceHirerDetailID = HirerDetailID;
            SourceHireType = HireType;
            SourceJobNumber = JobNumber;
            SourceOutDetailDate = OutDetailDate;
            SourceOutDetailCondition = OutDetailCondition;
            SourceOutDetailConditionDetails = OutDetailConditionDetails;
            // As with the booking number, an unset flag is written back as an explicit false.
            SourceOutDetailAppropriateQualificationsChecked = OutDetailAppropriateQualificationsChecked;
            SourceInDetailDate = InDetailDate;
            SourceInDetailCondition = InDetailCondition;
            SourceInDetailConditionDetails = InDetailConditionDetails;
        }
    }
}

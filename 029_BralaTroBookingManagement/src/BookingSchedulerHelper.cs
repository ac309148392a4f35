/*
 * Sets up DevExpress scheduler controls for bookings: it maps appointment fields to booking source
 * members, replaces the status and label lists, attaches display-text and context-menu handlers,
 * and opens a modal edit form for an appointment. InitialBookingSchedulerControl is the main entry
 * point; it attaches the handlers and then calls the field-mapping, status and label methods. The
 * resource mapping and edit-form methods are not called from it and must be called separately. All
 * members are static and keep no state of their own, so every change lives on the control passed
 * in. Because handlers are attached with +=, initializing the same control twice attaches each
 * handler twice.
 */
namespace MyData.BookingManagement
{
  using System.Drawing;
  using System.Text;
  using System.Windows.Forms;

  using DevExpress.Utils.Menu;
  using DevExpress.XtraScheduler;

  using MyData.BookingManagement.Controls;
  using MyData.BookingManagement.Entity.XPO;

  using Booking = MyData.BookingManagement.Entity.XPO.Booking;

  internal class BookingSchedulerHelper {
    /// <summary>
    /// Label and Status read the integer LabelId and StatusId members, and these index into the
    /// label and status lists built below, so the order in which those lists are filled matters.
    /// </summary>
    internal static void AssignBookingSchedulerControlFieldMapping(SchedulerControl schedulerControl) {
      var storage = schedulerControl.Storage;

      storage.Appointments.Mappings.AllDay = "AllDay";
      storage.Appointments.Mappings.Description = "Description";
      storage.Appointments.Mappings.End = "End";
      storage.Appointments.Mappings.Label = "LabelId";
      storage.Appointments.Mappings.Location = "Location";
      storage.Appointments.Mappings.Start = "Start";
      storage.Appointments.Mappings.Subject = "Subject";
      storage.Appointments.Mappings.RecurrenceInfo = "RecurrenceInfo";
      storage.Appointments.Mappings.ReminderInfo = "ReminderInfo";
      storage.Appointments.Mappings.Type = "Type";
      storage.Appointments.Mappings.Status = "StatusId";

      AppointmentCustomFieldMapping fieldMapping;
      // Each custom mapping pairs an appointment custom-field name with a source member. BookingID
      // is read from the source's ID member, while the others use the same name on both sides.
      // DatabaseAsset is mapped as an Object, so the whole asset instance is carried on the
      // appointment.
      fieldMapping = new AppointmentCustomFieldMapping("BookingID", "ID", FieldValueType.Integer);
      storage.Appointments.CustomFieldMappings.Add(fieldMapping);

      fieldMapping = new AppointmentCustomFieldMapping("DatabaseAsset", "DatabaseAsset", FieldValueType.Object);
      storage.Appointments.CustomFieldMappings.Add(fieldMapping);

      fieldMapping = new AppointmentCustomFieldMapping("HirerDetailID", "HirerDetailID", FieldValueType.Integer);
      storage.Appointments.CustomFieldMappings.Add(fieldMapping);

      fieldMapping = new AppointmentCustomFieldMapping("HireType", "HireType", FieldValueType.String);
      storage.Appointments.CustomFieldMappings.Add(fieldMapping);

      fieldMapping = new AppointmentCustomFieldMapping("JobNumber", "JobNumber", FieldValueType.String);
      storage.Appointments.CustomFieldMappings.Add(fieldMapping);

      fieldMapping = new AppointmentCustomFieldMapping("OutDetailDate", "OutDetailDate", FieldValueType.DateTime);
      storage.Appointments.CustomFieldMappings.Add(fieldMapping);

      fieldMapping = new AppointmentCustomFieldMapping("OutDetailCondition", "OutDetailCondition", FieldValueType.String);
      storage.Appointments.CustomFieldMappings.Add(fieldMapping);

      fieldMapping = new AppointmentCustomFieldMapping("OutDetailConditionDetails", "OutDetailConditionDetails", FieldValueType.String);
      storage.Appointments.CustomFieldMappings.Add(fieldMapping);

      fieldMapping = new AppointmentCustomFieldMapping("OutDetailAppropriateQualificationsChecked", "OutDetailAppropriateQualificationsChecked", FieldValueType.Boolean);
      storage.Appointments.CustomFieldMappings.Add(fieldMapping);

      fieldMapping = new AppointmentCustomFieldMapping("InDetailDate", "InDetailDate", FieldValueType.DateTime);
      storage.Appointments.CustomFieldMappings.Add(fieldMapping);

      fieldMapping = new AppointmentCustomFieldMapping("InDetailCondition", "InDetailCondition", FieldValueType.String);
      storage.Appointments.CustomFieldMappings.Add(fieldMapping);

      fieldMapping = new AppointmentCustomFieldMapping("InDetailConditionDetails", "InDetailConditionDetails", FieldValueType.String);
      storage.Appointments.CustomFieldMappings.Add(fieldMapping);
    }

    /// <summary>
    /// The assign booking resources scheduler control field mapping.
    /// </summary>
    /// <param name="schedulerControl">
    /// The scheduler control.
    /// </param>
    internal static void AssignBookingResourcesSchedulerControlFieldMapping(SchedulerControl schedulerControl) {
      var storage = schedulerControl.Storage;

      // An appointment is linked to the resource whose ResourcesId equals the appointment's
      // AssetResourceID, and that resource is captioned with its AssetID.
      storage.Appointments.Mappings.ResourceId = "AssetResourceID";

      storage.Resources.Mappings.Id = "ResourcesId";
      storage.Resources.Mappings.Caption = "AssetID";
    }

    /// <summary>
    /// The open edit appointment form.
    /// </summary>
    /// <param name="assetRegisterService">
    /// the Asset Register Service
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    /// <param name="schedulerControl">
    /// The scheduler control.
    /// </param>
    /// <param name="isReadOnly">
    /// the is Read Only param
    /// </param>
    /// <param name="databaseService">
    /// The database Service.
    /// </param>
    internal static void OpenEditAppointmentForm(MyData.Components.Services.IAssetRegisterService assetRegisterService, AppointmentFormEventArgs e, SchedulerControl schedulerControl, bool isReadOnly, Cysalix.Data.Database.IDatabaseService databaseService) {
      // With no appointment, the method returns before e.Handled is set, so the event is left
      // unhandled.
      var apt = e.Appointment;
      if (apt == null) {
        return;
      }

      var storage = schedulerControl.Storage;
      // The form is told about a recurring appointment only when that appointment is not yet in
      // storage. Existing recurring appointments pass false.
      var isNewRecurringAppointment = apt.IsRecurring && storage.Appointments.IsNewAppointment(apt);
      // The form takes its look and feel from the scheduler control, so it follows the control's
      // skin.
      var form = new BookingAppointmentEditForm(assetRegisterService, schedulerControl, apt, isNewRecurringAppointment, isReadOnly, databaseService) {
        LookAndFeel = { ParentLookAndFeel = schedulerControl.LookAndFeel }
      };
      try {
        // ShowDialog blocks until the form closes, and its result is passed back through
        // e.DialogResult. Setting Handled afterwards keeps the scheduler from opening its own edit
        // form. The finally block disposes the form even if ShowDialog or Refresh throws.
        e.DialogResult = form.ShowDialog();
        schedulerControl.Refresh();
        e.Handled = true;
      } finally {
        form.Dispose();
      }
    }

    /// <summary>
    /// The set scheduler storage status.
    /// </summary>
    /// <param name="schedulerControl">
    /// The scheduler control.
    /// </param>
    internal static void SetSchedulerStorageStatus(SchedulerControl schedulerControl) {
      var schedulerStorage = schedulerControl.Storage;

      // The list is cleared first, so repeated calls do not add duplicate entries. After this the
      // positions are fixed: 0 is Available, 1 is Busy and 2 is In for Service, which is what a
      // stored StatusId selects.
      schedulerStorage.Appointments.Statuses.Clear();

      schedulerStorage.Appointments.Statuses.Add(new AppointmentStatus(AppointmentStatusType.Free, "Available", "&Available"));
      schedulerStorage.Appointments.Statuses.Add(new AppointmentStatus(AppointmentStatusType.Busy, Color.FromArgb(74, 135, 226), "Busy", "&Busy"));
      // The WorkingElsewhere status type is reused here under the caption In for Service.
      schedulerStorage.Appointments.Statuses.Add(new AppointmentStatus(AppointmentStatusType.WorkingElsewhere, Color.FromArgb(217, 83, 83), "In for Service", "&In for Service"));
    }

    /// <summary>
    /// The set scheduler storage label.
    /// </summary>
    /// <param name="schedulerControl">
    /// The scheduler control.
    /// </param>
    internal static void SetSchedulerStorageLabel(SchedulerControl schedulerControl) {
      var schedulerStorage = schedulerControl.Storage;

      // After clearing, the positions run from 0, None, through 4, Returned In. For example, a
      // source LabelId of 3 shows as Booked Out (Overdue) in light coral.
      schedulerStorage.Appointments.Labels.Clear();

      schedulerStorage.Appointments.Labels.Add(new AppointmentLabel(Color.Transparent, "None", "&None"));
      schedulerStorage.Appointments.Labels.Add(new AppointmentLabel(Color.LightGreen, "Booked Out", "&Booked Out"));
      schedulerStorage.Appointments.Labels.Add(new AppointmentLabel(Color.LightGoldenrodYellow, "Booked Out (Due Today)", "Booked Out (&Due Today)"));
      schedulerStorage.Appointments.Labels.Add(new AppointmentLabel(Color.LightCoral, "Booked Out (Overdue)", "Booked Out (&Overdue)"));
      schedulerStorage.Appointments.Labels.Add(new AppointmentLabel(Color.LightGray, "Returned In", "Returned &In"));
    }

    /// <summary>
    /// The initial booking scheduler control.
    /// </summary>
    /// <param name="schedulerControl">
    /// The scheduler control.
    /// </param>
    /// <param name="allowCreateNew">
    /// The allow create new.
    /// </param>
    internal static void InitialBookingSchedulerControl(SchedulerControl schedulerControl, bool allowCreateNew) {
      // Exactly one of the two popup handlers is attached. Both trim menu items by position, but
      // only the create-new handler keeps and renames the first item.
      if (allowCreateNew) {
        schedulerControl.PopupMenuShowing += schedulerControl_PopupMenuShowing;
      } else {
        schedulerControl.PopupMenuShowing += schedulerControl_PreparePopupMenuNotAllowNew;
      }
      schedulerControl.InitAppointmentDisplayText += schedulerControl_InitAppointmentDisplayText;
      schedulerControl.OptionsView.NavigationButtons.NextCaption = "Next Booking";
      schedulerControl.OptionsView.NavigationButtons.PrevCaption = "Previous Booking";

      schedulerControl.Views.MonthView.AppointmentDisplayOptions.AppointmentAutoHeight = true;
      schedulerControl.Views.MonthView.AppointmentDisplayOptions.ShowRecurrence = true;

      schedulerControl.Views.DayView.AppointmentDisplayOptions.AppointmentAutoHeight = true;
      schedulerControl.Views.DayView.AppointmentDisplayOptions.ShowRecurrence = true;

      schedulerControl.Views.WeekView.AppointmentDisplayOptions.AppointmentAutoHeight = true;
      schedulerControl.Views.WeekView.AppointmentDisplayOptions.ShowRecurrence = true;

      schedulerControl.Views.WorkWeekView.AppointmentDisplayOptions.AppointmentAutoHeight = true;
      schedulerControl.Views.WorkWeekView.AppointmentDisplayOptions.ShowRecurrence = true;

      // Mappings, statuses and labels are applied after the handlers are attached. These three
      // calls do not depend on each other's order.
      AssignBookingSchedulerControlFieldMapping(schedulerControl);
      SetSchedulerStorageStatus(schedulerControl);
      SetSchedulerStorageLabel(schedulerControl);
    }

    /// <summary>
    /// The scheduler control_ init appointment display text.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private static void schedulerControl_InitAppointmentDisplayText(object sender, AppointmentDisplayTextEventArgs e) {
      // Events raised by anything other than a SchedulerControl are ignored, and the default text
      // is kept.
      var control = sender as SchedulerControl;
      if (control == null) {
        return;
      }
      // A new appointment has no Booking behind it yet, so its default text is left unchanged.
      if (!control.Storage.Appointments.IsNewAppointment(e.Appointment)) {
        var booking =
          e.Appointment.GetSourceObject(control.Storage) as Booking;
        var isPatternOccurrence = false;
        // An occurrence of a recurring series has no source object of its own, so the booking is
        // read from its pattern and flagged, and the text then shows [R] instead of an ID. A base
        // appointment with no Booking stays null and returns below.
        if (booking == null) {
          if (!e.Appointment.IsBase) {
            booking =
              e.Appointment.RecurrencePattern.GetSourceObject(control.Storage) as Booking;
            
            isPatternOccurrence = true;
          }
        }

        if (booking == null) {
          return;
        }

        // For a booking with ID 42 and an asset whose Segment is S and AssetID is A1, the text
        // becomes "[42] : S :  [A1]". The double space comes from the leading space in the second
        // format string.
        var builder = new StringBuilder();
        if (isPatternOccurrence) {
          builder.AppendFormat("[R] : ");
        } else {
          builder.AppendFormat("[{0}] : ", booking.ID);
        }

        if (booking.Asset != null) {
          builder.AppendFormat("{0} : ", booking.Asset.Segment);
          builder.AppendFormat(" [{0}]", booking.Asset.AssetID);

        } else {
          builder.Append("Asset Not Assigned");
        }

        e.Text = builder.ToString();
      }
    }

    /// <summary>
    /// The prepare popup menu_ not allow new.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private static void schedulerControl_PreparePopupMenuNotAllowNew(object sender, PopupMenuShowingEventArgs e) {
      // Nothing changes unless the menu has more than four items. Items are removed from index 3
      // down to 0, so each index still points at the original item; removing them in ascending
      // order would shift the later items and remove the wrong ones.
      if (e.Menu.Items.Count > 4) {
        e.Menu.Items.RemoveAt(3);
        e.Menu.Items.RemoveAt(2);
        e.Menu.Items.RemoveAt(1);
        e.Menu.Items.RemoveAt(0);
      }
    }

    /// <summary>
    /// The scheduler control_ preparing menu.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private static void schedulerControl_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
       // With more than four items, the first item is renamed New Booking and the original items 1
       // to 3 are removed in descending order. For example, a seven-item menu keeps the renamed
       // item followed by the original items 4, 5 and 6.
       if ( e.Menu.Items.Count > 4) {
          e.Menu.Items[0].Caption = "New Booking";

          e.Menu.Items.RemoveAt(3);
          e.Menu.Items.RemoveAt(2);
          e.Menu.Items.RemoveAt(1);
        }
    }
  }
}

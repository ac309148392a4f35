/*
 * Shows scheduled inspections and work items on a scheduler and rebuilds every appointment from
 * the database when the form loads, when an option checkbox changes, when Refresh is pressed and
 * when an opened detail form closes. LoadAppointments clears the storage, queries each kind in a
 * new unit of work and hands each record to Add. Add turns the record into an appointment that
 * carries a label id, a status id and the record's ID in a custom field. Opening an appointment is
 * intercepted: the handler uses that label and that ID to load the record and show the matching
 * detail form in place of the scheduler's own editor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using Cysalix.Data.Database;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.MyWork.Controls;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;

namespace MyData.MyWork.Modules.SchedulerAndReminder
{
    /// <summary>
    /// The work schedule: the scheduled inspections and work items as appointments (labelled by
    /// kind, with their in-process, overdue or closed state), each opening its detail form.
    /// </summary>
    public class SchedulerAndReminderForm : XtraForm
    {
        /// <summary>
        /// These services are held only to be passed into WorkItemDetailForm when a work item
        /// appointment is opened.
        /// </summary>
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IAssetSearchService _assetSearchService;
        private readonly IGisProductLocator _gisProductLocator;
        private readonly IDatabaseService _databaseService;
        private readonly IVariableManagerService _variableManagerService;
        private readonly SchedulerStorage schedulerStorage = new SchedulerStorage();
        private readonly SchedulerControl schedulerControl;
        private readonly CheckEdit showInspectionCheckEdit;
        private readonly CheckEdit showWorkItemsCheckEdit;
        private readonly CheckEdit showCompletedWorkItemsCheckEdit;

        public SchedulerAndReminderForm(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IGisProductLocator gisProductLocator,
            IDatabaseService databaseService, IVariableManagerService variableManagerService)
        {
            _assetRegisterService = assetRegisterService;
            _assetSearchService = assetSearchService;
            _gisProductLocator = gisProductLocator;
            _databaseService = databaseService;
            _variableManagerService = variableManagerService;
            Text = string.Format("{0} - Scheduler and Reminder", SMPTerminologyProvider.TerminologySource.StrategicMaintenancePlanning);

            // Add and the open handler identify kinds and states only through the integer values
            // of WorkEventLabel and WorkEventStatus, so these label and status entries must stay
            // consistent with those values.
            schedulerStorage.Appointments.Labels.Add(new AppointmentLabel(Color.LightBlue, SMPTerminologyProvider.TerminologySource.Inspection, SMPTerminologyProvider.TerminologySource.Inspection));
            schedulerStorage.Appointments.Labels.Add(new AppointmentLabel(Color.LightGreen, SMPTerminologyProvider.TerminologySource.WorkItem, SMPTerminologyProvider.TerminologySource.WorkItem));
            schedulerStorage.Appointments.Labels.Add(new AppointmentLabel(Color.Khaki, "Preventative Maintenance", "Preventative Maintenance"));
            schedulerStorage.Appointments.Statuses.Add(new AppointmentStatus(AppointmentStatusType.Busy, Color.Yellow, "In Process", "In Process"));
            schedulerStorage.Appointments.Statuses.Add(new AppointmentStatus(AppointmentStatusType.Custom, Color.Red, "Overdue", "Overdue"));
            schedulerStorage.Appointments.Statuses.Add(new AppointmentStatus(AppointmentStatusType.Free, Color.Green, "Closed", "Closed"));

            schedulerControl = new SchedulerControl(schedulerStorage) { Dock = DockStyle.Fill, Name = "schedulerControl" };
            // Replaces the scheduler's built-in appointment editor with the application's detail
            // forms.
            schedulerControl.EditAppointmentFormShowing += schedulerControl_EditAppointmentFormShowing;
            Controls.Add(schedulerControl);

            var options = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            // Inspections and work items start shown and completed work items start hidden; each
            // toggle reloads the schedule at once.
            showInspectionCheckEdit = Option(options, string.Format("Show {0}s", SMPTerminologyProvider.TerminologySource.Inspection), true);
            showWorkItemsCheckEdit = Option(options, string.Format("Show {0}s", SMPTerminologyProvider.TerminologySource.WorkItem), true);
            showCompletedWorkItemsCheckEdit = Option(options, string.Format("Show completed {0}s", SMPTerminologyProvider.TerminologySource.WorkItem), false);
            options.Controls.Add(ListGridHelper.Button("Refresh", (sender, e) => LoadAppointments()));
            Controls.Add(options);
            // The first query waits for Load, so it runs when the form is shown and not during
            // construction.
            Load += (sender, e) => LoadAppointments();
        }

        /// <summary>
        /// Adds a 200-pixel checkbox to the panel that reloads the schedule whenever it is toggled.
        /// </summary>
        private CheckEdit Option(Control panel, string text, bool isChecked)
        {
            var checkEdit = new CheckEdit { Text = text, Checked = isChecked, Width = 200 };
            checkEdit.CheckedChanged += (sender, e) => LoadAppointments();
            panel.Controls.Add(checkEdit);
            return checkEdit;
        }

        /// <summary>
        /// Reads the schedule again: the inspections with a scheduled start and the work items with
        /// a scheduled date, as the options choose.
        /// </summary>
        internal void LoadAppointments()
        {
            // A new unit of work on each reload reads current data and not objects cached by an
            // earlier load.
            var unitOfWork = new UnitOfWork();
            // The appointments are copied to a list first because removing them while enumerating
            // the live collection would break the loop; every reload starts from an empty
            // scheduler.
            foreach (var appointment in System.Linq.Enumerable.ToList(schedulerStorage.Appointments)) schedulerStorage.Appointments.Remove(appointment);
            // start begins at now and moves back to the earliest scheduled date found. If an
            // inspection starts seven days ago, the view opens on that day; if every item is in
            // the future, it opens on today.
            DateTime start = DateTime.Now;
            if (showInspectionCheckEdit.Checked)
            {
                foreach (var inspection in new XPCollection<Inspection>(unitOfWork, CriteriaOperator.Parse("ScheduledStartDate is not null")))
                {
                    // Closed takes precedence: a closed inspection is Closed even past its due
                    // date. Otherwise a due date before now makes it OverDue, and a missing due
                    // date leaves it InProcess.
                    var status = inspection.IsClosed ? WorkEventStatus.Closed
                        : inspection.ScheduledDueDate.HasValue && inspection.ScheduledDueDate < DateTime.Now ? WorkEventStatus.OverDue : WorkEventStatus.InProcess;
                    // The query's "is not null" condition means ScheduledStartDate has a value
                    // here.
                    Add(WorkEventLabel.Inspection, status, inspection.ScheduledStartDate.Value, inspection.ScheduledDueDate,
                        string.Format("{0} {1}: {2}", SMPTerminologyProvider.TerminologySource.Inspection, inspection.InspectionID, inspection.InspectionName), inspection.ID);
                    if (inspection.ScheduledStartDate.Value < start) start = inspection.ScheduledStartDate.Value;
                }
            }
            if (showWorkItemsCheckEdit.Checked)
            {
                foreach (var workItem in new XPCollection<WorkItem>(unitOfWork, CriteriaOperator.Parse("ScheduledDate is not null")))
                {
                    // Completed work items are dropped unless the completed option is checked;
                    // this filter runs in memory after loading.
                    if (workItem.IsCompleted && !showCompletedWorkItemsCheckEdit.Checked) continue;
                    // The same precedence as for inspections: completed, then the item's own
                    // IsOverDue, then in process.
                    var status = workItem.IsCompleted ? WorkEventStatus.Closed : workItem.IsOverDue ? WorkEventStatus.OverDue : WorkEventStatus.InProcess;
                    Add(WorkEventLabel.WorkItem, status, workItem.ScheduledDate.Value, workItem.ScheduledEndDate,
                        string.Format("{0} {1}: {2} {3}", SMPTerminologyProvider.TerminologySource.WorkItem, workItem.WorkItemID, workItem.DefectName, workItem.AssetID), workItem.ID);
                    if (workItem.ScheduledDate.Value < start) start = workItem.ScheduledDate.Value;
                }
            }
            // Date drops the time, so the view starts at midnight of the earliest day.
            schedulerControl.Start = start.Date;
            schedulerControl.Refresh();
        }

        private void Add(WorkEventLabel label, WorkEventStatus status, DateTime start, DateTime? end, string subject, int id)
        {
            Appointment appointment = schedulerStorage.CreateAppointment(AppointmentType.Normal);
            appointment.Start = start;
            // When there is no end, or the end is not after the start, the end falls back to one
            // hour after the start: a start at 09:00 with an end of null or 08:00 ends at 10:00,
            // so every appointment has a positive length.
            appointment.End = end.HasValue && end.Value > start ? end.Value : start.AddHours(1);
            appointment.Subject = subject;
            appointment.LabelId = (int)label;
            appointment.StatusId = (int)status;
            // The record's ID travels in a custom field so the open handler can load the record
            // again; the handler casts it back to int.
            appointment.CustomFields["ID"] = id;
            schedulerStorage.Appointments.Add(appointment);
        }

        private void schedulerControl_EditAppointmentFormShowing(object sender, AppointmentFormEventArgs e)
        {
            // The event is marked handled before anything else, so the built-in form never shows,
            // even for an appointment without an ID, which then opens nothing.
            e.Handled = true;
            if (e.Appointment == null || e.Appointment.CustomFields["ID"] == null) return;
            int id = (int)e.Appointment.CustomFields["ID"];
            var unitOfWork = new UnitOfWork();
            Form form;
            // Any label other than Inspection is treated as a work item, since those are the only
            // two kinds Add is given.
            if (e.Appointment.LabelId == (int)WorkEventLabel.Inspection)
            {
                // The record is loaded again by ID in a new unit of work, so the detail form works
                // on its own copy and not on the scheduler's objects.
                form = MyWorkManager.CreateInspectionDetailForm(unitOfWork.FindObject<Inspection>(CriteriaOperator.Parse("ID = ?", id)));
            }
            else
            {
                form = new WorkItemDetailForm(_assetRegisterService, _assetSearchService, _gisProductLocator, _databaseService,
                    unitOfWork.FindObject<WorkItem>(CriteriaOperator.Parse("ID = ?", id)), _variableManagerService);
            }
            // Reloading after the detail form closes brings the schedule in line with any edits
            // made there.
            form.Closed += (s, args) => LoadAppointments();
            UIHelper.ShowInParentCentre(form, this);
        }
    }
}

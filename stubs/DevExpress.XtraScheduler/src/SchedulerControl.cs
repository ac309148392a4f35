// Stand-in for DevExpress.XtraScheduler.SchedulerControl. A scheduler view is not rebuilt: the
// control lists the appointments (and occurrences) of five weeks from its start date, with each
// one's display text (InitAppointmentDisplayText), label and status; navigation buttons go to the
// previous or next appointment, a double-click raises EditAppointmentFormShowing, and the context
// menu (PopupMenuShowing first) creates appointments the same way.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraScheduler
{
    public class NavigationButtonOptions
    {
        public NavigationButtonOptions()
        {
            PrevCaption = "Previous Appointment";
            NextCaption = "Next Appointment";
        }

        public string PrevCaption { get; set; }
        public string NextCaption { get; set; }
    }

    public class SchedulerOptionsView
    {
        public SchedulerOptionsView()
        {
            NavigationButtons = new NavigationButtonOptions();
        }

        public NavigationButtonOptions NavigationButtons { get; private set; }
        public FirstDayOfWeek FirstDayOfWeek { get; set; }
    }

    public class AppointmentDisplayOptions
    {
        public bool AppointmentAutoHeight { get; set; }
        public bool ShowRecurrence { get; set; }
    }

    public class SchedulerViewBase
    {
        public SchedulerViewBase()
        {
            AppointmentDisplayOptions = new AppointmentDisplayOptions();
        }

        public AppointmentDisplayOptions AppointmentDisplayOptions { get; private set; }
    }

    public class SchedulerViewRepository
    {
        public SchedulerViewRepository()
        {
            DayView = new SchedulerViewBase();
            WorkWeekView = new SchedulerViewBase();
            WeekView = new SchedulerViewBase();
            MonthView = new SchedulerViewBase();
        }

        public SchedulerViewBase DayView { get; private set; }
        public SchedulerViewBase WorkWeekView { get; private set; }
        public SchedulerViewBase WeekView { get; private set; }
        public SchedulerViewBase MonthView { get; private set; }
    }

    public class SchedulerPopupMenu : DXPopupMenu { }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public delegate void AppointmentDisplayTextEventHandler(object sender, AppointmentDisplayTextEventArgs e);
    public delegate void AppointmentFormEventHandler(object sender, AppointmentFormEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(SchedulerPopupMenu menu)
        {
            Menu = menu;
        }

        public SchedulerPopupMenu Menu { get; private set; }
    }

    public class AppointmentDisplayTextEventArgs : EventArgs
    {
        public AppointmentDisplayTextEventArgs(Appointment appointment, string text)
        {
            Appointment = appointment;
            Text = text;
        }

        public Appointment Appointment { get; private set; }
        public string Text { get; set; }
    }

    public class AppointmentFormEventArgs : EventArgs
    {
        public AppointmentFormEventArgs(Appointment appointment)
        {
            Appointment = appointment;
            DialogResult = DialogResult.None;
        }

        public Appointment Appointment { get; private set; }
        public DialogResult DialogResult { get; set; }
        public bool Handled { get; set; }
    }

    public class SchedulerControl : Control
    {
        private const int VisibleDays = 35;
        private readonly ListView list;
        private readonly Button previous, next;
        private readonly Label interval;
        private SchedulerStorage storage;
        private DateTime start = DateTime.Today;

        public SchedulerControl() : this(new SchedulerStorage()) { }

        public SchedulerControl(SchedulerStorage storage)
        {
            OptionsView = new SchedulerOptionsView();
            Views = new SchedulerViewRepository();
            LookAndFeel = new UserLookAndFeel(this);
            list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            foreach (var column in new[] { "Start", "End", "Subject", "Label", "Status", "Resource" }) list.Columns.Add(column, 120);
            list.DoubleClick += (s, e) => { if (SelectedAppointment != null) ShowEditForm(SelectedAppointment); };
            list.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) ShowMenu(e.Location); };
            previous = new Button { Dock = DockStyle.Left, AutoSize = true };
            next = new Button { Dock = DockStyle.Right, AutoSize = true };
            previous.Click += (s, e) => GoTo(-1);
            next.Click += (s, e) => GoTo(1);
            interval = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            var bar = new Panel { Dock = DockStyle.Top, Height = 28 };
            bar.Controls.Add(interval);
            bar.Controls.Add(previous);
            bar.Controls.Add(next);
            Controls.Add(list);
            Controls.Add(bar);
            Size = new Size(600, 400);
            Storage = storage;
        }

        public SchedulerOptionsView OptionsView { get; private set; }
        public SchedulerViewRepository Views { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }

        public bool SupportsRecurrence
        {
            // Fixed true in this stub, whereas the library's control reports recurrence only when
            // its storage supports it through a recurrence mapping.
            get { return true; }
        }

        public SchedulerStorage Storage
        {
            get { return storage; }
            set
            {
                if (storage != null) storage.Appointments.Changed -= OnAppointmentsChanged;
                storage = value ?? new SchedulerStorage();
                storage.Appointments.Changed += OnAppointmentsChanged;
                ShowAppointments();
            }
        }

        /// <summary>The first day listed.</summary>
        public DateTime Start
        {
            get { return start; }
            set { start = value.Date; ShowAppointments(); }
        }

        public Appointment SelectedAppointment
        {
            get { return list.SelectedItems.Count == 0 ? null : (Appointment)list.SelectedItems[0].Tag; }
        }

        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event AppointmentDisplayTextEventHandler InitAppointmentDisplayText;
        public event AppointmentFormEventHandler EditAppointmentFormShowing;

        private void OnAppointmentsChanged(object sender, EventArgs e)
        {
            ShowAppointments();
        }

        public override void Refresh()
        {
            ShowAppointments();
            base.Refresh();
        }

        private void ShowAppointments()
        {
            previous.Text = "< " + OptionsView.NavigationButtons.PrevCaption;
            next.Text = OptionsView.NavigationButtons.NextCaption + " >";
            interval.Text = start.ToShortDateString() + " - " + start.AddDays(VisibleDays - 1).ToShortDateString();
            list.BeginUpdate();
            list.Items.Clear();
            var labels = storage.Appointments.Labels;
            var statuses = storage.Appointments.Statuses;
            foreach (var appointment in storage.GetAppointments(start, start.AddDays(VisibleDays)))
            {
                var args = new AppointmentDisplayTextEventArgs(appointment, appointment.Subject);
                var handler = InitAppointmentDisplayText;
                if (handler != null) handler(this, args);
                var resource = storage.Resources.Items.FirstOrDefault(r => Equals(r.Id, appointment.ResourceId));
                var label = appointment.LabelId >= 0 && appointment.LabelId < labels.Count ? labels[appointment.LabelId] : null;
                var item = new ListViewItem(new[]
                {
                    appointment.AllDay ? appointment.Start.ToShortDateString() : appointment.Start.ToString("g"),
                    appointment.AllDay ? appointment.End.ToShortDateString() : appointment.End.ToString("g"),
                    args.Text,
                    label == null ? string.Empty : label.DisplayName,
                    appointment.StatusId >= 0 && appointment.StatusId < statuses.Count ? statuses[appointment.StatusId].DisplayName : string.Empty,
                    resource == null ? string.Empty : resource.Caption
                }) { Tag = appointment };
                if (label != null && label.Color.A == 255) item.BackColor = label.Color;
                list.Items.Add(item);
            }
            list.EndUpdate();
        }

        private void GoTo(int direction)
        {
            var all = storage.GetAppointments(DateTime.MinValue.AddDays(1), DateTime.MaxValue.AddDays(-1));
            var target = direction > 0
                ? all.FirstOrDefault(a => a.Start >= start.AddDays(VisibleDays))
                : all.LastOrDefault(a => a.Start < start);
            if (target != null) Start = target.Start;
        }

        /// <summary>Raises EditAppointmentFormShowing; an appointment the handler did not take is
        /// left as it is.</summary>
        public void ShowEditForm(Appointment appointment)
        {
            var handler = EditAppointmentFormShowing;
            // With no handler, nothing is shown and the list is not refreshed, and a handler that
            // leaves Handled false gets no form either; the library opens its own appointment form
            // in both cases.
            if (handler == null) return;
            handler(this, new AppointmentFormEventArgs(appointment));
            ShowAppointments();
        }

        private void ShowMenu(Point location)
        {
            var menu = new SchedulerPopupMenu();
            menu.Items.Add(new DXMenuItem("New Appointment", (s, e) => CreateAndEdit(AppointmentType.Normal, false)));
            menu.Items.Add(new DXMenuItem("New All Day Event", (s, e) => CreateAndEdit(AppointmentType.Normal, true)));
            menu.Items.Add(new DXMenuItem("New Recurring Appointment", (s, e) => CreateAndEdit(AppointmentType.Pattern, false)));
            menu.Items.Add(new DXMenuItem("New Recurring Event", (s, e) => CreateAndEdit(AppointmentType.Pattern, true)));
            menu.Items.Add(new DXMenuItem("Go to Today", (s, e) => Start = DateTime.Today));
            var handler = PopupMenuShowing;
            if (handler != null) handler(this, new PopupMenuShowingEventArgs(menu));
            menu.ShowPopup(list, location);
        }

        private void CreateAndEdit(AppointmentType type, bool allDay)
        {
            var selected = SelectedAppointment;
            var appointment = storage.CreateAppointment(type);
            appointment.Start = allDay ? (selected != null ? selected.Start.Date : DateTime.Today) : DateTime.Now.Date.AddHours(DateTime.Now.Hour + 1);
            appointment.End = allDay ? appointment.Start.AddDays(1) : appointment.Start.AddHours(1);
            appointment.AllDay = allDay;
            ShowEditForm(appointment);
        }
    }
}

// Stand-in for DevExpress.XtraScheduler.UI.AppointmentLabelEdit: a combo box of the storage's
// appointment labels whose value is the chosen label.
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraScheduler.UI
{
    /// <summary>
    /// Setting Storage refills the items from its labels and keeps the label chosen before.
    /// </summary>
    public class AppointmentLabelEdit : ImageComboBoxEdit
    {
        private SchedulerStorage storage;

        public SchedulerStorage Storage
        {
            get { return storage; }
            set
            {
                var label = Label;
                storage = value;
                Properties.Items.Clear();
                if (value != null)
                    foreach (var item in value.Appointments.Labels) Properties.Items.Add(new ImageComboBoxItem(item.DisplayName, item));
                Label = label;
            }
        }

        public AppointmentLabel Label
        {
            get { return EditValue as AppointmentLabel; }
            set { EditValue = value; }
        }
    }
}

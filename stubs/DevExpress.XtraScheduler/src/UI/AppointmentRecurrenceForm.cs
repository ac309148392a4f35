// Stand-in for DevExpress.XtraScheduler.UI.AppointmentRecurrenceForm: a plain dialog for a
// pattern's recurrence (every n days, weeks, months or years; without end, a number of times or up
// to a date). OK writes it to the pattern, "Remove Recurrence" closes with Abort.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraScheduler.UI
{
    /// <summary>
    /// The constructor fills the editors from the pattern's RecurrenceInfo, or from defaults when
    /// it has none. Only OK runs Apply, which creates a RecurrenceInfo if it is missing, writes
    /// every field and keeps just the date of the end.
    /// </summary>
    public class AppointmentRecurrenceForm : XtraForm
    {
        private readonly Appointment pattern;
        private readonly ComboBox type = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 120, Top = 10, Width = 150 };
        private readonly NumericUpDown periodicity = new NumericUpDown { Minimum = 1, Maximum = 999, Left = 120, Top = 40, Width = 60 };
        private readonly ComboBox range = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 120, Top = 70, Width = 150 };
        private readonly NumericUpDown count = new NumericUpDown { Minimum = 1, Maximum = 9999, Left = 120, Top = 100, Width = 60 };
        private readonly DateTimePicker end = new DateTimePicker { Format = DateTimePickerFormat.Short, Left = 120, Top = 130, Width = 150 };

        public AppointmentRecurrenceForm(Appointment pattern, FirstDayOfWeek firstDayOfWeek, AppointmentFormController controller)
        {
            this.pattern = pattern;
            Text = "Appointment Recurrence";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 210);
            var info = pattern.RecurrenceInfo ?? new RecurrenceInfo { Start = pattern.Start };
            type.Items.AddRange(new object[] { RecurrenceType.Daily, RecurrenceType.Weekly, RecurrenceType.Monthly, RecurrenceType.Yearly });
            type.SelectedItem = info.Type;
            periodicity.Value = Math.Max(1, info.Periodicity);
            range.Items.AddRange(new object[] { RecurrenceRange.NoEndDate, RecurrenceRange.OccurrenceCount, RecurrenceRange.EndByDate });
            range.SelectedItem = info.Range;
            count.Value = Math.Max(1, Math.Min(9999, info.OccurrenceCount));
            end.Value = info.End > end.MinDate ? info.End : pattern.Start.AddMonths(1);
            AddRow("Recurs", type);
            AddRow("Every", periodicity);
            AddRow("Range", range);
            AddRow("Occurrences", count);
            AddRow("End by", end);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 20, Top = 170 };
            var remove = new Button { Text = "Remove Recurrence", DialogResult = DialogResult.Abort, Left = 110, Top = 170, Width = 130 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 260, Top = 170 };
            ok.Click += (s, e) => Apply();
            Controls.AddRange(new Control[] { ok, remove, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void AddRow(string caption, Control editor)
        {
            Controls.Add(new Label { Text = caption, Left = 10, Top = editor.Top + 3, Width = 100 });
            Controls.Add(editor);
        }

        private void Apply()
        {
            var info = pattern.RecurrenceInfo ?? (pattern.RecurrenceInfo = new RecurrenceInfo());
            info.Start = pattern.Start;
            info.Type = (RecurrenceType)type.SelectedItem;
            info.Periodicity = (int)periodicity.Value;
            info.Range = (RecurrenceRange)range.SelectedItem;
            info.OccurrenceCount = (int)count.Value;
            info.End = end.Value.Date;
        }
    }
}

/*
 * Edits the roster of contact time records held by a ContactTimeRecordListPresenter. Every change
 * goes to the presenter first, then showRecords rereads its ContactRecords, sorts them and binds
 * the array as Records, so grid row i is always Records[i]. Cell formatting and parsing turn RDO
 * text into HourAvailabilityValidator.RDO_VALUE and back, and turn a blank cell into 0. Save
 * validates each record with Enterprise Library validators built from its attributes and calls the
 * presenter only when all pass; closing with unsaved changes asks whether to save.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Components.Control;

namespace MyData.Components.Contact.TimeAvailability
{
    /// <summary>
    /// The contacts' time availability roster: for each contact and rotation week the hours
    /// available each day (0 to 24, or RDO for a rostered day off), the date of the roster's first
    /// week, contacts and weeks added and removed; saved through the presenter.
    /// </summary>
    public class ContactTimeRecordListForm : MyDataBaseForm
    {
        /// <summary>
        /// Shown in place of RDO_VALUE and accepted in any letter case when typed.
        /// </summary>
        private const string RdoText = "RDO";
        /// <summary>
        /// Each day names a column and binds it to the record property named day plus Availability,
        /// e.g. Monday to MondayAvailability.
        /// </summary>
        private static readonly string[] days = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };

        private readonly ContactTimeRecordListPresenter presenter;

        private readonly DateEdit dateFirstWeek = new DateEdit { Name = "dateFirstWeek", Width = 120 };
        private readonly Label labelFirstSunday = new Label { Name = "labelFirstSunday", AutoSize = true };
        /// <summary>
        /// Only the columns added in the constructor show, and the user cannot add or delete rows,
        /// so grid rows stay aligned with Records.
        /// </summary>
        private readonly DataGridView gridHours = new DataGridView
        {
            Name = "gridHours", Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.CellSelect, MultiSelect = false
        };
        private readonly SimpleButton buttonAddContact = new SimpleButton { Name = "buttonAddContact", Text = "Add Contact", Width = 110 };
        private readonly SimpleButton buttonRemoveContact = new SimpleButton { Name = "buttonRemoveContact", Text = "Remove Contact", Width = 110 };
        private readonly SimpleButton buttonAddWeek = new SimpleButton { Name = "buttonAddWeek", Text = "Add Week" };
        private readonly SimpleButton buttonRemoveWeek = new SimpleButton { Name = "buttonRemoveWeek", Text = "Remove Last Week", Width = 120 };
        private readonly SimpleButton buttonSave = new SimpleButton { Name = "buttonSave", Text = "Save" };
        private readonly SimpleButton buttonClose = new SimpleButton { Name = "buttonClose", Text = "Close" };

        public ContactTimeRecordListForm(ContactTimeRecordListPresenter presenter)
        {
            this.presenter = presenter;
            Text = "Contact Time Availability Configuration";
            ClientSize = new Size(820, 440);
            MinimumSize = new Size(600, 300);

            // No DataPropertyName: column 0 is filled from Records in gridHours_CellFormatting.
            gridHours.Columns.Add(new DataGridViewTextBoxColumn { Name = "Contact", HeaderText = "Contact", ReadOnly = true, Width = 160 });
            gridHours.Columns.Add(new DataGridViewTextBoxColumn { Name = "WeekNo", HeaderText = "Week", DataPropertyName = "WeekNo", ReadOnly = true, Width = 50 });
            foreach (string day in days)
            {
                gridHours.Columns.Add(new DataGridViewTextBoxColumn { Name = day, HeaderText = day, DataPropertyName = day + "Availability", Width = 75 });
            }
            gridHours.CellFormatting += gridHours_CellFormatting;
            gridHours.CellParsing += gridHours_CellParsing;

            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            top.Controls.AddRange(new System.Windows.Forms.Control[] { new Label { Text = "First week:", AutoSize = true }, dateFirstWeek, labelFirstSunday });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { buttonClose, buttonSave, buttonRemoveWeek, buttonAddWeek, buttonRemoveContact, buttonAddContact });
            Controls.Add(gridHours);
            Controls.Add(top);
            Controls.Add(buttons);
            // Escape goes to buttonClose; its Click calls Close, which passes through
            // OnFormClosing and its save prompt.
            CancelButton = buttonClose;

            buttonAddContact.Click += (s, e) => addContact();
            buttonRemoveContact.Click += (s, e) => removeContact();
            // The presenter changes the data; showRecords rebinds so the grid shows it.
            buttonAddWeek.Click += (s, e) => { presenter.AddNewWeek(); showRecords(); };
            buttonRemoveWeek.Click += (s, e) => { presenter.RemoveLastWeek(); showRecords(); };
            buttonSave.Click += (s, e) => Save();
            buttonClose.Click += (s, e) => Close();
            dateFirstWeek.EditValueChanged += (s, e) =>
            {
                // An empty or DBNull editor clears FirstWeekDate; otherwise only the date part is
                // kept, the time dropped.
                presenter.FirstWeekDate = dateFirstWeek.EditValue == null || dateFirstWeek.EditValue is DBNull ? (DateTime?)null : dateFirstWeek.DateTime.Date;
                showFirstSunday();
            };

            // LoadAll must run before the first-week date and the records are read from the
            // presenter.
            presenter.LoadAll();
            dateFirstWeek.EditValue = presenter.FirstWeekDate;
            showFirstSunday();
            showRecords();
        }

        /// <summary>The records shown, in the grid's order.</summary>
        public MyDataContactTimeRecord[] Records { get; private set; }

        private void showFirstSunday()
        {
            // With no first Sunday known the label is left blank.
            labelFirstSunday.Text = presenter.FirstWeekSunday.HasValue
                ? string.Format("Week 1 begins on Sunday {0}", presenter.FirstWeekSunday.Value.ToShortDateString()) : string.Empty;
        }

        private void showRecords()
        {
            // Sorted by contact name, then week, so one contact's weeks sit together as weeks 1,
            // 2, 3; the sorted array is what is bound, which keeps row indexes and Records equal.
            Records = presenter.ContactRecords.OrderBy(r => r.ContactRecord.FullName).ThenBy(r => r.WeekNo).ToArray();
            gridHours.DataSource = Records;
        }

        private void gridHours_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Rows outside Records have no record to read, so they keep their default formatting.
            if (e.RowIndex < 0 || e.RowIndex >= Records.Length)
            {
                return;
            }
            // Column 0 has no bound property, so the name comes from the record.
            if (e.ColumnIndex == 0)
            {
                e.Value = Records[e.RowIndex].ContactRecord.FullName;
                e.FormattingApplied = true;
            }
            else if (e.Value is double && (double)e.Value == HourAvailabilityValidator.RDO_VALUE)
            {
                // Only a double equal to RDO_VALUE is replaced; other hours show as numbers.
                e.Value = RdoText;
                e.FormattingApplied = true;
            }
        }

        private void gridHours_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // Convert.ToString gives an empty string for null, so Trim cannot fail on an empty
            // cell.
            string text = Convert.ToString(e.Value, CultureInfo.CurrentCulture).Trim();
            if (string.Equals(text, RdoText, StringComparison.OrdinalIgnoreCase))
            {
                // Typing rdo or RDO stores the RDO_VALUE number, not text.
                e.Value = HourAvailabilityValidator.RDO_VALUE;
                e.ParsingApplied = true;
            }
            else if (text.Length == 0)
            {
                // A cleared cell stores 0 hours; any other text is left to the grid's default
                // parsing.
                e.Value = 0d;
                e.ParsingApplied = true;
            }
        }

        private MyDataContactTimeRecord selectedRecord
        {
            // No current cell, or a row past Records, gives null, which removeContact treats as
            // nothing selected.
            get { return gridHours.CurrentCell == null || gridHours.CurrentCell.RowIndex >= Records.Length ? null : Records[gridHours.CurrentCell.RowIndex]; }
        }

        private void addContact()
        {
            using (var dialog = new ContactManagerDialog(true))
            {
                // Only an OK result with a contact picked adds anything.
                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.SelectedContactRecord != null)
                {
                    AddContact(dialog.SelectedContactRecord);
                }
            }
        }

        /// <summary>Adds the contact chosen in the address book, a record for each week.</summary>
        public void AddContact(IContactRecord contact)
        {
            // The presenter adds; the grid is rebuilt to show the new rows in sorted order.
            presenter.AddNew(contact);
            showRecords();
        }

        private void removeContact()
        {
            MyDataContactTimeRecord record = selectedRecord;
            // With nothing selected, or any answer but Yes, nothing is removed.
            if (record == null || XtraMessageBox.Show(this, string.Format("Remove '{0}' from the roster?", record.ContactRecord.FullName), Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            presenter.Remove(record);
            showRecords();
        }

        /// <summary>
        /// Saves the roster and the first week's date once every day's hours are valid; else says
        /// which are not.
        /// </summary>
        public bool Save()
        {
            // Commits the cell being typed in, so its value is validated and saved too.
            gridHours.EndEdit();
            // The validator comes from the validation attributes declared on
            // MyDataContactTimeRecord.
            Validator validator = ValidationFactory.CreateValidatorFromAttributes(typeof(MyDataContactTimeRecord), string.Empty);
            // Pairs each record with its results and keeps only the failing ones.
            var invalid = Records.Select(record => new { record, results = validator.Validate(record) }).Where(r => !r.results.IsValid).ToList();
            if (invalid.Any())
            {
                // One line per failing record with only its first message, e.g. the contact's
                // name, then week 2, then that message.
                XtraMessageBox.Show(this, string.Join(Environment.NewLine, invalid.Select(r => string.Format("{0}, week {1}: {2}",
                    r.record.ContactRecord.FullName, r.record.WeekNo, r.results.First().Message))), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // False lets OnFormClosing keep the form open when a save on close fails.
                return false;
            }
            presenter.Save();
            return true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // With nothing to save the form closes without asking.
            if (presenter.SaveRequired)
            {
                DialogResult answer = XtraMessageBox.Show(this, "Save the changes to the roster?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Cancel keeps the form open; Yes closes only if Save succeeds; No closes and
                // drops the changes.
                e.Cancel = answer == DialogResult.Cancel || (answer == DialogResult.Yes && !Save());
            }
            base.OnFormClosing(e);
        }
    }
}

/*
 * Edits the customer request due intervals and the request-type-to-contact list in one dialog, and
 * saves them only on OK. Each interval is split into a days box and an hours box. The boxes are
 * filled from MyWorkUtility's current value, and ToInterval joins them back when saving. Contact
 * changes go to the presenter at once and the grid is rebound to a fresh list after each one, but
 * the presenter writes them only when OK calls SaveContactList. Cancel just closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MyData.MyWork.Controls;
using MyData.MyWork.Terminology;
using MyData.MyWork.Toolkit;

namespace MyData.MyWork.Modules.CustomerRequests
{
    /// <summary>
    /// The customer request configuration: how long after a request is received its inspection
    /// and its resolution are due, and which contact follows up each request type.
    /// </summary>
    public class ConfigurationForm : XtraForm
    {
        private readonly CustomerRequestService _customerRequestService;
        /// <summary>
        /// Holds the request contact list being edited; changes stay in it until SaveContactList is
        /// called from OK.
        /// </summary>
        private readonly RequestContactListPresenter _contactListPresenter = new RequestContactListPresenter();
        private readonly SpinEdit inspectionDaysSpinEdit = new SpinEdit { Name = "inspectionDaysSpinEdit" };
        private readonly SpinEdit inspectionHoursSpinEdit = new SpinEdit { Name = "inspectionHoursSpinEdit" };
        private readonly SpinEdit resolutionDaysSpinEdit = new SpinEdit { Name = "resolutionDaysSpinEdit" };
        private readonly SpinEdit resolutionHoursSpinEdit = new SpinEdit { Name = "resolutionHoursSpinEdit" };
        private readonly TextEdit requestTypeTextEdit = new TextEdit { Name = "requestTypeTextEdit" };
        private readonly TextEdit contactIdTextEdit = new TextEdit { Name = "contactIdTextEdit" };
        private readonly GridView contactGridView;

        public ConfigurationForm(CustomerRequestService customerRequestService)
        {
            _customerRequestService = customerRequestService;
            Text = string.Format("{0} Configuration", SMPTerminologyProvider.TerminologySource.CustomerRequest);
            ClientSize = new System.Drawing.Size(520, 420);
            StartPosition = FormStartPosition.CenterParent;

            // Five columns per row: a caption, a days box, and an hours box that spans the last
            // three columns. Each interval takes one row.
            var intervals = new TableLayoutPanel { Dock = DockStyle.Top, Height = 64, ColumnCount = 5 };
            AddInterval(intervals, string.Format("{0} due after (days, hours):", SMPTerminologyProvider.TerminologySource.Inspection),
                inspectionDaysSpinEdit, inspectionHoursSpinEdit, MyWorkUtility.CustomerRequestInspectionDueInterval);
            AddInterval(intervals, "Resolution due after (days, hours):", resolutionDaysSpinEdit, resolutionHoursSpinEdit,
                MyWorkUtility.CustomerRequestResolutionDueInterval);

            contactGridView = ListGridHelper.AddGrid(this, "requestContact", false, 0, "RequestType", "ContactID", "ContactName");
            contactGridView.GridControl.DataSource = _contactListPresenter.RequestContactList.ToList();

            var contactPanel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            contactPanel.Controls.Add(new LabelControl { Text = "Request type:", AutoSize = true });
            contactPanel.Controls.Add(requestTypeTextEdit);
            contactPanel.Controls.Add(new LabelControl { Text = "Contact ID:", AutoSize = true });
            contactPanel.Controls.Add(contactIdTextEdit);
            contactPanel.Controls.Add(ListGridHelper.Button("Add", addContactButton_Click));
            contactPanel.Controls.Add(ListGridHelper.Button("Remove", removeContactButton_Click));

            Controls.Add(contactPanel);
            Controls.Add(intervals);
            // Docked controls are laid out from the back of the z-order forward. Sending the
            // interval table to the back last makes it the topmost strip, with the contact panel
            // docked under it.
            contactPanel.SendToBack();
            intervals.SendToBack();
            ListGridHelper.AddButtons(this, ListGridHelper.Button("Cancel", (sender, e) => Close()), ListGridHelper.Button("OK", okButton_Click));
        }

        /// <summary>
        /// Splits the interval into whole days and the remaining hours, rounded to two places. For
        /// example, 1.5 days gives Days 1 and TotalHours 36, so the hours box gets 36 - 24 = 12.
        /// The hours box stops at 23.99, so whole days go in the days box; days are capped at 3650.
        /// </summary>
        private static void AddInterval(TableLayoutPanel panel, string caption, SpinEdit days, SpinEdit hours, TimeSpan interval)
        {
            days.Properties.MinValue = 0;
            days.Properties.MaxValue = 3650;
            hours.Properties.MinValue = 0;
            hours.Properties.MaxValue = 23.99m;
            days.EditValue = (decimal)interval.Days;
            hours.EditValue = (decimal)Math.Round(interval.TotalHours - interval.Days * 24, 2);
            panel.Controls.Add(new LabelControl { Text = caption, AutoSize = true });
            panel.Controls.Add(days);
            panel.Controls.Add(hours);
            panel.SetColumnSpan(hours, 3);
        }

        /// <summary>
        /// Joins the two boxes back into one span and keeps fractional hours: 2 days and 6.5 hours
        /// give 2.06:30:00.
        /// </summary>
        private static TimeSpan ToInterval(SpinEdit days, SpinEdit hours)
        {
            return TimeSpan.FromDays(Convert.ToDouble(days.EditValue)) + TimeSpan.FromHours(Convert.ToDouble(hours.EditValue));
        }

        private void addContactButton_Click(object sender, EventArgs e)
        {
            // Both a request type and a contact ID are needed; otherwise the click does nothing.
            if (string.IsNullOrEmpty(requestTypeTextEdit.Text) || string.IsNullOrEmpty(contactIdTextEdit.Text)) return;
            // Removing the type first makes the add replace its contact, keeping one contact per
            // request type.
            _contactListPresenter.RemoveRequestContact(requestTypeTextEdit.Text);
            _contactListPresenter.AddRequestContact(requestTypeTextEdit.Text, contactIdTextEdit.Text);
            // Binding a new list makes the grid show the presenter's current contents.
            contactGridView.GridControl.DataSource = _contactListPresenter.RequestContactList.ToList();
        }

        private void removeContactButton_Click(object sender, EventArgs e)
        {
            var contact = contactGridView.GetFocusedRow() as RequestContact;
            if (contact == null) return;
            _contactListPresenter.RemoveRequestContact(contact.RequestType);
            contactGridView.GridControl.DataSource = _contactListPresenter.RequestContactList.ToList();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The two intervals are saved before the contact list.
            _customerRequestService.SaveInspectionInterval(ToInterval(inspectionDaysSpinEdit, inspectionHoursSpinEdit));
            _customerRequestService.SaveResolutionInterval(ToInterval(resolutionDaysSpinEdit, resolutionHoursSpinEdit));
            _contactListPresenter.SaveContactList();
            // Reached only after all three saves return; an exception from any of them leaves the
            // dialog open.
            DialogResult = DialogResult.OK;
        }
    }
}

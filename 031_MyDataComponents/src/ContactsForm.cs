/*
 * Asks for a contact and a link type: a ContactButtonEdit holds the picked contact's id and a text
 * box holds the type. OK is enabled only when an id is set and the trimmed type is not empty. Its
 * click also checks that the id resolves through MyDataContactLocator before closing with OK.
 * Callers may preset SelectedContactId and SelectedContactType and read SelectedContactRecord and
 * SelectedContactType after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.Contact;

namespace MyData.Components
{
    /// <summary>
    /// Links a contact to the asset of the contacts tab: the contact, picked from the address book,
    /// and the type of the link (owner, inspector, ...), both required for OK.
    /// </summary>
    public class ContactsForm : XtraForm
    {
        private readonly TextEdit textContactType = new TextEdit { Name = "textContactType", Dock = DockStyle.Fill };
        private readonly ContactButtonEdit contactButtonEdit = new ContactButtonEdit { Name = "contactButtonEdit", Dock = DockStyle.Fill };
        /// <summary>
        /// Disabled until both fields are filled; it has no DialogResult, so only its click handler
        /// can close with OK.
        /// </summary>
        private readonly SimpleButton buttonOK = new SimpleButton { Name = "buttonOK", Text = "OK", Enabled = false };
        /// <summary>
        /// Closes the dialog with Cancel without any handler.
        /// </summary>
        private readonly SimpleButton buttonCancel = new SimpleButton { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };

        public ContactsForm()
        {
            Text = "Add Contact";
            Name = "ContactsForm";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 110);

            var fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2, Padding = new Padding(8) };
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            fields.Controls.Add(new Label { Text = "Contact:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            fields.Controls.Add(contactButtonEdit, 1, 0);
            fields.Controls.Add(new Label { Text = "Contact type:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            fields.Controls.Add(textContactType, 1, 1);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { buttonCancel, buttonOK });
            Controls.Add(fields);
            Controls.Add(buttons);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            // Either field changing recomputes whether OK is allowed.
            contactButtonEdit.EditValueChanged += (s, e) => enableOK();
            textContactType.EditValueChanged += (s, e) => enableOK();
            buttonOK.Click += (s, e) =>
            {
                // Stricter than enableOK: the id must also resolve to a record through the
                // locator.
                if (SelectedContactRecord != null && SelectedContactType.Length > 0)
                {
                    DialogResult = DialogResult.OK;
                }
            };
        }

        /// <summary>The type of the link, as typed.</summary>
        public string SelectedContactType
        {
            // Trimmed, so a type of only spaces counts as empty and blocks OK.
            get { return (textContactType.Text ?? string.Empty).Trim(); }
            set { textContactType.Text = value; }
        }

        /// <summary>The contact picked, or null.</summary>
        public IContactRecord SelectedContactRecord
        {
            get
            {
                object id = contactButtonEdit.EditValue;
                // Null or DBNull skips the lookup; any other id is looked up as its string form.
                return id == null || id == DBNull.Value ? null : MyDataContactLocator.Instance.FindRecordById(id.ToString());
            }
        }

        /// <summary>The id of the contact picked (the address book's select button sets it).</summary>
        public object SelectedContactId
        {
            get { return contactButtonEdit.EditValue; }
            set { contactButtonEdit.EditValue = value; }
        }

        private void enableOK()
        {
            // Checks only that an id is set; whether it resolves is left to the click handler.
            buttonOK.Enabled = contactButtonEdit.EditValue != null && contactButtonEdit.EditValue != DBNull.Value && SelectedContactType.Length > 0;
        }
    }
}

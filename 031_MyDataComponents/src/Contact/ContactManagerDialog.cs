/*
 * Shows contacts from the contact manager in a list and lets the user search, add, edit, delete,
 * import and export them; in select mode it closes with OK and the chosen record. Every change
 * (find, refresh, viewer closed with OK, delete, import) ends in LoadContacts, which rebuilds the
 * list and then recomputes which buttons are enabled. Each list item carries its IContactRecord in
 * Tag, and the selected item's Tag is what edit, delete and select act on. Add and Delete rights
 * are checked against the access control component for the current user.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.DataExchange.ImportPreviews;
using Cysalix.Controls.DataExchange.Wizards;
using DevExpress.XtraEditors;
using MyData.Components.Contact.DataExchange;
using MyData.Components.Control;
using MyData.Components.Security;
using MyData.Util;
using MyData.Util.DataExchange;

namespace MyData.Components.Contact
{
    /// <summary>
    /// The address book: finds, adds, edits and deletes contacts, imports and exports them, and in
    /// select mode hands the chosen contact back (SelectedContactRecord, DialogResult OK).
    /// </summary>
    public class ContactManagerDialog : MyDataBaseForm
    {
        /// <summary>
        /// Decides the outcome of double-click and of the Select button, and whether Close is shown
        /// as Cancel.
        /// </summary>
        private readonly bool selectMode;
        /// <summary>
        /// When true, deleted contacts are listed in grey and the search never takes the
        /// active-only shortcut.
        /// </summary>
        private readonly bool showDeleted;
        /// <summary>
        /// Null means no id filter; otherwise only contacts whose EntryID, converted to int, is in
        /// this list are shown.
        /// </summary>
        private readonly List<int> validContactIds;

        private readonly TextEdit textSearch = new TextEdit { Name = "textSearch", Dock = DockStyle.Fill };
        private readonly ListView listContacts = new ListView
        {
            Name = "listContacts", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false
        };
        private readonly SimpleButton buttonFind = new SimpleButton { Name = "buttonFind", Text = "Find", Image = ContactResource.FindHS };
        private readonly SimpleButton buttonRefresh = new SimpleButton { Name = "buttonRefresh", Text = "Refresh", Image = ContactResource.RefreshDocViewHS };
        private readonly SimpleButton buttonNew = new SimpleButton { Name = "buttonNew", Text = "New", Image = ContactResource.NewCardHS };
        private readonly SimpleButton buttonEdit = new SimpleButton { Name = "buttonEdit", Text = "Edit" };
        private readonly SimpleButton buttonDelete = new SimpleButton { Name = "buttonDelete", Text = "Delete", Image = ContactResource.DeleteHS };
        private readonly SimpleButton buttonImport = new SimpleButton { Name = "buttonImport", Text = "Import" };
        private readonly SimpleButton buttonExport = new SimpleButton { Name = "buttonExport", Text = "Export" };
        private readonly SimpleButton buttonSelect = new SimpleButton { Name = "buttonSelect", Text = "Select" };
        private readonly SimpleButton buttonClose = new SimpleButton { Name = "buttonClose", Text = "Close" };

        /// <summary>
        /// Raised after contacts have been imported.
        /// </summary>
        public event EventHandler OnImport;

        public ContactManagerDialog(bool selectMode)
            : this(selectMode, false, false)
        {
        }

        public ContactManagerDialog(bool selectMode, bool showDeleted)
            : this(selectMode, showDeleted, false)
        {
        }

        /// <summary>
        /// Lists only the contacts of the ids given.
        /// </summary>
        public ContactManagerDialog(bool selectMode, List<int> validContactIds)
            : this(selectMode, false, false)
        {
            // The chained constructor has already loaded once without the filter, because the
            // field was still null then; this second load applies the id list.
            this.validContactIds = validContactIds;
            LoadContacts();
        }

        public ContactManagerDialog(bool selectMode, bool showDeleted, bool allowImportExport)
        {
            this.selectMode = selectMode;
            this.showDeleted = showDeleted;
            Text = selectMode ? "Select Contact" : "Address Book";
            ClientSize = new Size(720, 460);
            MinimumSize = new Size(480, 300);

            // Column order must match the order of values in the item arrays built in
            // LoadContacts.
            foreach (var column in new[] { "Name", "Company", "Business Phone", "Mobile", "Email Address" })
            {
                listContacts.Columns.Add(column, 140);
            }

            var search = new TableLayoutPanel { Dock = DockStyle.Top, Height = 32, ColumnCount = 3 };
            search.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            search.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            search.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            search.Controls.AddRange(new System.Windows.Forms.Control[] { textSearch, buttonFind, buttonRefresh });

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            // Import and Export exist in every mode but are only shown when the dialog was opened
            // with allowImportExport.
            buttonImport.Visible = buttonExport.Visible = allowImportExport;
            buttonSelect.Visible = selectMode;
            buttonClose.Text = selectMode ? "Cancel" : "Close";
            // With RightToLeft flow the first control added sits rightmost, so Close ends up on
            // the right and New on the left.
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { buttonClose, buttonSelect, buttonExport, buttonImport, buttonDelete, buttonEdit, buttonNew });

            // The fill list is added before the docked panels, so those panels are docked first
            // and the list takes the space left between them.
            Controls.Add(listContacts);
            Controls.Add(search);
            Controls.Add(buttons);
            // Enter in the dialog runs a search, and Esc triggers Close or Cancel.
            AcceptButton = buttonFind;
            CancelButton = buttonClose;

            buttonFind.Click += (s, e) => LoadContacts();
            // Refresh clears the search text first, so the reload takes the unfiltered path.
            buttonRefresh.Click += (s, e) => { textSearch.Text = string.Empty; LoadContacts(); };
            buttonNew.Click += (s, e) => newContact();
            buttonEdit.Click += (s, e) => editContact();
            buttonDelete.Click += (s, e) => deleteContact();
            buttonImport.Click += (s, e) => import();
            buttonExport.Click += (s, e) => export();
            buttonSelect.Click += (s, e) => select();
            buttonClose.Click += (s, e) => { DialogResult = DialogResult.Cancel; };
            listContacts.DoubleClick += (s, e) => { if (this.selectMode) select(); else editContact(); };
            listContacts.SelectedIndexChanged += (s, e) => enableButtons();

            // New is enabled only when an access control component and a current user exist and
            // the user has the Add right on contacts.
            buttonNew.Enabled = hasRight(AccessRight.Add);
            LoadContacts();
        }

        /// <summary>
        /// The contact chosen in select mode.
        /// </summary>
        public ContactRecord SelectedContactRecord { get; private set; }

        /// <summary>
        /// Lists the contacts matching the search text (all of them when it is empty), the deleted
        /// ones only when the dialog was opened to show them.
        /// </summary>
        public void LoadContacts()
        {
            IMyDataContactManager manager = MyDataContactLocator.Instance;
            string keywords = textSearch.Text.Trim();
            // Empty search and no deleted contacts uses RetrieveActiveRecords; anything else goes
            // through Retrieve. For example, a search of "smith" with showDeleted false calls
            // Retrieve("smith") and then drops deleted records, while an empty search with
            // showDeleted true calls Retrieve("") and keeps every record.
            IEnumerable<IContactRecord> records = string.IsNullOrEmpty(keywords) && !showDeleted
                ? manager.RetrieveActiveRecords()
                : manager.Retrieve(keywords).Where(record => showDeleted || !record.IsDeleted);
            if (validContactIds != null)
            {
                // The query stays lazy, so this filter runs while the items are being built below.
                records = records.Where(record => validContactIds.Contains(MDUtilities.ConvertToInt32(record.EntryID)));
            }

            // BeginUpdate and EndUpdate stop the list from repainting once per added item.
            listContacts.BeginUpdate();
            listContacts.Items.Clear();
            foreach (IContactRecord record in records)
            {
                var item = new ListViewItem(new[] { record.FullName, record.CompanyName, record.BusinessPhone, record.Mobile, record.EmailAddress }) { Tag = record };
                if (record.IsDeleted)
                {
                    item.ForeColor = SystemColors.GrayText;
                }
                listContacts.Items.Add(item);
            }
            listContacts.EndUpdate();
            // The selection is lost when the items are cleared, so the buttons are recomputed
            // after every load.
            enableButtons();
        }

        private IContactRecord selectedRecord
        {
            get { return listContacts.SelectedItems.Count == 0 ? null : (IContactRecord)listContacts.SelectedItems[0].Tag; }
        }

        private void enableButtons()
        {
            bool selected = selectedRecord != null;
            buttonEdit.Enabled = buttonSelect.Enabled = selected;
            // Delete also stays off for a contact that is already deleted, and whenever the Delete
            // right cannot be confirmed.
            buttonDelete.Enabled = selected && !selectedRecord.IsDeleted && hasRight(AccessRight.Delete);
        }

        private static bool hasRight(AccessRight right)
        {
            var accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as IAccessControlManager;
            // Returns false, rather than failing, when the access control component is missing or
            // nobody is signed in.
            return accessControlManager != null && accessControlManager.CurrentUser != null
                   && accessControlManager.CurrentUser.CheckPermission("System", ContactManager.ContactDescriptor.Identifier, right);
        }

        private void newContact()
        {
            // The record shown to the viewer is the one returned by the manager's Save, and the
            // list is reloaded only if the viewer closes with OK.
            showContact(MyDataContactLocator.Instance.Save());
        }

        private void editContact()
        {
            if (selectedRecord != null)
            {
                showContact(selectedRecord);
            }
        }

        private void showContact(IContactRecord record)
        {
            using (var viewer = new ContactViewer(record))
            {
                if (viewer.ShowDialog(this) == DialogResult.OK)
                {
                    LoadContacts();
                }
            }
        }

        private void deleteContact()
        {
            IContactRecord record = selectedRecord;
            // Nothing is deleted without a selection and an explicit Yes.
            if (record == null || XtraMessageBox.Show(this, string.Format("Delete the contact '{0}'?", record.FullName), Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            MyDataContactLocator.Instance.Delete(record);
            LoadContacts();
        }

        private void select()
        {
            if (selectedRecord == null)
            {
                return;
            }
            // A selected record that is not a ContactRecord leaves SelectedContactRecord null even
            // though the result is OK, so callers check for null.
            SelectedContactRecord = selectedRecord as ContactRecord;
            DialogResult = DialogResult.OK;
        }

        private void import()
        {
            var strategy = new ImportStrategy(new AddressBookDataContainer(null, true), MyDataContactLocator.Instance);
            strategy.PreviewProvider = new DefaultImportPreviewFormProvider(this);
            // The result of the wizard is not examined: the list is reloaded and OnImport is
            // raised after every run.
            new GenericImportWizard(strategy, new MDWizardOptions()).Run(this);
            LoadContacts();
            if (OnImport != null)
            {
                OnImport(this, EventArgs.Empty);
            }
        }

        private void export()
        {
            // Export always covers all active contacts, whatever the current search or id filter
            // shows.
            var container = new AddressBookDataContainer(MyDataContactLocator.Instance.RetrieveActiveRecords(), false);
            new ExportWizard(new ExportStrategy(container), new MDWizardOptions()).Run(this);
        }
    }
}

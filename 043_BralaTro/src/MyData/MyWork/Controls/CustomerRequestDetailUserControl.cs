/*
 * Edits one customer request in four tabs. The Details tab is a table of data-bound editors that
 * AssignCustomerRequest builds. The other tabs show the assets control, a grid of customer
 * notifications and a grid of work tickets, each bound to the request's own collections. All edits
 * go into the request's unit of work. They reach the database only through
 * SaveCurrentCustomerRequest, which validates, commits, and reloads the request when a locking
 * conflict occurs. Apply, OK, creating a ticket and opening comments on a new request all call it.
 * SetReadOnly may be called before or after AssignCustomerRequest, because the _isReadOnly flag
 * makes a later assignment apply it again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using Cysalix.Data.Database;
using DevExpress.Xpo;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MyData.Components.Contact;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.MyWork.Comments;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;
using MyData.Util;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// A customer request: its details and reactive inspection, the assets it is about, the
    /// customers to notify (a request is closed once every one of them is), its work tickets (a
    /// new one made for its asset) and its comments; OK and Apply save it.
    /// </summary>
    public class CustomerRequestDetailUserControl : XtraUserControl
    {
        /// <summary>
        /// Bind adds a label and then an editor. With four columns, each table row holds two
        /// label/editor pairs.
        /// </summary>
        private readonly TableLayoutPanel detailTable = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, AutoScroll = true, Name = "detailTable" };
        private readonly AssignedAssetsListCRUserControl assignedAssetsListCRUserControl = new AssignedAssetsListCRUserControl { Dock = DockStyle.Fill, Name = "assignedAssetsListCRUserControl" };
        private readonly GridView notificationGridView;
        private readonly GridView workOrderGridView;
        private readonly FlowLayoutPanel buttonPanel;
        private IAssetRegisterService _assetRegisterService;
        private IAssetSearchService _assetSearchService;
        private IGisProductLocator _gisProductLocator;
        private IDatabaseService _databaseService;
        private IVariableManagerService _variableManagerService;
        private CustomerRequest _currentCustomerRequest;
        /// <summary>
        /// Set by SetReadOnly. AssignCustomerRequest reads it to lock the assets control and to
        /// apply read-only again, and ShowComments reads it to open comments without editing.
        /// </summary>
        private bool _isReadOnly;

        public CustomerRequestDetailUserControl()
        {
            var tabs = new XtraTabControl { Dock = DockStyle.Fill, Name = "customerRequestXtraTabControl" };
            tabs.TabPages.Add(Page("Details", detailTable));
            tabs.TabPages.Add(Page("Assets", assignedAssetsListCRUserControl));

            // The page is created empty. ListGridHelper then adds the grid and the button row to
            // it.
            var notificationPage = Page("Customers", null);
            notificationGridView = ListGridHelper.AddGrid(notificationPage, "notification", true, 1, "Customer.Name", "ContactBackRequired", "DateOfNotified",
                "NotifiedByName", "AcknowledgementLetterSentDateTime", "ResolutionLetterSentDateTime");
            ListGridHelper.AddButtons(notificationPage, ListGridHelper.Button("Closed Now", (sender, e) => NotifyFocused()),
                ListGridHelper.Button("Remove", (sender, e) => RemoveNotification()), ListGridHelper.Button("Add Customer...", (sender, e) => AddCustomer()));
            tabs.TabPages.Add(notificationPage);

            // The tab caption is the configured term for a work ticket plus "s".
            var workOrderPage = Page(string.Format("{0}s", SMPTerminologyProvider.TerminologySource.WorkTicket), null);
            workOrderGridView = ListGridHelper.AddGrid(workOrderPage, "workOrder", false, 0, "WorkOrderID", "Status", "AssetID", "TimeOfCreate", "NextDueDate", "CompleteDate");
            workOrderGridView.DoubleClick += (sender, e) => OpenWorkOrder(workOrderGridView.GetFocusedRow() as WorkOrder);
            ListGridHelper.AddButtons(workOrderPage, ListGridHelper.Button(string.Format("New {0}", SMPTerminologyProvider.TerminologySource.WorkTicket), (sender, e) => CreateWorkOrder()));
            tabs.TabPages.Add(workOrderPage);

            Controls.Add(tabs);
            // The panel is kept so SetReadOnly can find Apply and OK. OK closes the parent form
            // only after a successful save, and sets that form's DialogResult to OK first.
            buttonPanel = ListGridHelper.AddButtons(this, ListGridHelper.Button("Cancel", (sender, e) => CloseForm()),
                ListGridHelper.Button("Apply", (sender, e) => SaveCurrentCustomerRequest()),
                ListGridHelper.Button("OK", (sender, e) => { if (SaveCurrentCustomerRequest()) { if (ParentForm != null) ParentForm.DialogResult = DialogResult.OK; CloseForm(); } }),
                ListGridHelper.Button("Comments...", (sender, e) => ShowComments()));
        }

        /// <summary>
        /// Each of these three setters also hands the service on to the assets control, which uses
        /// them for asset search and location.
        /// </summary>
        public IAssetRegisterService AssetRegisterService { set { _assetRegisterService = value; assignedAssetsListCRUserControl.AssetRegisterService = value; } }
        public IAssetSearchService AssetSearchService { set { _assetSearchService = value; assignedAssetsListCRUserControl.AssetSearchService = value; } }
        public IGisProductLocator GisProductLocator { set { _gisProductLocator = value; assignedAssetsListCRUserControl.GisProductLocator = value; } }
        public IDatabaseService DatabaseService { set { _databaseService = value; } }
        public IVariableManagerService VariableManagerService { set { _variableManagerService = value; } }

        private static XtraTabPage Page(string text, Control content)
        {
            // The page name is the caption with its spaces removed plus "XtraTabPage", so
            // "Customers" gives "CustomersXtraTabPage".
            var page = new XtraTabPage { Text = text, Name = text.Replace(" ", string.Empty) + "XtraTabPage" };
            if (content != null) page.Controls.Add(content);
            return page;
        }

        /// <summary>
        /// Shows and edits the request (of its own unit of work; OK and Apply commit it).
        /// </summary>
        internal void AssignCustomerRequest(CustomerRequest customerRequest)
        {
            // Must be set before the Bind calls, since each binding takes _currentCustomerRequest
            // as its data source. Each call adds its label and editor rows to the table again.
            _currentCustomerRequest = customerRequest;
            var session = customerRequest.Session;
            Bind("CustomerRequestID", "ID", new TextEdit(), true);
            Bind("Status", "System Status", new TextEdit(), true);
            Bind("CustomStatus", "Status", new TextEdit(), false);
            Bind("TimeOfReceived", "Time of Received", new DateEdit(), false);
            var requestType = new ComboBoxEdit();
            // The choices are the distinct non-empty request types of all requests in the same
            // session, sorted. The combo keeps its text editor, so a new type can still be typed
            // in.
            requestType.Properties.Items.AddRange(new XPCollection<CustomerRequest>(session).Select(cr => cr.RequestType)
                .Where(t => !string.IsNullOrEmpty(t)).Distinct().OrderBy(t => t).ToArray());
            Bind("RequestType", "Request Type", requestType, false);
            Bind("RequestSubType", "Request Sub-type", new TextEdit(), false);
            Bind("SourceType", "Source Type", new TextEdit(), false);
            Bind("AssignedTo", "Assigned to", new ContactButtonEdit(), false);
            Bind("FileNumber", "File Number", new TextEdit(), false);
            Bind("CRMNumber", "CRM Number", new TextEdit(), false);
            Bind("AccountNumber", "Account Number", new TextEdit(), false);
            Bind("CostEstimate", "Cost Estimate", new SpinEdit(), false);
            Bind("DefectAddress", "Defect Address", new TextEdit(), false);
            Bind("DefectLocation", "Defect Location", new TextEdit(), false);
            Bind("RequestDescription", "Request Description", new MemoEdit { Height = 60 }, false);
            // The editor lists the InspectionType values, so EditValue is the enum value itself
            // and matches the bound property.
            Bind("Type", string.Format("{0} Type", SMPTerminologyProvider.TerminologySource.Inspection), EnumEdit(typeof(InspectionType)), false);
            Bind("InspectionDueTime", string.Format("{0} Due", SMPTerminologyProvider.TerminologySource.Inspection), new TextEdit(), true);
            Bind("InspectionDate", string.Format("{0} Date", SMPTerminologyProvider.TerminologySource.Inspection), new DateEdit(), false);
            Bind("ReactiveInspectionComments", string.Format("Reactive {0} Comments", SMPTerminologyProvider.TerminologySource.Inspection), new MemoEdit { Height = 60 }, false);
            Bind("ActionNotRequired", "Action Not Required", new CheckEdit(), false);
            Bind("ResolutionDueTime", "Resolution Due", new TextEdit(), true);
            Bind("CloseTime", "Close Time", new TextEdit(), true);
            Bind("ExternalType", "External Type", new TextEdit(), false);
            Bind("ExternalID", "External ID", new TextEdit(), false);

            // The assets can be edited only when the control is not read-only at this moment.
            assignedAssetsListCRUserControl.AssignAssets(customerRequest, !_isReadOnly);
            notificationGridView.GridControl.DataSource = customerRequest.Notifications;
            workOrderGridView.GridControl.DataSource = customerRequest.WorkOrders;
            // The editors above were just created, so a SetReadOnly that came before this call is
            // applied again to them.
            if (_isReadOnly) SetReadOnly();
        }

        private static ComboBoxEdit EnumEdit(Type enumType)
        {
            var edit = new ComboBoxEdit();
            // With typing disabled, only a listed enum value can be chosen.
            edit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            edit.Properties.Items.AddRange(Enum.GetValues(enumType).Cast<object>().ToArray());
            return edit;
        }

        private void Bind(string property, string caption, BaseEdit editor, bool readOnly)
        {
            editor.Name = property + "Edit";
            editor.Dock = DockStyle.Fill;
            editor.Properties.ReadOnly = readOnly;
            detailTable.Controls.Add(new LabelControl { Text = caption + ":", AutoSize = true });
            detailTable.Controls.Add(editor);
            // A CheckEdit binds its Checked property and every other editor binds EditValue.
            // Read-only fields use Never, so their editor never writes back. Editable fields write
            // on each change, so the request already holds the edits when it is validated and
            // saved.
            editor.DataBindings.Add(editor is CheckEdit ? "Checked" : "EditValue", _currentCustomerRequest, property, true,
                readOnly ? DataSourceUpdateMode.Never : DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Leaves the request to be looked at only: no field, asset, customer or ticket changes.
        /// </summary>
        public void SetReadOnly()
        {
            _isReadOnly = true;
            // Every editor in the details table is locked, including those that Bind made
            // editable.
            foreach (var editor in detailTable.Controls.OfType<BaseEdit>()) editor.Properties.ReadOnly = true;
            notificationGridView.OptionsBehavior.Editable = false;
            // The buttons are found through the FlowLayoutPanels in each grid's parent page, which
            // holds the grid's button row.
            foreach (var button in notificationGridView.GridControl.Parent.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<SimpleButton>())) button.Enabled = false;
            foreach (var button in workOrderGridView.GridControl.Parent.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<SimpleButton>())) button.Enabled = false;
            // Apply and OK are matched by their caption text, so a changed caption would leave
            // that button enabled.
            foreach (var button in buttonPanel.Controls.OfType<SimpleButton>().Where(b => b.Text == "Apply" || b.Text == "OK")) button.Enabled = false;
        }

        private void AddCustomer()
        {
            using (var form = new CustomerListViewForm())
            {
                // Nothing changes if the dialog is cancelled. The dialog itself may already have
                // committed customer edits before it closed.
                if (form.ShowDialog(this) != DialogResult.OK || form.SelectedCustomer == null) return;
                // The chosen customer belongs to the dialog's own unit of work. It is fetched
                // again by key in the request's unit of work, because XPO objects of different
                // sessions cannot be linked. The same key yields the same object, so the duplicate
                // check below can compare references.
                var customer = _currentCustomerRequest.UnitOfWork.GetObjectByKey<Customer>(form.SelectedCustomer.Oid);
                // A customer already on the request is not added a second time.
                if (_currentCustomerRequest.Notifications.Any(n => n.Customer == customer)) return;
                _currentCustomerRequest.Notifications.Add(new CustomerNotification(_currentCustomerRequest.UnitOfWork) { Customer = customer });
            }
        }

        private void RemoveNotification()
        {
            var notification = notificationGridView.GetFocusedRow() as CustomerNotification;
            // The notification is only marked deleted. It is removed from the database when the
            // request is next saved.
            if (notification != null) notification.Delete();
        }

        /// <summary>
        /// Records that the focused customer has been told the request is closed, now, by the
        /// current user.
        /// </summary>
        private void NotifyFocused()
        {
            var notification = notificationGridView.GetFocusedRow() as CustomerNotification;
            if (notification == null) return;
            // The local time of this machine is recorded.
            notification.DateOfNotified = DateTime.Now;
            var accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;
            // NotifiedBy is set only when a current user with a contact ID is known. Otherwise the
            // notification keeps whatever NotifiedBy it had.
            if (accessControlManager != null && accessControlManager.CurrentUser != null && !string.IsNullOrEmpty(accessControlManager.CurrentUser.ContactID))
            {
                notification.NotifiedBy = MDUtilities.ConvertToInt32(accessControlManager.CurrentUser.ContactID, null);
            }
            notificationGridView.GridControl.RefreshDataSource();
        }

        /// <summary>
        /// A new work ticket for the request's first asset, saved with the request and opened.
        /// </summary>
        private void CreateWorkOrder()
        {
            // The ticket is for the request's first asset, or has no asset when the request has
            // none.
            var workOrder = new WorkOrder(_currentCustomerRequest.UnitOfWork) { Asset = _currentCustomerRequest.Assets.FirstOrDefault() };
            _currentCustomerRequest.WorkOrders.Add(workOrder);
            // The request is committed before the ticket opens. If the save fails, the new ticket
            // stays pending in the unit of work and is not opened.
            if (SaveCurrentCustomerRequest()) OpenWorkOrder(workOrder);
        }

        private void OpenWorkOrder(WorkOrder workOrder)
        {
            if (workOrder == null) return;
            var form = MyWorkManager.CreateWorkTicketDetailForm(workOrder);
            form.Closed += (sender, e) =>
            {
                // The tickets and then the request are read back from the database, so changes
                // saved in the ticket form show in the grid.
                _currentCustomerRequest.WorkOrders.Reload();
                _currentCustomerRequest.Reload();
                workOrderGridView.GridControl.RefreshDataSource();
            };
            UIHelper.ShowInParentCentre(form, ParentForm);
        }

        private void ShowComments()
        {
            // Comments need a saved request, so a new request is saved first. If that save fails,
            // the comments dialog does not open.
            if (_currentCustomerRequest.IsNewObject && !SaveCurrentCustomerRequest()) return;
            var accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;
            var presenter = new CommentsPresenter(new[] { _currentCustomerRequest }, null, new WorkCommentsService())
            {
                // Left null when access control or its current user is not available.
                CurrentUser = accessControlManager == null || accessControlManager.CurrentUser == null ? null : accessControlManager.CurrentUser.Username
            };
            // In read-only mode the comments dialog opens without editing.
            using (var form = new AddEditCommentsViewForm(presenter, EntityType.CustomerRequest, _isReadOnly))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Saves the request, its customers and tickets; false (with the reason shown) when it is
        /// not valid or was changed or deleted meanwhile by another user.
        /// </summary>
        internal bool SaveCurrentCustomerRequest()
        {
            // Validates the focused editor, which moves its pending value into the bound property
            // before IsValid is checked.
            Validate();
            if (!_currentCustomerRequest.IsValid)
            {
                XtraMessageBox.Show(this, string.Join(Environment.NewLine, _currentCustomerRequest.ErrorMessages), SMPTerminologyProvider.TerminologySource.CustomerRequest,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                // The request is saved and the unit of work committed, which also writes its
                // pending notifications, tickets and deletions.
                _currentCustomerRequest.Save();
                _currentCustomerRequest.UnitOfWork.CommitChanges();
                workOrderGridView.GridControl.RefreshDataSource();
                return true;
            }
            catch (LockingException)
            {
                // XPO's optimistic locking raises this when the stored row changed or vanished
                // since it was loaded. Reload reads the stored values back into the request.
                XtraMessageBox.Show(this, "This customer request can not be saved. It has been modified or deleted by other users; it is reloaded.",
                    "Can not be saved", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _currentCustomerRequest.Reload();
                return false;
            }
        }

        private void CloseForm()
        {
            // Does nothing when the control is not hosted in a form.
            if (ParentForm != null) ParentForm.Close();
        }
    }
}

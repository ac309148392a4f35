/*
 * Shows work items in a read-only, multi-select grid. The items come from one of three sources: a
 * work order's own WorkItems collection, a query by asset category and unique ID in a new
 * UnitOfWork, or a caller-supplied criteria. The work-order and asset loads remember their inputs,
 * so RefreshDataSource, EditFocusedRow and the detail-form Disposed handler reload from the same
 * source after an edit. Editing and adding open a WorkItemDetailForm whose disposal triggers a
 * reload. Removal deletes and commits each selected item on its own, then raises WorkItemRemoved
 * if any succeeded.
 */
namespace MyData.MyWork.Controls
{
    using Cysalix.Controls.Utilities;
    using DevExpress.Data.Filtering;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using MyData.MyWork.Entity.XPO;
    using MyData.MyWork.Terminology;
    using Cysalix.Controls;
    using Cysalix.Data.Database.XPO.Entity;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.Xpo;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraLayout.Utils;

    internal class WorkItemListViewUserControl : WorkManagementListViewBaseUserControl
    {
        /// <summary>
        /// The grid's data source. Row handles are mapped to indices in this collection, so it must
        /// be the object currently bound to gridControl.DataSource.
        /// </summary>
        private XPCollection<WorkItem> _xpCollection;
        /// <summary>
        /// When non-null, reloads go through this work order instead of the asset query. None of
        /// the LoadWorkItems overloads reset it to null.
        /// </summary>
        private WorkOrder _currentWorkOrder;
        /// <summary>
        /// Asset filter kept for reloads when no work order is loaded; it is written only when a
        /// non-empty category is loaded.
        /// </summary>
        private string _assetCategory;
        private int _assetUniqueId;

        public EventHandler DetailFormDisposed;

        /// <summary>
        /// Raised once at the end of Remove, and only if at least one item was deleted and
        /// committed.
        /// </summary>
        public EventHandler WorkItemRemoved;

        #region Components

        private IContainer components;
        private GridColumn colWorkItemID;
        private GridColumn colWorkOrderID;
        private GridColumn colInspectionComments;
        private GridColumn colWorkInstructions;
        private GridColumn colFieldComments;
        private GridColumn colPriority;
        private GridColumn colInspectionDate;
        private GridColumn colScheduledDate;
        private GridColumn colScheduledEndDate;
        private GridColumn colDuration;
        private GridColumn colResponseTime;
        private GridColumn colDueDate;
        private GridColumn colHasDefect;
        private GridColumn colLocalPriorityFactor;
        private GridColumn colCompleteDate;
        private GridColumn colIsCompleted;
        private GridColumn colConact;
        private GridColumn colWorkActivityPlanned;
        private GridColumn colPlannedRate;
        private GridColumn colPlannedUnit;
        private GridColumn colPlannedQuantity;
        private GridColumn colEstimatedCost;
        private GridColumn colActualWorkActivity;
        private GridColumn colActualRate;
        private GridColumn colActualUnit;
        private GridColumn colActualQuantity;
        private GridColumn colActualCost;
        private GridColumn colAdditioanlServiceNumber;
        private GridColumn colDefectLocation;
        private GridColumn colStartChainage;
        private GridColumn colEndChainage;
        private GridColumn colActualLocation;
        private GridColumn colActualStartChainage;
        private GridColumn colActualEndChainage;
        private GridColumn colHierarchy;
        private GridColumn colPersonHour;
        private GridColumn colDefectName;
        private GridColumn colCause;
        private GridColumn colExternalType;
        private GridColumn colExternalID;
        private GridColumn colMeterReading;
        private GridColumn colQualityCheck;
        private GridColumn colInvoiceNumber;
        private GridColumn colInvoiceDate;
        private GridColumn colQuoteNumber;
        private GridColumn colFailureCode;
        private GridColumn colStatus;
        private GridColumn colJobStartDate;
        private GridColumn colJobEndDate;
        private GridColumn colPurchaseOrderID;
        private GridColumn colZone;

        #endregion Components

        public WorkItemListViewUserControl()
        {
            // Must run first: the lines below replace captions that the designer code sets to
            // fixed text.
            InitializeComponent();

            // Override the title
            this.colWorkOrderID.Caption = string.Format("{0} ID", SMPTerminologyProvider.TerminologySource.WorkTicket);
            this.gridView.ViewCaption = string.Format("{0} Grid View", SMPTerminologyProvider.TerminologySource.WorkItem);
            this.colInspectionComments.Caption = string.Format("{0} Comments", SMPTerminologyProvider.TerminologySource.Inspection);
            this.colInspectionDate.Caption = string.Format("{0} Date", SMPTerminologyProvider.TerminologySource.Inspection);

            this.gridControlFilterPanel1.SmpType = Cysalix.Controls.GridControlFilterPanel.SmpType.WorkItem;
        }

        internal void LoadWorkItems(WorkOrder workOrder)
        {
            // With no work order, the collection has no criteria over a fresh UnitOfWork, so it
            // covers every persisted WorkItem.
            if (workOrder == null)
            {
                var uow = new UnitOfWork();
                _xpCollection = new XPCollection<WorkItem>(uow);
            }
            else
            {
                _currentWorkOrder = workOrder;
                // Binds to the work order's association collection itself, so items added to it,
                // as AddNew does, appear in the grid and share the work order's UnitOfWork.
                _xpCollection = _currentWorkOrder.WorkItems;
            }

            this.gridControl.DataSource = _xpCollection;
        }

        internal void LoadWorkItems(string assetCategory, int assetInternalID)
        {
            var uow = new UnitOfWork();

            // Null or empty category loads everything and leaves the stored asset fields
            // unchanged, so a later reload uses the previous values.
            if (string.IsNullOrEmpty(assetCategory))
            {
                _xpCollection = new XPCollection<WorkItem>(uow);
            }
            else
            {
                // The ? placeholders take the arguments in order; for example, category "Road" and
                // ID 42 match items whose work order's asset has both values.
                var criteriaOperator = CriteriaOperator.Parse("WorkOrder.Asset.AssetCategory = ? AND WorkOrder.Asset.UniqueID = ?", assetCategory, assetInternalID);

                _assetCategory = assetCategory;
                _assetUniqueId = assetInternalID;

                _xpCollection = new XPCollection<WorkItem>(uow, criteriaOperator);
            }

            this.gridControl.DataSource = _xpCollection;
        }

        internal override void EditFocusedRow()
        {
            // A negative handle means no data row is focused, so there is nothing to edit.
            if (gridView.FocusedRowHandle < 0) return;
            // store the focused row for later
            var oldRowHandle = gridView.FocusedRowHandle;

            // The view handle is converted to a data-source index because sorting makes view order
            // differ from collection order.
            var item = _xpCollection[gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle)];

            var dialog = new WorkItemDetailForm(_assetRegisterService, _assetSearchService, _gisProductLocator, _databaseService, item, _variableManagerService);
            dialog.Disposed += detailForm_Disposed;
            dialog.ShowForm(ParentForm, true, FormStartPosition.CenterParent);

            // Reloads from the same source the list was built from, so edits made in the form show
            // up. The old handle then restores the focus position, which need not be the same item
            // if the order changed.
            if (_currentWorkOrder == null)
            {
                LoadWorkItems(_assetCategory, _assetUniqueId);
            }
            else
            {
                RefreshWorkOrder();
            }

            gridView.FocusedRowHandle = oldRowHandle;
        }

        private void RefreshWorkOrder()
        {
            if (_currentWorkOrder == null) return;

            // Looks up the work order by Oid in its own UnitOfWork and reloads it from storage, so
            // its WorkItems reflect changes committed elsewhere.
            var temp = _currentWorkOrder.UnitOfWork.GetObjectByKey<WorkOrder>(_currentWorkOrder.Oid); //Get latest version of Work Order  to refresh work items collection
            if (temp == null) return;

            temp.Reload();
            _currentWorkOrder = temp;
            _xpCollection = _currentWorkOrder.WorkItems;
            gridControl.DataSource = _xpCollection;

            // Only when the parent form's active control is a work order detail control is the
            // transaction committed; that control then receives the refreshed work order for its
            // status update.
            if ((ParentForm != null) && (ParentForm.ActiveControl is WorkOrderDetailUserControl))
            {
                var userControl = (WorkOrderDetailUserControl)ParentForm.ActiveControl;
                _currentWorkOrder.UnitOfWork.CommitTransaction();
                userControl.StatusUpdate(_currentWorkOrder);
              
            }

        }

        /// <summary>
        /// Every close of a detail form reloads the list, by ticket when one is loaded, otherwise
        /// by asset. DetailFormDisposed is raised only when a ticket is loaded.
        /// </summary>
        private void detailForm_Disposed(object sender, EventArgs e)
        {
            // The list is reloaded before the event fires, so handlers see the refreshed data.
            RefreshDataSource();

            // Notify Control
            if (_currentWorkOrder != null && DetailFormDisposed != null)
                DetailFormDisposed(sender, e);
        }

        /// <summary>
        /// Requires a loaded work order. The new item is created in its UnitOfWork and added to its
        /// collection before the form opens, so the grid shows it at once, with a negative ID.
        /// </summary>
        internal override void AddNew()
        {
            var wi = new WorkItem(_currentWorkOrder.UnitOfWork);
            _currentWorkOrder.WorkItems.Add(wi);
            var dialog = new WorkItemDetailForm(_assetRegisterService, _assetSearchService, _gisProductLocator, _databaseService, wi, _variableManagerService);
            dialog.Disposed += detailForm_Disposed;
            dialog.ShowInParentCentre(ParentForm);
        }

        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Unsaved items have a negative ID; for example, -1 is shown as "New". The cast
            // requires the ID value to be an int.
            if (e.Column.Equals(colWorkItemID) && (int)e.Value < 0)
            {
                e.DisplayText = "New";
            }
        }

        internal override void Remove()
        {
            var someToMsg = false;

            // The prompt appears only when rows are selected; with none, the list below is empty
            // and nothing is removed.
            if (gridView.SelectedRowsCount > 0)
            {
                var warning = string.Format("Are you sure to remove selected record(s)?");
                if (XtraMessageBox.Show(this, warning, "Confirm remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.No)
                    return;
            }

            // Rows are resolved to objects before any deletion, because each Reload below changes
            // row handles. OfType drops handles that yield no WorkItem.
            var workItems = gridView.GetSelectedRows()
                .Select(index => gridView.GetRow(index)).OfType<WorkItem>().ToList();

            foreach (var workItem in workItems)
            {
                // Each item is committed on its own; a failure shows a warning and moves on to the
                // next item, and earlier commits stay.
                try
                {
                    workItem.WorkOrder.WorkItems.Remove(workItem);
                    workItem.Delete();
                    workItem.UnitOfWork.CommitTransaction();

                    _xpCollection.Reload();

                    someToMsg = true;
                }
                catch (Exception)
                {
                    XtraMessageBox.Show(this, "Can not remove", "Can not remove", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }

            if (someToMsg && WorkItemRemoved != null)
                WorkItemRemoved(this, new EventArgs());
        }

        internal override void SetToReadOnly()
        {
            // Repeated calls do nothing after the first.
            if (this.isReadOnly) return;

            base.SetToReadOnly();

            this.isReadOnly = true;
        }

        /// <summary>
        /// This load does not touch _currentWorkOrder or the asset fields, so RefreshDataSource
        /// reloads from whichever source was set before.
        /// </summary>
        internal void LoadWorkItems(CriteriaOperator co)
        {
            var uow = new UnitOfWork();
            _xpCollection = new XPCollection<WorkItem>(uow, co);

            this.gridControl.DataSource = _xpCollection;
        }

        internal override void RefreshDataSource(bool fullRefresh = false)
        {
            // A loaded work order takes precedence over the stored asset filter.
            if (_currentWorkOrder != null)
            {
                LoadWorkItems(_currentWorkOrder);
                return;
            }

            LoadWorkItems(_assetCategory, _assetUniqueId);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. Only eight columns are visible, ordered by VisibleIndex: ID, Contact,
        /// Defect Name, Scheduled Date, Scheduled End Date, Due Date, Completed, Zone. The grid is
        /// not editable and allows multi-select, which Remove relies on. The Add New button is
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(WorkItemListViewUserControl));
            this.colWorkItemID = new GridColumn();
            this.colWorkOrderID = new GridColumn();
            this.colInspectionComments = new GridColumn();
            this.colWorkInstructions = new GridColumn();
            this.colFieldComments = new GridColumn();
            this.colPriority = new GridColumn();
            this.colInspectionDate = new GridColumn();
            this.colScheduledDate = new GridColumn();
            this.colScheduledEndDate = new GridColumn();
            this.colDuration = new GridColumn();
            this.colResponseTime = new GridColumn();
            this.colDueDate = new GridColumn();
            this.colHasDefect = new GridColumn();
            this.colLocalPriorityFactor = new GridColumn();
            this.colCompleteDate = new GridColumn();
            this.colIsCompleted = new GridColumn();
            this.colConact = new GridColumn();
            this.colWorkActivityPlanned = new GridColumn();
            this.colPlannedRate = new GridColumn();
            this.colPlannedUnit = new GridColumn();
            this.colPlannedQuantity = new GridColumn();
            this.colEstimatedCost = new GridColumn();
            this.colActualWorkActivity = new GridColumn();
            this.colActualRate = new GridColumn();
            this.colActualUnit = new GridColumn();
            this.colActualQuantity = new GridColumn();
            this.colActualCost = new GridColumn();
            this.colAdditioanlServiceNumber = new GridColumn();
            this.colDefectLocation = new GridColumn();
            this.colStartChainage = new GridColumn();
            this.colEndChainage = new GridColumn();
            this.colActualLocation = new GridColumn();
            this.colActualStartChainage = new GridColumn();
            this.colActualEndChainage = new GridColumn();
            this.colHierarchy = new GridColumn();
            this.colPersonHour = new GridColumn();
            this.colDefectName = new GridColumn();
            this.colCause = new GridColumn();
            this.colExternalType = new GridColumn();
            this.colExternalID = new GridColumn();
            this.colMeterReading = new GridColumn();
            this.colQualityCheck = new GridColumn();
            this.colInvoiceNumber = new GridColumn();
            this.colInvoiceDate = new GridColumn();
            this.colQuoteNumber = new GridColumn();
            this.colFailureCode = new GridColumn();
            this.colStatus = new GridColumn();
            this.colJobStartDate = new GridColumn();
            this.colJobEndDate = new GridColumn();
            this.colPurchaseOrderID = new GridColumn();
            this.colZone = new GridColumn();
            ((ISupportInitialize)(this.statusImageCollection1)).BeginInit();
            ((ISupportInitialize)(this.statusRepositoryItemImageComboBox)).BeginInit();
            ((ISupportInitialize)(this.quickFilterComboBoxEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((ISupportInitialize)(this.filterControlLayoutControlItem)).BeginInit();
            ((ISupportInitialize)(this.addNewButtonLayoutControlItem)).BeginInit();
            ((ISupportInitialize)(this.editButtonLayoutControlItem)).BeginInit();
            ((ISupportInitialize)(this.removeButtonLayoutControlItem)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((ISupportInitialize)(this.menuLayoutControlGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // removeButton
            // 
            this.removeButton.Location = new Point(102, 498);
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new GridColumn[] {
                this.colWorkItemID,
                this.colWorkOrderID,
                this.colInspectionComments,
                this.colWorkInstructions,
                this.colFieldComments,
                this.colPriority,
                this.colInspectionDate,
                this.colScheduledDate,
                this.colScheduledEndDate,
                this.colDuration,
                this.colResponseTime,
                this.colDueDate,
                this.colHasDefect,
                this.colLocalPriorityFactor,
                this.colCompleteDate,
                this.colIsCompleted,
                this.colConact,
                this.colWorkActivityPlanned,
                this.colPlannedRate,
                this.colPlannedUnit,
                this.colPlannedQuantity,
                this.colEstimatedCost,
                this.colActualWorkActivity,
                this.colActualRate,
                this.colActualUnit,
                this.colActualQuantity,
                this.colActualCost,
                this.colInvoiceNumber,
                this.colInvoiceDate,
                this.colQuoteNumber,
                this.colAdditioanlServiceNumber,
                this.colDefectLocation,
                this.colStartChainage,
                this.colEndChainage,
                this.colActualLocation,
                this.colActualStartChainage,
                this.colActualEndChainage,
                this.colHierarchy,
                this.colPersonHour,
                this.colDefectName,
                this.colCause,
                this.colExternalType,
                this.colExternalID,
                this.colMeterReading,
                this.colQualityCheck,
                this.colFailureCode,
                this.colStatus,
                this.colJobStartDate,
                this.colJobEndDate,
                this.colPurchaseOrderID,
                this.colZone});
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.ViewCaption = "Work Item List View";
            this.gridView.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
            // 
            // editButton
            // 
            this.editButton.Location = new Point(198, 498);
            // 
            // addNewButton
            // 
            this.addNewButton.Location = new Point(6, 498);
            // 
            // gridControlFilterPanel1
            // 
            this.gridControlFilterPanel1.Appearance.Font = new Font("Tahoma", 7F);
            this.gridControlFilterPanel1.Appearance.Options.UseFont = true;
            this.gridControlFilterPanel1.Location = new Point(6, 461);
            this.gridControlFilterPanel1.Size = new Size(915, 33);
            // 
            // statusImageCollection1
            // 
            this.statusImageCollection1.ImageStream = ((ImageCollectionStreamer)(resources.GetObject("statusImageCollection1.ImageStream")));
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new RepositoryItem[] {
                this.statusRepositoryItemImageComboBox});
            // 
            // quickFilterComboBoxEdit
            // 
            this.quickFilterComboBoxEdit.Size = new Size(170, 20);
            // 
            // expandAllGroupButton
            // 
            this.expandAllGroupButton.Location = new Point(537, 9);
            // 
            // exportToDropDownButton1
            // 
            this.exportToDropDownButton1.Location = new Point(662, 9);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new Point(412, 9);
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new Point(797, 9);
            // 
            // layoutControl1
            // 
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(763, 180, 250, 350);
            this.layoutControl1.Size = new Size(927, 526);
            this.layoutControl1.Controls.SetChildIndex(this.quickFilterComboBoxEdit, 0);
            this.layoutControl1.Controls.SetChildIndex(this.expandAllGroupButton, 0);
            this.layoutControl1.Controls.SetChildIndex(this.exportToDropDownButton1, 0);
            this.layoutControl1.Controls.SetChildIndex(this.simpleButton1, 0);
            this.layoutControl1.Controls.SetChildIndex(this.refreshButton, 0);
            this.layoutControl1.Controls.SetChildIndex(this.gridControlFilterPanel1, 0);
            this.layoutControl1.Controls.SetChildIndex(this.addNewButton, 0);
            this.layoutControl1.Controls.SetChildIndex(this.removeButton, 0);
            this.layoutControl1.Controls.SetChildIndex(this.editButton, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Size = new Size(927, 526);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Size = new Size(235, 26);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Location = new Point(403, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Location = new Point(528, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Location = new Point(653, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Location = new Point(788, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new Point(235, 0);
            this.emptySpaceItem1.Size = new Size(168, 26);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Size = new Size(919, 397);
            // 
            // filterControlLayoutControlItem
            // 
            this.filterControlLayoutControlItem.Location = new Point(0, 455);
            this.filterControlLayoutControlItem.Size = new Size(919, 37);
            // 
            // addNewButtonLayoutControlItem
            // 
            this.addNewButtonLayoutControlItem.Location = new Point(0, 492);
            this.addNewButtonLayoutControlItem.Visibility = LayoutVisibility.Never;
            // 
            // editButtonLayoutControlItem
            // 
            this.editButtonLayoutControlItem.Location = new Point(96, 492);
            // 
            // removeButtonLayoutControlItem
            // 
            this.removeButtonLayoutControlItem.Location = new Point(192, 492);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new Point(288, 492);
            this.emptySpaceItem2.Size = new Size(631, 26);
            // 
            // menuLayoutControlGroup
            // 
            this.menuLayoutControlGroup.Size = new Size(919, 32);
            // 
            // colWorkItemID
            // 
            this.colWorkItemID.Caption = "ID";
            this.colWorkItemID.FieldName = "WorkItemID";
            this.colWorkItemID.Name = "colWorkItemID";
            this.colWorkItemID.Visible = true;
            this.colWorkItemID.VisibleIndex = 0;
            // 
            // colWorkOrderID
            // 
            this.colWorkOrderID.Caption = "Work Ticket ID";
            this.colWorkOrderID.FieldName = "WorkOrder.ID";
            this.colWorkOrderID.Name = "colWorkOrderID";
            // 
            // colInspectionComments
            // 
            this.colInspectionComments.Caption = "Inspection Comments";
            this.colInspectionComments.FieldName = "InspectionComments";
            this.colInspectionComments.Name = "colInspectionComments";
            // 
            // colWorkInstructions
            // 
            this.colWorkInstructions.Caption = "Work Instructions";
            this.colWorkInstructions.FieldName = "WorkInstructions";
            this.colWorkInstructions.Name = "colWorkInstructions";
            // 
            // colFieldComments
            // 
            this.colFieldComments.Caption = "Field Comments";
            this.colFieldComments.FieldName = "FieldComments";
            this.colFieldComments.Name = "colFieldComments";
            // 
            // colPriority
            // 
            this.colPriority.Caption = "Local Priority Factor";
            this.colPriority.FieldName = "Priority";
            this.colPriority.Name = "colPriority";
            // 
            // colInspectionDate
            // 
            this.colInspectionDate.Caption = "Inspection Date";
            this.colInspectionDate.DisplayFormat.FormatString = "g";
            this.colInspectionDate.DisplayFormat.FormatType = FormatType.DateTime;
            this.colInspectionDate.FieldName = "InspectionDate";
            this.colInspectionDate.Name = "colInspectionDate";
            // 
            // colScheduledDate
            // 
            this.colScheduledDate.Caption = "Scheduled Date";
            this.colScheduledDate.FieldName = "ScheduledDate";
            this.colScheduledDate.Name = "colScheduledDate";
            this.colScheduledDate.Visible = true;
            this.colScheduledDate.VisibleIndex = 3;
            // 
            // colScheduledEndDate
            // 
            this.colScheduledEndDate.Caption = "Scheduled End Date";
            this.colScheduledEndDate.FieldName = "ScheduledEndDate";
            this.colScheduledEndDate.Name = "colScheduledEndDate";
            this.colScheduledEndDate.Visible = true;
            this.colScheduledEndDate.VisibleIndex = 4;
            // 
            // colDuration
            // 
            this.colDuration.Caption = "Duration (hrs)";
            this.colDuration.FieldName = "Duration";
            this.colDuration.Name = "colDuration";
            // 
            // colResponseTime
            // 
            this.colResponseTime.Caption = "Response Time";
            this.colResponseTime.FieldName = "ResponseTimeString";
            this.colResponseTime.Name = "colResponseTime";
            // 
            // colDueDate
            // 
            this.colDueDate.Caption = "Due Date";
            this.colDueDate.DisplayFormat.FormatString = "g";
            this.colDueDate.DisplayFormat.FormatType = FormatType.DateTime;
            this.colDueDate.FieldName = "DueDate";
            this.colDueDate.Name = "colDueDate";
            this.colDueDate.Visible = true;
            this.colDueDate.VisibleIndex = 5;
            // 
            // colHasDefect
            // 
            this.colHasDefect.Caption = "Has Defect";
            this.colHasDefect.FieldName = "HasDefect";
            this.colHasDefect.Name = "colHasDefect";
            // 
            // colLocalPriorityFactor
            // 
            this.colLocalPriorityFactor.Caption = "Local Priority Factor";
            this.colLocalPriorityFactor.FieldName = "LocalPriorityFactor";
            this.colLocalPriorityFactor.Name = "colLocalPriorityFactor";
            // 
            // colCompleteDate
            // 
            this.colCompleteDate.Caption = "Complete Date";
            this.colCompleteDate.FieldName = "CompleteDate";
            this.colCompleteDate.Name = "colCompleteDate";
            // 
            // colIsCompleted
            // 
            this.colIsCompleted.Caption = "Completed";
            this.colIsCompleted.FieldName = "IsCompleted";
            this.colIsCompleted.Name = "colIsCompleted";
            this.colIsCompleted.OptionsColumn.ReadOnly = true;
            this.colIsCompleted.Visible = true;
            this.colIsCompleted.VisibleIndex = 6;
            // 
            // colConact
            // 
            this.colConact.Caption = "Contact";
            this.colConact.FieldName = "ContactName";
            this.colConact.Name = "colConact";
            this.colConact.Visible = true;
            this.colConact.VisibleIndex = 1;
            // 
            // colWorkActivityPlanned
            // 
            this.colWorkActivityPlanned.Caption = "Work Activity (Planned)";
            this.colWorkActivityPlanned.FieldName = "PlannedWorkActivity.WorkActivityName";
            this.colWorkActivityPlanned.Name = "colWorkActivityPlanned";
            // 
            // colPlannedRate
            // 
            this.colPlannedRate.Caption = "Rate (Planned)";
            this.colPlannedRate.FieldName = "PlannedRate";
            this.colPlannedRate.Name = "colPlannedRate";
            this.colPlannedRate.OptionsColumn.ReadOnly = true;
            // 
            // colPlannedUnit
            // 
            this.colPlannedUnit.Caption = "Unit (Planned)";
            this.colPlannedUnit.FieldName = "PlannedUnit";
            this.colPlannedUnit.Name = "colPlannedUnit";
            this.colPlannedUnit.OptionsColumn.ReadOnly = true;
            // 
            // colPlannedQuantity
            // 
            this.colPlannedQuantity.Caption = "Quantity (Planned)";
            this.colPlannedQuantity.FieldName = "PlannedQuantity";
            this.colPlannedQuantity.Name = "colPlannedQuantity";
            // 
            // colEstimatedCost
            // 
            this.colEstimatedCost.Caption = "Estimated Cost";
            this.colEstimatedCost.FieldName = "EstimatedCost";
            this.colEstimatedCost.Name = "colEstimatedCost";
            // 
            // colActualWorkActivity
            // 
            this.colActualWorkActivity.Caption = "Work Activity (Actual)";
            this.colActualWorkActivity.FieldName = "ActualWorkActivity.WorkActivityName";
            this.colActualWorkActivity.Name = "colActualWorkActivity";
            // 
            // colActualRate
            // 
            this.colActualRate.Caption = "Rate (Actual)";
            this.colActualRate.FieldName = "ActualRate";
            this.colActualRate.Name = "colActualRate";
            this.colActualRate.OptionsColumn.ReadOnly = true;
            // 
            // colActualUnit
            // 
            this.colActualUnit.Caption = "Unit (Actual)";
            this.colActualUnit.FieldName = "ActualUnit";
            this.colActualUnit.Name = "colActualUnit";
            this.colActualUnit.OptionsColumn.ReadOnly = true;
            // 
            // colActualQuantity
            // 
            this.colActualQuantity.Caption = "Quantity (Actual)";
            this.colActualQuantity.FieldName = "ActualQuantity";
            this.colActualQuantity.Name = "colActualQuantity";
            // 
            // colActualCost
            // 
            this.colActualCost.Caption = "Actual Cost";
            this.colActualCost.FieldName = "ActualCost";
            this.colActualCost.Name = "colActualCost";
            // 
            // colAdditioanlServiceNumber
            // 
            this.colAdditioanlServiceNumber.Caption = "Additional Service No.";
            this.colAdditioanlServiceNumber.FieldName = "AdditioanlServiceNumber";
            this.colAdditioanlServiceNumber.Name = "colAdditioanlServiceNumber";
            // 
            // colDefectLocation
            // 
            this.colDefectLocation.Caption = "Defect Location (Planned)";
            this.colDefectLocation.FieldName = "DefectLocation";
            this.colDefectLocation.Name = "colDefectLocation";
            // 
            // colStartChainage
            // 
            this.colStartChainage.Caption = "Start Ch. (Planned)";
            this.colStartChainage.FieldName = "StartChainage";
            this.colStartChainage.Name = "colStartChainage";
            // 
            // colEndChainage
            // 
            this.colEndChainage.Caption = "End Ch. (Planned)";
            this.colEndChainage.FieldName = "EndChainage";
            this.colEndChainage.Name = "colEndChainage";
            // 
            // colActualLocation
            // 
            this.colActualLocation.Caption = "Location (Actual)";
            this.colActualLocation.FieldName = "ActualLocation";
            this.colActualLocation.Name = "colActualLocation";
            // 
            // colActualStartChainage
            // 
            this.colActualStartChainage.Caption = "Start Ch. (Actual)";
            this.colActualStartChainage.FieldName = "ActualStartChainage";
            this.colActualStartChainage.Name = "colActualStartChainage";
            // 
            // colActualEndChainage
            // 
            this.colActualEndChainage.Caption = "End Ch. (Actual)";
            this.colActualEndChainage.FieldName = "ActualEndChainage";
            this.colActualEndChainage.Name = "colActualEndChainage";
            // 
            // colHierarchy
            // 
            this.colHierarchy.Caption = "Hierarchy";
            this.colHierarchy.FieldName = "Hierarchy";
            this.colHierarchy.Name = "colHierarchy";
            this.colHierarchy.OptionsColumn.ReadOnly = true;
            // 
            // colPersonHour
            // 
            this.colPersonHour.Caption = "Person Hour";
            this.colPersonHour.FieldName = "PersonHour";
            this.colPersonHour.Name = "colPersonHour";
            // 
            // colDefectName
            // 
            this.colDefectName.Caption = "Defect Name";
            this.colDefectName.FieldName = "DefectItem.DefectName";
            this.colDefectName.Name = "colDefectName";
            this.colDefectName.Visible = true;
            this.colDefectName.VisibleIndex = 2;
            // 
            // colCause
            // 
            this.colCause.Caption = "Cause";
            this.colCause.FieldName = "Cause";
            this.colCause.Name = "colCause";
            // 
            // colExternalType
            // 
            this.colExternalType.Caption = "External Type";
            this.colExternalType.FieldName = "ExternalType";
            this.colExternalType.Name = "colExternalType";
            // 
            // colExternalID
            // 
            this.colExternalID.Caption = "External ID";
            this.colExternalID.FieldName = "ExternalID";
            this.colExternalID.Name = "colExternalID";
            // 
            // colMeterReading
            // 
            this.colMeterReading.Caption = "Meter Reading";
            this.colMeterReading.FieldName = "MeterReading";
            this.colMeterReading.Name = "colMeterReading";
            // 
            // colQualityCheck
            // 
            this.colQualityCheck.Caption = "Quality Check";
            this.colQualityCheck.FieldName = "QualityCheck";
            this.colQualityCheck.Name = "colQualityCheck";
            this.colQualityCheck.OptionsColumn.ReadOnly = true;
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.Caption = "Invoice Number";
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            this.colInvoiceNumber.OptionsColumn.ReadOnly = true;
            // 
            // colInvoiceDate
            // 
            this.colInvoiceDate.Caption = "Invoice Received Date";
            this.colInvoiceDate.FieldName = "InvoiceDate";
            this.colInvoiceDate.Name = "colInvoiceDate";
            this.colInvoiceDate.OptionsColumn.ReadOnly = true;
            // 
            // colQuoteNumber
            // 
            this.colQuoteNumber.Caption = "Quote Number";
            this.colQuoteNumber.FieldName = "QuoteNumber";
            this.colQuoteNumber.Name = "colQuoteNumber";
            this.colQuoteNumber.OptionsColumn.ReadOnly = true;
            // 
            // colFailureCode
            // 
            this.colFailureCode.Caption = "Failure Code";
            this.colFailureCode.FieldName = "FailureCode";
            this.colFailureCode.Name = "colFailureCode";
            this.colFailureCode.OptionsColumn.ReadOnly = true;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.ReadOnly = true;
            // 
            // colJobStartDate
            // 
            this.colJobStartDate.Caption = "Start Time of Job";
            this.colJobStartDate.DisplayFormat.FormatString = "dd/MM/yyyy hh:mm:ss tt";
            this.colJobStartDate.DisplayFormat.FormatType = FormatType.DateTime;
            this.colJobStartDate.FieldName = "StartTimeOfJob";
            this.colJobStartDate.Name = "colJobStartDate";
            this.colJobStartDate.OptionsColumn.ReadOnly = true;
            // 
            // colJobEndDate
            // 
            this.colJobEndDate.Caption = "End Time of Job";
            this.colJobEndDate.DisplayFormat.FormatString = "dd/MM/yyyy hh:mm:ss tt";
            this.colJobEndDate.DisplayFormat.FormatType = FormatType.DateTime;
            this.colJobEndDate.FieldName = "EndTimeOfJob";
            this.colJobEndDate.Name = "colJobEndDate";
            this.colJobEndDate.OptionsColumn.ReadOnly = true;
            // 
            // colPurchaseOrderID
            // 
            this.colPurchaseOrderID.Caption = "PurchaseOrderID";
            this.colPurchaseOrderID.FieldName = "PurchaseOrderID";
            this.colPurchaseOrderID.Name = "colPurchaseOrderID";
            // 
            // colZone
            // 
            this.colZone.Caption = "Zone";
            this.colZone.FieldName = "WorkOrder.Asset.Zone";
            this.colZone.Name = "colZone";
            this.colZone.Visible = true;
            this.colZone.VisibleIndex = 7;
            // 
            // WorkItemListViewUserControl
            // 
            this.AddNewButtonVisible = LayoutVisibility.Never;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.MainViewGroupPanelVisible = false;
            this.Name = "WorkItemListViewUserControl";
            this.Size = new Size(927, 526);
            ((ISupportInitialize)(this.statusImageCollection1)).EndInit();
            ((ISupportInitialize)(this.statusRepositoryItemImageComboBox)).EndInit();
            ((ISupportInitialize)(this.quickFilterComboBoxEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((ISupportInitialize)(this.filterControlLayoutControlItem)).EndInit();
            ((ISupportInitialize)(this.addNewButtonLayoutControlItem)).EndInit();
            ((ISupportInitialize)(this.editButtonLayoutControlItem)).EndInit();
            ((ISupportInitialize)(this.removeButtonLayoutControlItem)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((ISupportInitialize)(this.menuLayoutControlGroup)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows the customer requests of one asset in a read-only grid, with a side toolbar for refreshing
 * and for filtering rows by status group. A caller injects the services through the setters, then
 * binds an asset with LoadWorkManagmenetProcessesByAsset; the control remembers that asset so that
 * Refresh and a closed detail form can reload its request collection. Three check items build an
 * OR filter over the Status field. Double-clicking a row opens a detail form built from the
 * injected services and the focused request.
 */
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.Components.GIS;
using MyData.MyWork.Controls;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;
using MyData.MyWork.Properties;
using Cysalix.Data.Database;

namespace MyData.MyWork.Modules.CallCenter.Controls
{
    public class AssetCustomerRequestsUserControl : XtraUserControl
    {
        private WorkManagementAsset selectedAsset;
        private IAssetRegisterService _assetRegisterService;
        private IAssetSearchService _assetSearchService;
        private IGisProductLocator _gisProductLocator;
        private IDatabaseService _databaseService;
        private IVariableManagerService _variableManagerService;
        
        /// <summary>
        /// The designer sets the check items' Checked values before their CheckedChanged handlers
        /// are attached, so the constructor applies the first filter itself: red and yellow start
        /// checked and green does not, so closed requests start hidden.
        /// </summary>
        public AssetCustomerRequestsUserControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the designer also assigns this tooltip, and
            // the later assignment wins.
            colCustomerRequestStatus.ToolTip = string.Format("{0} Status", SMPTerminologyProvider.TerminologySource.CustomerRequest);
            UpdateAttachedWorkManagementFilter();
        }

        /// <summary>
        /// The setters are write-only and store the services for the detail form only; any service
        /// left unset is passed to that form as null.
        /// </summary>
        public IAssetRegisterService AssetRegisterService { set { _assetRegisterService = value; } }
        public IAssetSearchService AssetSearchService { set { _assetSearchService = value; } }
        public IGisProductLocator GisProductLocator { set { _gisProductLocator = value; } }
        public IDatabaseService DatabaseService { set { _databaseService = value; } }
        public IVariableManagerService VariableManagerService { set { _variableManagerService = value; } }

        /// <summary>
        /// Stores the asset so that later refreshes reload the same collection, then fits the
        /// column widths to the newly bound rows.
        /// </summary>
        internal void LoadWorkManagmenetProcessesByAsset(WorkManagementAsset asset)
        {
            this.selectedAsset = asset;
            this.workManagementProcessGridControl.DataSource = selectedAsset.CustomerRequests;
            this.workManagementProcessGridView.BestFitColumns();
        }

        public void ClearDrillDownGridControl()
        {
            // Unbinds the grid but leaves selectedAsset set, so a later refresh still reloads that
            // asset's collection.
            this.workManagementProcessGridControl.DataSource = null;
        }

        private void refreshBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RefreshDataSource();
        }

        private void RefreshDataSource()
        {
            // Refresh can be clicked before any asset has been loaded; the null check makes that a
            // no-op.
            if (this.selectedAsset == null)
                return;

            this.selectedAsset.CustomerRequests.Reload();
        }
        
        #region Work Management Processes Filtering

        // Helper method for attach a filter based on checked items to the grid.
        private void UpdateAttachedWorkManagementFilter()
        {
            //Clear the current filters so the row count is accurate
            this.workManagementProcessGridView.ClearColumnsFilter();

            // Operands are ORed, so a row is shown if its status matches any checked group; with
            // red and yellow checked, four statuses pass and only CustomerRequestClosed rows are
            // hidden.
            GroupOperator filter = new GroupOperator(GroupOperatorType.Or);

            if (redBarCheckItem.Checked)
                filter.Operands.Add(CriteriaOperator.Parse("Status = ?", WorkManagementProcessStatus.CustomerRequestCreated));
            if (yellowBarCheckItem.Checked)
            {
                // The yellow item covers three statuses, matching the status editor, which gives
                // ActionNotRequired, In Process and Reopen the same image index 1.
                filter.Operands.Add(CriteriaOperator.Parse("Status = ?", WorkManagementProcessStatus.ActionNotRequired));
                filter.Operands.Add(CriteriaOperator.Parse("Status = ?", WorkManagementProcessStatus.CustomerRequestInprocess));
                filter.Operands.Add(CriteriaOperator.Parse("Status = ?", WorkManagementProcessStatus.CustomerRequestReopen));
            }
            if (greenBarCheckItem.Checked)
                filter.Operands.Add(CriteriaOperator.Parse("Status = ?", WorkManagementProcessStatus.CustomerRequestClosed));

            this.workManagementProcessGridView.ActiveFilterCriteria = filter;
        }

        #endregion

        #region Event Handlers

        private void workManagementProcessGridView_DoubleClick(object sender, System.EventArgs e)
        {
            CustomerRequest customerRequest = this.workManagementProcessGridView.GetFocusedRow() as CustomerRequest;

            if (customerRequest != null)
            {
                // The focused row is passed as the request to edit, and the stored services are
                // passed on unchanged.
                CustomerRequestDetailForm customerRequestDetailForm = new CustomerRequestDetailForm(_assetRegisterService, _assetSearchService, _gisProductLocator, customerRequest, _databaseService, _variableManagerService);
                UIHelper.ShowInParentCentre(customerRequestDetailForm, base.ParentForm);
                // When the detail form closes, the asset's requests are reloaded so that edits
                // made in the form show up in the grid.
                customerRequestDetailForm.Closed += detailForm_Closed;   
            }
        }

        private void detailForm_Closed(object sender, System.EventArgs e)
        {
            RefreshDataSource();
        }

        /// <summary>
        /// All three check items share this handler, and it rebuilds the whole filter from their
        /// current states.
        /// </summary>
        private void barCheckItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UpdateAttachedWorkManagementFilter();
        }

        #endregion

        /// <summary>
        /// The components container owns the image collection and the bar manager, so disposing it
        /// releases both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Region: Designer Code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssetCustomerRequestsUserControl));
            this.workManagementProcessGridControl = new DevExpress.XtraGrid.GridControl();
            this.workManagementProcessGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCustomerRequestID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerRequestStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.statusRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.statusImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.colCustomerRequestTimeOfCall = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerRquestetType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainToolBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mainMenubar = new DevExpress.XtraBars.Bar();
            this.refreshBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.redBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.yellowBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.greenBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.workManagementProcessGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workManagementProcessGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusRepositoryItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainToolBarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // workManagementProcessGridControl
            // 
            this.workManagementProcessGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workManagementProcessGridControl.Location = new System.Drawing.Point(0, 0);
            this.workManagementProcessGridControl.MainView = this.workManagementProcessGridView;

            this.workManagementProcessGridControl.Name = "workManagementProcessGridControl";
            this.workManagementProcessGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.statusRepositoryItemImageComboBox});
            this.workManagementProcessGridControl.Size = new System.Drawing.Size(750, 206);
            this.workManagementProcessGridControl.TabIndex = 0;
            this.workManagementProcessGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.workManagementProcessGridView});
            // 
            // workManagementProcessGridView
            // 
            this.workManagementProcessGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCustomerRequestID,
            this.colCustomerRequestStatus,
            this.colCustomerRequestTimeOfCall,
            this.colCustomerRquestetType});
            this.workManagementProcessGridView.GridControl = this.workManagementProcessGridControl;

            this.workManagementProcessGridView.Name = "workManagementProcessGridView";
            this.workManagementProcessGridView.OptionsBehavior.Editable = false;
            this.workManagementProcessGridView.OptionsCustomization.AllowColumnMoving = false;
            this.workManagementProcessGridView.OptionsDetail.EnableMasterViewMode = false;
            this.workManagementProcessGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.workManagementProcessGridView.OptionsView.AutoCalcPreviewLineCount = true;
            this.workManagementProcessGridView.OptionsView.ColumnAutoWidth = false;
            this.workManagementProcessGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.workManagementProcessGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.workManagementProcessGridView.OptionsView.ShowGroupPanel = false;
            this.workManagementProcessGridView.OptionsView.ShowIndicator = false;
            this.workManagementProcessGridView.OptionsView.ShowPreview = true;
            this.workManagementProcessGridView.PreviewFieldName = "RequestDescription";
            this.workManagementProcessGridView.DoubleClick += new System.EventHandler(this.workManagementProcessGridView_DoubleClick);
            // 
            // colCustomerRequestID
            // 
            this.colCustomerRequestID.Caption = "ID";
            this.colCustomerRequestID.FieldName = "ID";
            this.colCustomerRequestID.Name = "colCustomerRequestID";
            this.colCustomerRequestID.Visible = true;
            this.colCustomerRequestID.VisibleIndex = 0;
            this.colCustomerRequestID.Width = 77;
            // 
            // colCustomerRequestStatus
            // 
            this.colCustomerRequestStatus.Caption = "Status";
            this.colCustomerRequestStatus.ColumnEdit = this.statusRepositoryItemImageComboBox;
            this.colCustomerRequestStatus.FieldName = "Status";
            this.colCustomerRequestStatus.Name = "colCustomerRequestStatus";
            this.colCustomerRequestStatus.OptionsColumn.AllowSize = false;
            this.colCustomerRequestStatus.OptionsColumn.FixedWidth = true;
            this.colCustomerRequestStatus.ToolTip = "Customer Request Status";
            this.colCustomerRequestStatus.Visible = true;
            this.colCustomerRequestStatus.VisibleIndex = 3;
            this.colCustomerRequestStatus.Width = 20;
            // 
            // statusRepositoryItemImageComboBox
            // 
            this.statusRepositoryItemImageComboBox.AutoHeight = false;
            this.statusRepositoryItemImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.statusRepositoryItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Received", WorkManagementProcessStatus.CustomerRequestCreated, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("In Process", WorkManagementProcessStatus.CustomerRequestInprocess, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Closed", WorkManagementProcessStatus.CustomerRequestClosed, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Reopen", WorkManagementProcessStatus.CustomerRequestReopen, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Action Not Required", WorkManagementProcessStatus.ActionNotRequired, 1)});
            this.statusRepositoryItemImageComboBox.Name = "statusRepositoryItemImageComboBox";
            this.statusRepositoryItemImageComboBox.SmallImages = this.statusImageCollection;
            // 
            // statusImageCollection
            // 
            this.statusImageCollection.ImageSize = new System.Drawing.Size(12, 12);
            this.statusImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("statusImageCollection.ImageStream")));
            // 
            // colCustomerRequestTimeOfCall
            // 
            this.colCustomerRequestTimeOfCall.Caption = "Time of Call";
            this.colCustomerRequestTimeOfCall.FieldName = "TimeOfReceived";
            this.colCustomerRequestTimeOfCall.Name = "colCustomerRequestTimeOfCall";
            this.colCustomerRequestTimeOfCall.OptionsColumn.AllowFocus = false;
            this.colCustomerRequestTimeOfCall.Visible = true;
            this.colCustomerRequestTimeOfCall.VisibleIndex = 1;

            // 
            // colCustomerRquestetType
            // 
            this.colCustomerRquestetType.Caption = "Request Type";
            this.colCustomerRquestetType.FieldName = "RequestType";
            this.colCustomerRquestetType.Name = "colCustomerRquestetType";
            this.colCustomerRquestetType.Visible = true;
            this.colCustomerRquestetType.VisibleIndex = 2;

            this.colCustomerRquestetType.Width = 79;
            // 
            // mainToolBarManager
            // 
            this.mainToolBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mainMenubar});
            this.mainToolBarManager.DockControls.Add(this.barDockControlTop);
            this.mainToolBarManager.DockControls.Add(this.barDockControlBottom);
            this.mainToolBarManager.DockControls.Add(this.barDockControlLeft);
            this.mainToolBarManager.DockControls.Add(this.barDockControlRight);
            this.mainToolBarManager.Form = this;
            this.mainToolBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.refreshBarButtonItem,
            this.greenBarCheckItem,
            this.yellowBarCheckItem,
            this.redBarCheckItem});
            this.mainToolBarManager.MaxItemId = 12;
            // 
            // mainMenubar
            // 
            this.mainMenubar.BarName = "Tools";
            this.mainMenubar.CanDockStyle = ((DevExpress.XtraBars.BarCanDockStyle)((DevExpress.XtraBars.BarCanDockStyle.Top | DevExpress.XtraBars.BarCanDockStyle.Right | DevExpress.XtraBars.BarCanDockStyle.Standalone)));
            this.mainMenubar.DockCol = 0;
            this.mainMenubar.DockRow = 0;
            this.mainMenubar.DockStyle = DevExpress.XtraBars.BarDockStyle.Right;
            this.mainMenubar.FloatLocation = new System.Drawing.Point(986, 253);
            this.mainMenubar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.refreshBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.redBarCheckItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.yellowBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.greenBarCheckItem)});
            this.mainMenubar.OptionsBar.AllowQuickCustomization = false;
            this.mainMenubar.OptionsBar.DrawDragBorder = false;
            this.mainMenubar.OptionsBar.UseWholeRow = true;
            this.mainMenubar.Text = "Tools";
            // 
            // refreshBarButtonItem
            // 
            this.refreshBarButtonItem.Caption = "Refresh";
            this.refreshBarButtonItem.Description = "Refresh the View";
            this.refreshBarButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("refreshBarButtonItem.Glyph")));
            this.refreshBarButtonItem.Id = 0;
            this.refreshBarButtonItem.Name = "refreshBarButtonItem";
            this.refreshBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.refreshBarButtonItem_ItemClick);
            // 
            // redBarCheckItem
            // 
            this.redBarCheckItem.Caption = "Created / Received";
            this.redBarCheckItem.Checked = true;
            this.redBarCheckItem.Glyph = MyWork.Properties.Resources.RedStatusRound;
            this.redBarCheckItem.Id = 11;
            this.redBarCheckItem.Name = "redBarCheckItem";
            this.redBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_CheckedChanged);
            // 
            // yellowBarCheckItem
            // 
            this.yellowBarCheckItem.Caption = "In Process / Reopen";
            this.yellowBarCheckItem.Checked = true;
            this.yellowBarCheckItem.Glyph = MyWork.Properties.Resources.YellowStatusRound;
            this.yellowBarCheckItem.Id = 10;
            this.yellowBarCheckItem.Name = "yellowBarCheckItem";
            this.yellowBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_CheckedChanged);
            // 
            // greenBarCheckItem
            // 
            this.greenBarCheckItem.Caption = "Closed";
            this.greenBarCheckItem.Glyph = MyWork.Properties.Resources.GrayStatusRround;
            this.greenBarCheckItem.Id = 7;
            this.greenBarCheckItem.Name = "greenBarCheckItem";
            this.greenBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_CheckedChanged);
            // 
            // AssetCustomerRequestsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.workManagementProcessGridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AssetCustomerRequestsUserControl";
            this.Size = new System.Drawing.Size(779, 206);
            ((System.ComponentModel.ISupportInitialize)(this.workManagementProcessGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workManagementProcessGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusRepositoryItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainToolBarManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Region: Designer Code

        #region Region: Designer Variables Declarations
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl workManagementProcessGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView workManagementProcessGridView;
        private DevExpress.XtraBars.BarManager mainToolBarManager;
        private DevExpress.XtraBars.Bar mainMenubar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem refreshBarButtonItem;
        private DevExpress.XtraBars.BarCheckItem greenBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem yellowBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem redBarCheckItem;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerRequestID;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerRequestStatus;
        /// <summary>
        /// Maps each status value to a caption and an image index in statusImageCollection: 0 for
        /// received, 1 for the three yellow statuses, and 2 for closed.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox statusRepositoryItemImageComboBox;
        private DevExpress.Utils.ImageCollection statusImageCollection;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerRquestetType;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerRequestTimeOfCall;

        #endregion

    }
}

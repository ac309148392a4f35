/*
 * A tabbed control that shows customer request, inspection, inspection-asset, work order and work
 * item lists together and coordinates their child list controls. Service properties pass each
 * dependency on to the child lists. The two LoadAggregateViews overloads fill the lists either
 * without a filter or for one asset. The asset overload stores the asset category and id in
 * fields, which the customer-request association callback later reads to link selected requests to
 * that asset before opening a comment dialog. The constructors apply terminology text, look up the
 * access control manager and load predefined grid filters, and Dispose unhooks the association
 * callback.
 */
using DevExpress.Xpo;
using MyData.Components.Search;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.MyWork.Entity.XPO;
using MyData.Components.GIS;
using MyData.Components.Services;
using MyData.MyWork.Toolkit;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.Security;
using MyData.MyWork.Filtering;
using MyData.Util;
using MyData.MyWork.Modules;
using MyData.MyWork.Comments;
using DevExpress.Data.Filtering;

namespace MyData.MyWork.Controls
{
    public partial class AggregateViewListUserControl : XtraUserControl
    {
        #region Member

        /// <summary>
        /// Looked up by component name in the parameterless constructor; ShowCommentView reads the
        /// current user's name from it.
        /// </summary>
        readonly AccessControlManager accessControlManager; 
        private bool assetModeEnabled;
        /// <summary>
        /// Built once from the layout template XML and shared by the customer request, inspection
        /// and work order lists.
        /// </summary>
        GridViewPreDefineFilterManager GridViewPreDefineFilterManager;
        /// <summary>
        /// Asset context stored by the asset overload of LoadAggregateViews; the association
        /// callback returns early while the category is empty or the id is zero or less.
        /// </summary>
        private string _assetCategory;
        private int _assetInternalId;
        /// <summary>
        /// Assigned only in the constructor that takes services, and passed to every
        /// CommentsPresenter this control creates.
        /// </summary>
        private readonly IWorkCommentsService _workCommentsService;

        #endregion

        #region Public Property

        public bool AssetModeEnabled
        {
            get
            {
                return assetModeEnabled;
            }
            // Forwards the flag to four child lists and shows or hides the history and
            // inspection-assets tabs to match it. ShowHistoryTab later decides whether
            // LoadAggregateViews loads work items.
            set
            {
                assetModeEnabled = value;
                customerRequestListViewUserControl.AssetModeEnabled = value;
                inspectionListViewUserControl.AssetModeEnabled = value;
                workOrderListViewUserControl.AssetModeEnabled = value;
                // The work order list's view type is set to Asset on every assignment, whether the
                // value is true or false.
                workOrderListViewUserControl.ListViewType = WorkOrderListViewType.Asset;
                workItemListViewUserControl.AssetModeEnabled = value;
                ShowHistoryTab = value;
                ShowInspectionAssetsTab = value;
            }
        }

        public bool ShowHistoryTab
        {
            get
            { 
                return historyXtraTabPage.PageVisible;
            }
            set
            {
                historyXtraTabPage.PageVisible = value;
            }
        }

        public bool ShowInspectionAssetsTab
        {
            get
            {
                return inspectionAssetsxtraTabPage.PageVisible;
            }
            set
            {
                inspectionAssetsxtraTabPage.PageVisible = value;
            }
        }

        /// <summary>
        /// Write-only: this and the other service setters pass the value to the customer request,
        /// inspection, work order and work item lists, but not to the inspection-assets list.
        /// </summary>
        public  IAssetRegisterService AssetRegisterService
        {
            set
            {
                customerRequestListViewUserControl.AssetRegisterService = value;
                inspectionListViewUserControl.AssetRegisterService = value;
                workItemListViewUserControl.AssetRegisterService = value;
                workOrderListViewUserControl.AssetRegisterService = value;
            }
        }

        public IDatabaseService DatabaseService
        {
            set
            {
                customerRequestListViewUserControl.DatabaseService = value;
                inspectionListViewUserControl.DatabaseService = value;
                workItemListViewUserControl.DatabaseService = value;
                workOrderListViewUserControl.DatabaseService = value;
            }
        }

        public  IAssetSearchService AssetSearchService {
            set{ customerRequestListViewUserControl.AssetSearchService = value;
                inspectionListViewUserControl.AssetSearchService = value;
                workOrderListViewUserControl.AssetSearchService = value;
                workItemListViewUserControl.AssetSearchService = value;
            }
        }

        public IGisProductLocator GisProductLocator
        {
            set
            {
                customerRequestListViewUserControl.GisProductLocator = value;
                inspectionListViewUserControl.GisProductLocator = value;
                workOrderListViewUserControl.GisProductLocator = value;
                workItemListViewUserControl.GisProductLocator = value;
            }
        }
        
        public  IVariableManagerService VariableManagerService {
            set{ customerRequestListViewUserControl.VariableManagerService = value;
                inspectionListViewUserControl.VariableManagerService = value;
                workOrderListViewUserControl.VariableManagerService = value;
                workItemListViewUserControl.VariableManagerService = value;
            }
        }
        
        #endregion
       #region CT

        /// <summary>
        /// InitializeComponent must run first, because the tab pages and child controls it creates
        /// are what the terminology text and filter loading change.
        /// </summary>
        public AggregateViewListUserControl()
        {
            InitializeComponent();
             
            // Update Terminology text for each tab pages
            customerRequestXtraTabPage.Text = Terminology.SMPTerminologyProvider.TerminologySource.CustomerRequest;
            workOrderXtraTabPage.Text = Terminology.SMPTerminologyProvider.TerminologySource.WorkTicket;
            inspectionXtraTabPage.Text = string.Format("{0}s",Terminology.SMPTerminologyProvider.TerminologySource.Inspection);
            inspectionAssetsxtraTabPage.Text = string.Format("{0} Assets", Terminology.SMPTerminologyProvider.TerminologySource.Inspection);
            workItemListViewUserControl.Text = Terminology.SMPTerminologyProvider.TerminologySource.WorkItem;

            // The "as" cast gives null if the registered component is not an AccessControlManager.
            accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;
            // get and set filters 
            LoadGridViewDefaultFilters();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the child controls exist before the property
        /// setters pass services into them.
        /// </summary>
        public AggregateViewListUserControl(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IGisProductLocator gisProductLocator, IDatabaseService databaseService, IVariableManagerService variableManagerService)
            : this()
        {
            AssetRegisterService = assetRegisterService;
            AssetSearchService = assetSearchService;
            GisProductLocator = gisProductLocator;
            DatabaseService = databaseService;
            VariableManagerService = variableManagerService;
            _workCommentsService = new WorkCommentsService();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Loads every list without an asset filter. Work items load only when the history tab is
        /// visible, and the inspection-assets list is not loaded here.
        /// </summary>
        public void LoadAggregateViews()
        {
            customerRequestListViewUserControl.LoadCustomerRequests();
            inspectionListViewUserControl.LoadInspections();
            workOrderListViewUserControl.LoadWorkOrders();
            if (ShowHistoryTab)
                workItemListViewUserControl.LoadWorkItems((WorkOrder)null);
                
        }

        /// <summary>
        /// Stores the asset context first because the callback registered below reads it whenever
        /// customer requests are associated later. Dispose detaches that callback.
        /// </summary>
        internal void LoadAggregateViews(string assetCategory, int assetInternalID)
        {
            _assetCategory = assetCategory;
            _assetInternalId = assetInternalID;
            customerRequestListViewUserControl.LoadCustomerRequests(assetCategory, assetInternalID);
            customerRequestListViewUserControl.SetAssociateCustomerRequestButtonForAssetRecordView(assetCategory, assetInternalID, CustomerRequestListViewControl_CustomerRequestAssigned);
            inspectionListViewUserControl.LoadInspections(assetCategory, assetInternalID);
            workOrderListViewUserControl.LoadWorkOrders(assetCategory, assetInternalID);
            workItemListViewUserControl.LoadWorkItems(assetCategory, assetInternalID);
            inspectionAssetsListViewUserControl.LoadInspectionsAssets(assetCategory, assetInternalID);
        }

        /// <summary>
        /// Switches to the tab for the given component and reloads its list with no filter. The
        /// null casts choose the criteria overloads, and components with no case here do nothing.
        /// </summary>
        internal void SelectComponentTab(WorkManagementComponent component)
        {
            switch (component)
            {
                case WorkManagementComponent.CustomerRequest:
                    xtraTabControl1.SelectedTabPage = customerRequestXtraTabPage;
                    customerRequestListViewUserControl.LoadCustomerRequests();
                    break;
                case WorkManagementComponent.Inspection:
                    xtraTabControl1.SelectedTabPage = inspectionXtraTabPage;
                    inspectionListViewUserControl.LoadInspections();
                    break;
                case WorkManagementComponent.WorkOrder:
                    xtraTabControl1.SelectedTabPage = workOrderXtraTabPage;
                    workOrderListViewUserControl.LoadWorkOrders();
                    break;
                case WorkManagementComponent.WorkItem:
                    xtraTabControl1.SelectedTabPage = historyXtraTabPage;
                    workItemListViewUserControl.LoadWorkItems((CriteriaOperator)null);
                    break;
                case WorkManagementComponent.InspectionAsset:
                    xtraTabControl1.SelectedTabPage = inspectionAssetsxtraTabPage;
                    inspectionAssetsListViewUserControl.LoadInspectionsAssets((CriteriaOperator)null);
                    break;
            }
        }

        #endregion

        #region Private Methods

        private void LoadGridViewDefaultFilters() 
        {
            // The template path is built from the application's startup folder, so the XML must
            // ship in a LayoutTemplate subfolder next to the executable.
            string filename = Application.StartupPath + @"\LayoutTemplate\WorkManagement_GridView_Template.xml";
            GridViewPreDefineFilterManager = new GridViewPreDefineFilterManager(filename);

            customerRequestListViewUserControl.LoadFitlersByGridView(GridViewPreDefineFilterManager);
            inspectionListViewUserControl.LoadFitlersByGridView(GridViewPreDefineFilterManager);
            workOrderListViewUserControl.LoadFitlersByGridView(GridViewPreDefineFilterManager);
        }

        /// <summary>
        /// Resets only the three lists that received predefined filters in
        /// LoadGridViewDefaultFilters.
        /// </summary>
        public void SetDefaultPredefineFilter()
        {
            customerRequestListViewUserControl.SetDefaultPredefineFilter();
            inspectionListViewUserControl.SetDefaultPredefineFilter();
            workOrderListViewUserControl.SetDefaultPredefineFilter();
        }

        /// <summary>
        /// Links each selected customer request to the current asset. Each id gets its own
        /// UnitOfWork that is committed inside the loop, so requests handled before a later failure
        /// stay saved.
        /// </summary>
        private void CustomerRequestListViewControl_CustomerRequestAssigned(IEnumerable<int> selectedCustomerRequestIds)
        {
            // Does nothing when no asset context has been set or the selection is null or empty.
            if(string.IsNullOrEmpty(_assetCategory) || _assetInternalId <= 0 || selectedCustomerRequestIds == null || !selectedCustomerRequestIds.Any())
                return;

            var updatedCusoterRequests = new List<CustomerRequest>();

            foreach (var id in selectedCustomerRequestIds)
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var customerRequest = unitOfWork.FindObject<CustomerRequest>(CriteriaOperator.Parse("CustomerRequestID=?", id));
                    // The asset is fetched inside each unit of work so that it belongs to the same
                    // session as the request it is added to.
                    var workManagementAsset = MyWorkUtility.GetWorkManagementAsset(unitOfWork, _assetCategory, _assetInternalId);
                    var currentAssets = customerRequest.Assets;
                    // Skips requests that already hold the asset. For ids {5, 7} where request 7
                    // already has it, only request 5 is changed and passed to the comment dialog.
                    if (currentAssets != null && !currentAssets.Contains(workManagementAsset))
                    {
                        customerRequest.Assets.Add(workManagementAsset);
                        updatedCusoterRequests.Add(customerRequest);
                    }

                    // Called even when nothing changed, so each unit of work is committed before
                    // it is disposed.
                    unitOfWork.CommitChanges();
                }
            }

            // The comment dialog opens only when at least one request actually gained the asset.
            if(updatedCusoterRequests.Count > 0)
                ShowCommentView(updatedCusoterRequests.ToArray());
        }

        /// <summary>
        /// Opens a modal dialog for adding comments to the given customer requests. The presenter
        /// gets the current user name, and the form is disposed once the dialog closes.
        /// </summary>
        public void ShowCommentView(CustomerRequest[] customerRequests)
        {
            var presenter = new CommentsPresenter(customerRequests, null, _workCommentsService);
            presenter.CurrentUser = accessControlManager.CurrentUser.Username;

            using (var commentView = new AddEditCommentsViewForm(presenter, EntityType.CustomerRequest, false))
            {
                commentView.ShowDialog();
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Detaches the association callback whether or not disposing is true, so the customer
        /// request list no longer calls into this disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            customerRequestListViewUserControl.DetachAssociateCustomerRequestButtonForAssetRecordView(CustomerRequestListViewControl_CustomerRequestAssigned);
            base.Dispose(disposing);
        }

        #endregion
    }
}

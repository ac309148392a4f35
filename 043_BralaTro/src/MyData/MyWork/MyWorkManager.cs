/*
 * Coordinates the work-management part of the application. It builds the permitted module windows
 * as MDI children of a host form, opens dialogs and reports on request, keeps per-category asset
 * helper managers, and caches lookup rows for assets that have work-management records. Both
 * constructors store the asset-register and database services in static fields, so the static
 * factory and lookup methods use whatever services the most recently constructed manager supplied.
 * The full constructor must be used before RegisterAllModules, and RegisterAllModules must run
 * before OpenModuleForm, because those methods need the access-control manager, the host form and
 * the component-to-form map. Closing a work ticket that came from preventative maintenance updates
 * its maintenance item before the WorkTicketClosed handlers run.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using DevExpress.Xpo;
using log4net;
using Cysalix.Controls;
using Cysalix.Controls.Utilities;
using Cysalix.Controls.Wizard;
using Cysalix.Data.Database;
using Cysalix.Data.Database.XPO.Entity;
using MyData.Components.ApplicationCustomization;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.GIS;
using MyData.Components.Layout;
using MyData.Components.Search;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Core.CoreReporting;
using MyData.Data;
using MyData.GIS;
using MyData.MyWork.Controls;
using MyData.MyWork.Entity;
using MyData.MyWork.Entity.EventArgs;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Exceptions;
using MyData.MyWork.Interfaces;
using MyData.MyWork.Modules;
using MyData.MyWork.Modules.AggregateView;
using MyData.MyWork.Modules.CallCenter.Controls;
using MyData.MyWork.Modules.CustomerRequests;
using MyData.MyWork.Modules.DataExchange;
using MyData.MyWork.Modules.DataExchange.Inspection;
using MyData.MyWork.Modules.PreventativeMaintenance;
using MyData.MyWork.Modules.PreventativeMaintenance.Entity.Xpo;
using MyData.MyWork.Modules.ProgrammedMaintenance;
using MyData.MyWork.Modules.SchedulerAndReminder;
using MyData.MyWork.Modules.StartPage;
using MyData.MyWork.Reports;
using MyData.MyWork.Reports.AdvancedSearch;
using MyData.MyWork.Reports.DRALADEX;
using MyData.MyWork.Toolkit;
using MyData.Util;
using MyData.MyWork.Reports.InspectionReport;

#endregion

namespace MyData.MyWork
{
    /// <summary>
    /// Acts as the programmed-maintenance manager container through the
    /// ProgrammedMaintenanceManager property, which stays null unless RegisterAllModules finds read
    /// permission for that module.
    /// </summary>
    public class MyWorkManager : IProgrammedMaintenanceManagerContainer
    {
        private readonly AccessControlManager _accessControlManager;

        /// <summary>
        /// Per-category helper managers keyed by asset name. RegisterAssetIndividualManager fills
        /// it, and the GetAsset… methods read it. It is only created by the full constructor.
        /// </summary>
        private readonly Dictionary<string, IAssetIndividualManager> _assetCategoryIndividualManagers;

        private readonly IAssetRegisterGisFacade _assetRegisterGisFacade;

        private readonly CustomerRequestService _customerRequestService;

        private readonly Form _parentForm;

        private WorkManagementAggregateForm _aggregateViewForm;

        private CallCenterHomeForm _callCenterForm;
        private ProgrammedMaintenanceManager _programmedMaintenanceManager;
        private StartPageForm _startPageForm;

        /// <summary>
        /// Maps each module component to the MDI form that hosts it. Several components share one
        /// form, and the CallCenter entry is null when the call-centre form was not built.
        /// </summary>
        private Dictionary<WorkManagementComponent, Form> _shareComponentFormsMappings;

        /// <summary>
        /// Cache of lookup assets: outer key is a category table name, inner key is the asset's
        /// uniqueID. Every construction of a manager replaces it, and GetAsset adds rows to it on
        /// demand.
        /// </summary>
        public static Dictionary<string, IDictionary<int, ILookupAsset>> AssetLookup;

        private SchedulerAndReminderForm _schedulerAndReminderForm;

        #region Private Members

        private static readonly ILog Logger = LogManager.GetLogger(typeof (MyWorkManager));

        /// <summary>
        /// These services are static so the static factories and lookup helpers can use them
        /// without an instance. Each constructor overwrites them, so the last constructed manager's
        /// services are the ones in effect.
        /// </summary>
        private static IAssetRegisterService _assetRegisterService;
        private static IAssetSearchService _assetSearchService;

        private static IAssetNavigationService _assetNavigationService;
        private static IGisProductLocator _gisProductLocator;
        private static IDatabaseService _databaseService;
        private static IVariableManagerService _variableManagerService;

        #endregion

        #region Constructor

        /// <summary>
        /// Stores the two services and immediately builds AssetLookup from the database, so the
        /// database service must be able to open a connection at this point. The other static
        /// services keep whatever values they already had.
        /// </summary>
        public MyWorkManager(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            _assetRegisterService = assetRegisterService;
            _databaseService = databaseService;
            InitAssetLookup();
        }

        /// <summary>
        /// Chains to the two-service constructor first, so the asset lookup is already loaded
        /// before the remaining services and the host form are stored.
        /// </summary>
        public MyWorkManager(IGisProductLocator gisProductLocator, IAssetRegisterService assetRegisterService,
                             IAssetRegisterGisFacade assetRegisterGisFacade, IAssetSearchService assetSearchService,
                             IAssetNavigationService assetNavigationService, Form parentForm,
                             IDatabaseService databaseService, IVariableManagerService variableManagerService)
            : this(assetRegisterService, databaseService)
        {
            _assetSearchService = assetSearchService;
            _assetNavigationService = assetNavigationService;
            _gisProductLocator = gisProductLocator;
            _assetRegisterGisFacade = assetRegisterGisFacade;
            _variableManagerService = variableManagerService;
            _parentForm = parentForm;
            // The access-control component is fetched from the application toolkit by name.
            // RegisterAllModules later calls CurrentUser on it to decide which modules to build.
            _accessControlManager =
                AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;
            _assetCategoryIndividualManagers = new Dictionary<string, IAssetIndividualManager>();
            _customerRequestService = new CustomerRequestService(_databaseService, _variableManagerService);
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Raised by OnRemovingWorkTicket; a handler can veto the removal by setting both Handled
        /// and Cancelled on the event arguments.
        /// </summary>
        public event EventHandler<WorkTicketChangedEventArgs> WorkTicketRemoving;

        /// <summary>
        /// Raised by OnWorkTicketClosed after any preventative-maintenance item linked to the
        /// ticket has been updated.
        /// </summary>
        public event EventHandler<WorkTicketChangedEventArgs> WorkTicketClosed;

        public ProgrammedMaintenanceManager ProgrammedMaintenanceManager
        {
            get { return _programmedMaintenanceManager; }
        }

        public static MyWorkManager Instance { get; set; }

        #region Load Register

        /// <summary>
        ///   Register all work management modules.
        /// </summary>
        public void RegisterAllModules()
        {
            // The programmed-maintenance manager is only created when the current user may read
            // that module; otherwise the property keeps returning null.
            if (
                _accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning",
                                                                  ApplicationIdentities.
                                                                      ProgrammedMaintenanceDescriptor.Identifier,
                                                                  AccessRight.Read))
            {
                _programmedMaintenanceManager = new ProgrammedMaintenanceManager(_assetRegisterService, _databaseService);
            }

            // The start page is built for every user; it is the form behind HomeSummary,
            // ProgrammeMaintenance, AllReports and ToolsConfiguration.
            _startPageForm = new StartPageForm(this, _assetRegisterService, _assetSearchService, _gisProductLocator,
                                               _databaseService, _variableManagerService);

            // The call-centre form depends on the same kind of read check; without it
            // _callCenterForm stays null, and the CallCenter mapping and OpenCustomerForm both
            // treat it as absent.
            if (
                _accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning",
                                                                  ApplicationIdentities.CallCenterDescriptor.Identifier,
                                                                  AccessRight.Read))
            {
                _callCenterForm = new CallCenterHomeForm(_assetRegisterService, _assetNavigationService, _assetSearchService,
                                                         _gisProductLocator, _assetRegisterGisFacade, _databaseService,
                                                         _variableManagerService);
            }

            _aggregateViewForm = new WorkManagementAggregateForm(_assetRegisterService, _assetSearchService,
                                                                 _gisProductLocator, _databaseService,
                                                                 _variableManagerService);
            _schedulerAndReminderForm = new SchedulerAndReminderForm(_assetRegisterService,
                                                                     _assetSearchService, _gisProductLocator,
                                                                     _databaseService, _variableManagerService);

            // The array can contain a null call-centre form, which the null check skips. Each
            // remaining form is made a child of the host form with a fixed client size.
            foreach (Form form in new Form[] {_startPageForm, _callCenterForm, _aggregateViewForm, _schedulerAndReminderForm})
            {
                if (form != null)
                {
                    form.MdiParent = _parentForm;
                    form.StartPosition = FormStartPosition.Manual;
                    form.Size = MDUtilities.MdiChildClientSize;
                    // Placed at (-10, -10) with the control box, minimize and maximize buttons and
                    // icon turned off, so the child window has no caption controls of its own.
                    form.Location = new Point(-10, -10);
                    form.ControlBox = false;
                    form.MaximizeBox = false;
                    form.MinimizeBox = false;
                    form.ShowIcon = false;
                }
            }

            // The map is rebuilt on each call. Dictionary.Add would throw on a repeated component,
            // so each component appears exactly once here.
            _shareComponentFormsMappings = new Dictionary<WorkManagementComponent, Form>();
            _shareComponentFormsMappings.Add(WorkManagementComponent.HomeSummary, _startPageForm);
            _shareComponentFormsMappings.Add(WorkManagementComponent.ProgrammeMaintenance, _startPageForm);
            _shareComponentFormsMappings.Add(WorkManagementComponent.AllReports, _startPageForm);
            _shareComponentFormsMappings.Add(WorkManagementComponent.ToolsConfiguration, _startPageForm);
            _shareComponentFormsMappings.Add(WorkManagementComponent.CallCenter, _callCenterForm);
            _shareComponentFormsMappings.Add(WorkManagementComponent.CustomerRequest, _aggregateViewForm);
            _shareComponentFormsMappings.Add(WorkManagementComponent.Inspection, _aggregateViewForm);
            _shareComponentFormsMappings.Add(WorkManagementComponent.InspectionAsset, _aggregateViewForm);
            _shareComponentFormsMappings.Add(WorkManagementComponent.WorkOrder, _aggregateViewForm);
            _shareComponentFormsMappings.Add(WorkManagementComponent.WorkItem, _aggregateViewForm);
            _shareComponentFormsMappings.Add(WorkManagementComponent.WorkTimeManagement, _schedulerAndReminderForm);
        }

        #endregion

        #region Load Module

        /// <summary>
        ///   Opens the module form.
        /// </summary>
        /// <param name="component"> The component. </param>
        public void OpenModuleForm(WorkManagementComponent component)
        {
            // Before the form is activated, the tab for the component is selected on the shared
            // aggregate or start-page form. CallCenter and WorkTimeManagement have no tabs and
            // fall through to activation only.
            switch (component)
            {
                case WorkManagementComponent.CustomerRequest:
                case WorkManagementComponent.Inspection:
                case WorkManagementComponent.InspectionAsset:
                    _aggregateViewForm.SelectComponentTab(component);
                    break;
                case WorkManagementComponent.WorkOrder:
                case WorkManagementComponent.WorkItem:
                    _aggregateViewForm.SelectComponentTab(component);
                    break;
                case WorkManagementComponent.HomeSummary:
                case WorkManagementComponent.ProgrammeMaintenance:
                case WorkManagementComponent.AllReports:
                case WorkManagementComponent.ToolsConfiguration:
                    _startPageForm.SelectComponentTab(component);
                    break;
            }

            // The dictionary indexer throws KeyNotFoundException for a component not added in
            // RegisterAllModules, and a NullReferenceException occurs if RegisterAllModules has
            // not run. A null value (call centre without permission) shows nothing.
            Form targetForm = _shareComponentFormsMappings[component];
            if (targetForm != null && (_parentForm.ActiveMdiChild == null || !_parentForm.ActiveMdiChild.Equals(this)))
            {
                // Hidden forms are shown first; the form is then maximized and brought to the
                // front through MDUtilities.ActivateForm.
                if (!targetForm.Visible)
                {
                    targetForm.Show();
                }

                targetForm.WindowState = FormWindowState.Maximized;
                MDUtilities.ActivateForm(targetForm);
            }
        }

        /// <summary>
        ///   Opens the customer form.
        /// </summary>
        public void OpenCustomerForm()
        {
            // The customer list opens modally over the host form; SelectedCustomer is read only
            // after the dialog has returned.
            var customerListViewForm = new CustomerListViewForm();
            customerListViewForm.ShowDialog(_parentForm);

            // Nothing further happens when no customer was chosen or the user has no call-centre
            // form. Otherwise the call-centre form is activated first, and the customer is
            // assigned to it.
            if (customerListViewForm.SelectedCustomer != null && _callCenterForm != null)
            {
                OpenModuleForm(WorkManagementComponent.CallCenter);
                _callCenterForm.AssignCustomer(customerListViewForm.SelectedCustomer);
            }

            // Close is called because a form shown with ShowDialog is hidden, not closed, when the
            // dialog ends.
            customerListViewForm.Close();
        }

        /// <summary>
        ///   Opens the Work Activity Menu form.
        /// </summary>
        public void OpenWorkActivityForm()
        {
            var menuform = new WorkActivityMainMenuForm(_assetRegisterService);
            menuform.ShowDialog(_parentForm);
        }

        /// <summary>
        /// Same modal menu as the public overload, but the form is given an asset category.
        /// </summary>
        internal void OpenWorkActivityForm(string assetCategory)
        {
            var menuform = new WorkActivityMainMenuForm(_assetRegisterService, assetCategory);
            menuform.ShowDialog(_parentForm);
        }

        /// <summary>
        ///   Opens the check list form.
        /// </summary>
        public void OpenChecklistForm()
        {
            var checkListForm = new CheckListForm(_assetRegisterService);
            checkListForm.ShowInParentCentre(_parentForm);
        }

        /// <summary>
        ///   Opens the work ticket template configuration.
        /// </summary>
        public void OpenTemplateConfigurationForm()
        {
            // The using block disposes the modal form once it is closed; each call builds a new
            // template service for it.
            using (var form = new TemplateConfigurationForm(new MyData.MyWork.Template.TemplateService(), _assetRegisterService))
            {
                form.ShowDialog(_parentForm);
            }
        }

        /// <summary>
        ///   Opens the bill of quantity form.
        /// </summary>
        public void OpenBillOfQuantityForm()
        {
            var billOfQuantity = new BillOfQuantityFinancialItemForm();
            billOfQuantity.ShowInParentCentre(_parentForm);
        }

        /// <summary>
        /// Both OpenAdvancedReport overloads open the same report form, configured either by a
        /// module component or by an extra report type, centred on the host form.
        /// </summary>
        public void OpenAdvancedReport(WorkManagementComponent component)
        {
            var advancedSearchForm = new WorkManagementReportForm(_assetRegisterService, component);
            advancedSearchForm.ShowInParentCentre(_parentForm);
        }

        public void OpenAdvancedReport(WorkManagementReportExtraType extraType)
        {
            var advancedSearchForm = new WorkManagementReportForm(_assetRegisterService, extraType);
            advancedSearchForm.ShowInParentCentre(_parentForm);
        }

        /// <summary>
        /// Runs the general data-exchange wizard modally, then closes it for the same reason as the
        /// customer list.
        /// </summary>
        public void OpenWorkManagementDataExchangeFrom()
        {
            var generalImportWizard = new DataExchangeWizardForm(_assetRegisterService, _assetSearchService,
                                                                 _gisProductLocator, _databaseService,
                                                                 _variableManagerService);
            generalImportWizard.ShowDialog(_parentForm);
            generalImportWizard.Close();
        }

        /// <summary>
        ///   Opens the export of an asset category's work-management configuration to a file.
        /// </summary>
        public void OpenSmpConfigExportForm()
        {
            using (var form = new MyData.MyWork.DataExchange.SmpConfig.SmpConfigExportForm(_assetRegisterService))
            {
                form.ShowDialog(_parentForm);
            }
        }

        /// <summary>
        ///   Opens the import of work-management configurations from a file written by the export.
        /// </summary>
        public void OpenSmpConfigImportForm()
        {
            using (var form = new MyData.MyWork.DataExchange.SmpConfig.SmpConfigImportForm())
            {
                form.ShowDialog(_parentForm);
            }
        }

        /// <summary>
        /// Unlike most openers, this one uses the form passed in as parent rather than the stored
        /// host form.
        /// </summary>
        public void OpenInspectionAssetsDataExchangeFrom(Form parentForm)
        {
            var importWizard = new ImportWizard(_assetRegisterService, _databaseService);
            importWizard.Run(parentForm);
        }

        public void OpenProgrammedMaintenanceConfigForm()
        {
            var importForm = new ProgrammedMaintenanceConfigForm(_assetRegisterService);
            importForm.ShowDialog(_parentForm);
        }

        #endregion

        #region Reporting

        /// <param name="reportType"> Type of the report. </param>
        /// <param name="parentForm"> The parent form. </param>
        public void OpenDRALADEXReport(DRALADEXReportType reportType, Form parentForm)
        {
            // Each report type gets a new report form, shown modally over the given parent and
            // disposed once it closes. A report type not listed here opens nothing.
            switch (reportType)
            {
                case DRALADEXReportType.G2RMAPROUTINESERVICES:
                    var f2_1 = new Reports.DRALADEX.G2_RMAP_RoutineServices.ReportForm();
                    f2_1.ShowDialog(parentForm);
                    f2_1.Dispose();
                    break;

                case DRALADEXReportType.G6SIMPLEACCOMPLISHMENTREPORT:
                    var frmG6 = new Reports.DRALADEX.G6_Simple_Accomplishment_Report.ReportForm();
                    frmG6.ShowDialog(parentForm);
                    frmG6.Dispose();
                    break;

                case DRALADEXReportType.G7DETAILEDACCOMPLISHMENTREPORT:
                    var frmG7 = new Reports.DRALADEX.G7_Detailed_Accomplishment_Report.ReportForm();
                    frmG7.ShowDialog(parentForm);
                    frmG7.Dispose();
                    break;

                case DRALADEXReportType.G8ROUTINESERVICESCOSTREPORT:
                    var frmG8 = new Reports.DRALADEX.G8_Routine_Services_Cost_Report.ReportForm();
                    frmG8.ShowDialog(parentForm);
                    frmG8.Dispose();
                    break;

                case DRALADEXReportType.G9MAINTENANCEDEFECTSREGISTERREPORT:
                    var frmG9 = new Reports.DRALADEX.G9_Maintenance_Defects_Register_Report.ReportForm();
                    frmG9.ShowDialog(parentForm);
                    frmG9.Dispose();
                    break;
            }
        }

        #endregion

        #endregion

        #region Other Method

        /// <param name="assetCategory"> The asset category. </param>
        /// <param name="uniqueId"> The unique id. </param>
        public void OpenCreateNewWorkTicketForm(string assetCategory, int uniqueId)
        {
            // A new unit of work is created for each ticket, so the new work order and its asset
            // live in their own session, separate from any other open form.
            var unitOfWork = new UnitOfWork();
            var workOrder = new WorkOrder(unitOfWork);
            // The asset is resolved by category and uniqueID in that same unit of work before the
            // detail form is built around the order; the form is shown modeless.
            workOrder.Asset = MyWorkUtility.GetWorkManagementAsset(unitOfWork, assetCategory, uniqueId);
            WorkOrderDetailForm detailForm = CreateWorkTicketDetailForm(workOrder);
            detailForm.Show();
        }

        /// <param name="workOrderId"> The work order id. </param>
        public void OpenCreateNewWorkTicketFormByWorkOrder(int workOrderId)
        {
            // The asset is found by one of its work orders, and the matching order is taken from
            // that asset's WorkOrders. When no asset is found, no form opens.
            var unitOfWork = new UnitOfWork();
            WorkManagementAsset asset = MyWorkUtility.GetWorkManagementAssetByWorkOrder(unitOfWork, workOrderId);
            if (asset != null)
            {
                WorkOrderDetailForm detail = CreateWorkTicketDetailForm(asset.WorkOrders.FirstOrDefault(item => item.WorkOrderID == workOrderId));
                detail.Show();
            }
        }

        /// <param name="assetCategory"> The asset category. </param>
        public void OpenOutstandingInspectionAssets(string assetCategory)
        {
            var unitOfWork = new UnitOfWork();
            // A GroupOperator created without a type combines its operands with AND. Assets
            // qualify when they have inspections but no inspection date.
            var filter = new GroupOperator();
            filter.Operands.Add(CriteriaOperator.Parse("Inspections is not null AND InspectionDate is null"));
            if (!string.IsNullOrEmpty(assetCategory))
            {
                // The category condition is added only for a non-empty category. With null or ""
                // the report covers outstanding assets of all categories.
                filter.Operands.Add(CriteriaOperator.Parse("Assets.AssetCategory = ?", assetCategory));
            }

            // InTransaction evaluation makes the XPO collection apply the filter to objects in the
            // unit of work, including changes not yet committed.
            var collection = new WMXPCollection<InspectionsAssets>(
                PersistentCriteriaEvaluationBehavior.InTransaction, unitOfWork, filter);

            var report = new InspectionAssetsXtraReport(collection);
            report.ShowPreview();
        }


        #endregion

        #region Interface

        /// <param name="assetName"> Name of the asset. </param>
        /// <param name="assetIndividualManager"> The asset individual manager. </param>
        public void RegisterAssetIndividualManager(string assetName, IAssetIndividualManager assetIndividualManager)
        {
            // A second registration for the same name logs a warning and replaces the earlier
            // manager, so the last registration wins. A null name makes the dictionary throw.
            if (_assetCategoryIndividualManagers.ContainsKey(assetName))
            {
                Logger.WarnFormat("asset name {0} individual manager already been registered", assetName);
                _assetCategoryIndividualManagers[assetName] = assetIndividualManager;
            }
            else
            {
                _assetCategoryIndividualManagers.Add(assetName, assetIndividualManager);
            }
        }

        /// <param name="assetName"> Name of the asset. </param>
        public IAssetInfoContainer GetAssetInfoContainer(string assetName)
        {
            // Both container getters return null for an unregistered asset name; otherwise the
            // registered manager builds the user control.
            if (_assetCategoryIndividualManagers.ContainsKey(assetName))
            {
                return _assetCategoryIndividualManagers[assetName].GetAssetInfoContainerUserControl();
            }

            return null;
        }

        /// <param name="assetName"> Name of the asset. </param>
        public IAssetAggregateInfoContainer GetAssetAggregateInfoContainer(string assetName)
        {
            if (_assetCategoryIndividualManagers.ContainsKey(assetName))
            {
                return _assetCategoryIndividualManagers[assetName].GetAssetAggregateInfoContainerUserControl();
            }

            return null;
        }

        /// <param name="assetName"> Name of the asset. </param>
        /// <param name="reportType"> Type of the report. </param>
        /// <param name="datasource"> The datasource. </param>
        public XtraReport GetAssetSpecificReport(string assetName, string reportType, object datasource)
        {
            // Returns null when either the asset name or the report type is not registered.
            // Otherwise the registered report factory builds the report, with null as its first
            // argument and the given data source.
            if (_assetCategoryIndividualManagers.ContainsKey(assetName))
            {
                if (!_assetCategoryIndividualManagers[assetName].ReportList.ContainsKey(reportType))
                {
                    return null;
                }

                return
                    _assetCategoryIndividualManagers[assetName].ReportList[reportType].GetReport(null, datasource,
                                                                                                 _databaseService);
            }

            return null;
        }

        /// <param name="form"> The form. </param>
        public void BulkUpdateWorkTicketsStatus(IWin32Window form)
        {
            // Loads every work order whose status is not closed into one unit of work, recomputes
            // each one's status from its work items, and saves it.
            var uow = new UnitOfWork();
            CriteriaOperator filter = CriteriaOperator.Parse("Status != ?",
                                                             WorkManagementProcessStatus.WorkOrderClosed);
            var workOrders = new XPCollection<WorkOrder>(uow, filter);

            foreach (WorkOrder workOrder in workOrders)
            {
                workOrder.UpdateStatusByWorkItems();
                workOrder.Save();
            }

            // The saved changes reach the database only through this commit; nothing is committed
            // when the unit of work reports no open transaction.
            if (uow.InTransaction)
            {
                uow.CommitTransaction();
            }
        }

        #endregion

        /// <summary>
        ///   Creates the work ticket detail form.
        /// </summary>
        /// <param name="workOrder"> The work order. </param>
        public static WorkOrderDetailForm CreateWorkTicketDetailForm(WorkOrder workOrder)
        {
            // The static factories build detail forms from the static services, so they depend on
            // a manager having been constructed. Services the two-service constructor does not set
            // are still null if no full constructor has run.
            return new WorkOrderDetailForm(_assetRegisterService, _assetSearchService, _assetNavigationService,
                                           _gisProductLocator, _databaseService, workOrder, _variableManagerService);
        }

        /// <summary>
        ///   Creates the detail form.
        /// </summary>
        /// <param name="inspection"> The inspection. </param>
        public static InspectionDetailForm CreateInspectionDetailForm(Inspection inspection)
        {
            // Opens an inspection detail form for an existing inspection.
            return new InspectionDetailForm(_assetRegisterService, _assetSearchService, _assetNavigationService,
                                            _gisProductLocator, _databaseService, inspection, _variableManagerService);
        }

        /// <summary>
        ///   Creates the detail form.
        /// </summary>
        /// <param name="asset"> The asset. </param>
        public static InspectionDetailForm CreateInspectionDetailForm(WorkManagementAsset asset)
        {
            // Builds an inspection detail form around an asset instead of an existing inspection.
            return new InspectionDetailForm(_assetRegisterService, _assetSearchService, _assetNavigationService,
                                            _gisProductLocator, _databaseService, asset, _variableManagerService);
        }

        /// <summary>
        ///   Opens the customer request configuration.
        /// </summary>
        public void OpenCustomerRequestConfiguration(IWin32Window parentForm)
        {
            var configForm = new MyData.MyWork.Modules.CustomerRequests.ConfigurationForm(_customerRequestService);
            // The configuration dialog gets an owner window only when one is passed; otherwise it
            // is shown modal without an owner.
            if (parentForm != null)
            {
                configForm.ShowDialog(parentForm);
            }
            else
            {
                configForm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the PM Programs.
        /// </summary>
        public void OpenPMPrograms(IWin32Window parentForm)
        {
            // Hands off to the preventative-maintenance presenter with the services it needs; the
            // window argument is not used here.
            PreventativeMaintenanceMainPresenter.ShowPreventativeMaintenanceProgram(_assetRegisterService, _assetSearchService, _gisProductLocator, _databaseService);
        }

        /// <summary>
        /// Opens the report of the PM items due (overdue at a date) of every asset category.
        /// </summary>
        public void OpenPMDueReport()
        {
            // Opens modeless with the host form as owner and passes every asset category, so the
            // user chooses among all of them.
            new SelectPMItemOverdueReportForm(_assetNavigationService, _assetRegisterService.GetAllAssetCategories(), _databaseService).Show(_parentForm);
        }

        /// <summary>
        /// Opens the report of the dates the PM items of every asset category are predicted to fall due.
        /// </summary>
        public void OpenPMDuePredictionReport()
        {
            // Same pattern as the overdue report: modeless, owned by the host form, with every
            // asset category available.
            new SelectPMItemDuePredictionReportForm(_assetNavigationService, _assetRegisterService.GetAllAssetCategories(), _databaseService).Show(_parentForm);
        }

        /// <param name="assetCategory"> The asset category. </param>
        /// <param name="uniqueId"> The unique id. </param>
        internal static ILookupAsset GetAsset(string assetCategory, int uniqueId)
        {
            ILookupAsset result;
            // There are three outcomes: an empty asset when the cache is not built or the category
            // is null or empty, an "NA" asset when the category or row is unknown, and otherwise
            // the cached or freshly loaded asset.
            if (AssetLookup != null && !string.IsNullOrEmpty(assetCategory))
            {
                if (AssetLookup.ContainsKey(assetCategory))
                {
                    // A cache hit returns the stored asset without touching the database.
                    if (AssetLookup[assetCategory].ContainsKey(uniqueId))
                    {
                        result = AssetLookup[assetCategory][uniqueId];
                    }
                    else
                    {
                        // On a miss the category's table is queried by uniqueID, for example
                        // "uniqueID = 42", and a found row is added to the cache so the next call
                        // for 42 is a hit.
                        IAssetCategoryMetadata metadata = _assetRegisterService.GetAssetCategoryByIdentifier(assetCategory);
                        var repository = new DatabaseRepository(metadata.DataMetadata, _databaseService);
                        DataTable table =
                            repository.GetRows(
                                new WherePackage(string.Format("{0} = {1}", "uniqueID",
                                                               uniqueId)), null);

                        if (table.Rows.Count > 0)
                        {
                            result = LookupAsset.Create(assetCategory, table.Rows[0]);
                            AssetLookup[assetCategory].Add(uniqueId, result);
                        }
                        else
                        {
                            // A missing row is not cached, so asking again for the same id queries
                            // the database again.
                            result = LookupAsset.CreateNAAsset();
                        }
                    }
                }
                else
                {
                    // Categories that were not loaded into the cache at construction always give
                    // the NA asset, even if their tables contain the row.
                    result = LookupAsset.CreateNAAsset();
                }
            }
            else
            {
                result = LookupAsset.CreateEmptyAsset();
            }

            return result;
        }

        internal static IAssetCategoryMetadata GetAssetByAssetName(string assetName)
        {
            // Returns null when no manager has set the service or the name is unknown, so callers
            // get null rather than an exception.
            if (_assetRegisterService == null)
            {
                return null;
            }

            if (!_assetRegisterService.ContainsAsset(assetName))
            {
                return null;
            }

            return _assetRegisterService.GetAssetCategoryByIdentifier(assetName);
        }

        /// <summary>
        /// Tests whether any asset category has the given display name; it returns false when no
        /// asset-register service has been set.
        /// </summary>
        internal static bool ContainsAssetCategoryLabel(string assetCategoryLabel)
        {
            if (_assetRegisterService == null)
            {
                return false;
            }

            IEnumerable<IAssetCategoryMetadata> allAssets = _assetRegisterService.GetAllAssetCategories();

            // Display names are compared with ==, which is an ordinal, case-sensitive match.
            return allAssets.Any(c => c.UIMetadata.DisplayName == assetCategoryLabel);
        }

        internal static string GetAssetCategoryNameByLabel(string assetCategoryLabel)
        {
            if (_assetRegisterService == null)
            {
                return null;
            }

            IEnumerable<IAssetCategoryMetadata> allAssets = _assetRegisterService.GetAllAssetCategories();
            // Returns the table name of the first category whose display name matches, or null
            // when there is no match or no service.
            IAssetCategoryMetadata assetCategory =
                allAssets.FirstOrDefault(c => c.UIMetadata.DisplayName == assetCategoryLabel);

            if (assetCategory != null)
            {
                return assetCategory.DataMetadata.TableName;
            }

            return null;
        }

        internal bool OnRemovingWorkTicket(object sender, WorkOrder workTicket)
        {
            // The event arguments wrap the ticket being removed; handlers report their decision
            // through Handled and Cancelled.
            var e = new WorkTicketChangedEventArgs(workTicket);
            if (WorkTicketRemoving != null)
            {
                WorkTicketRemoving(sender, e);
                // Removal is refused only when a handler set both Handled and Cancelled; with no
                // subscribers it is always allowed.
                return !e.Handled || !e.Cancelled;
            }

            return true;
        }

        internal void OnWorkTicketClosed(object sender, WorkOrder workTicket)
        {
            var e = new WorkTicketChangedEventArgs(workTicket);
            // The preventative-maintenance update and the event both run only when at least one
            // handler is subscribed.
            if (WorkTicketClosed != null)
            {
                // Update asset meter reading if this wt was created from PM.
                if (workTicket.IsPmWorkTicket())
                {
                    // The PM item is updated with the asset's highest meter reading before
                    // handlers are notified, so they see the updated item. GetMaxMeter throws when
                    // the asset category is empty.
                    UpdatePMItem(workTicket, GetMaxMeter(workTicket.Asset.UniqueID, workTicket.Asset.AssetCategory));
                }

                WorkTicketClosed(sender, e);
            }
        }

        /// <summary>
        /// Returns the highest recorded meter reading for the asset, or null when there is none.
        /// </summary>
        public Int32? GetMaxMeter(Int32 assetUniqueId, String assetCategory)
        {
            // A null or empty category is rejected at once, before any database call.
            if (string.IsNullOrEmpty(assetCategory))
                throw new ArgumentNullException("assetCategory");
            var resultId = new Nullable<int>(StatusHelper.GetMaxMeterByID(_databaseService, assetUniqueId, assetCategory));
            // The helper reports "no reading" as -1, which is turned into null; a reading of 1250
            // comes back as 1250.
            return resultId == -1 || resultId == null
                       ? new Nullable<int>()
                       : resultId;
        }

        private PreventativeMaintenanceItem getPMItem(WorkOrder workOrder)
        {
            if (workOrder == null) throw new ArgumentNullException("workOrder");
            // The work order's ExternalSourceID holds the Oid of the PM item it came from. The
            // search runs in the order's own unit of work, so the item and the order share one
            // session.
            var filter = CriteriaOperator.Parse("Oid = ?", workOrder.ExternalSourceID);
            return workOrder.UnitOfWork.FindObject<PreventativeMaintenanceItem>(filter);
        }

        public Boolean UpdatePMItem(WorkOrder workOrder, int? currentMeterReading)
        {
            var pmItem = getPMItem(workOrder);
            // False means no PM item has that Oid, for example because the ticket did not come
            // from a PM item.
            if (pmItem == null)
                return false;
            try
            {
                // Passes the meter reading, which may be null, and the ticket's completion date to
                // the PM item.
                pmItem.CloseWorkTicket(currentMeterReading, workOrder.CompleteDate, true);
                return true;
            }
            catch (Exception ex)
            {
                var message =
                    String.Format(
                        "Error occurred when trying to update PM item id:'{0}' created from work ticket with id '{1}'",
                        pmItem.UniqueID, workOrder.WorkOrderID);
                Logger.Error(message,ex);
                return false;
            }
        }

        private void InitAssetLookup()
        {
            // The static cache is replaced with a new dictionary on each call, dropping whatever
            // an earlier manager had loaded.
            AssetLookup = new Dictionary<string, IDictionary<int, ILookupAsset>>();
            using (var connection = _databaseService.CreateConnection())
            {
                connection.Open();
                // Built in two formatting passes. Doubled braces survive the first pass, giving
                // "Select Distinct {0} From [WorkManagementAsset] Inner Join [{1}] On
                // ([WorkManagementAsset].[AssetCategory] = '{1}' AND
                // [WorkManagementAsset].[UniqueId] = [{1}].[uniqueID])". The second pass fills in
                // the column list and table.
                string selectStatement =
                    string.Format(
                        "Select Distinct {{0}} From [{1}] Inner Join [{{1}}] On ([{1}].[{2}] = '{{1}}' AND [{1}].[{3}] = [{{1}}].[{0}])",
                        "uniqueID",
                        "WorkManagementAsset",
                        "AssetCategory",
                        "UniqueId");
                // Only assets of each category that appear in WorkManagementAsset under that
                // table's name are loaded, one query per category over the same open connection.
                foreach (IAssetCategoryMetadata category in _assetRegisterService.GetAllAssetCategories())
                {
                    var dictionary = new Dictionary<int, ILookupAsset>();
                    string tableName = category.DataMetadata.TableName;
                    // The inner dictionary is registered before querying, so a category with no
                    // matching rows still has an empty entry and GetAsset can add to it later.
                    AssetLookup.Add(tableName, dictionary);
                    var sb = new StringBuilder();
                    // Each column is written as [table].[column] with a trailing comma. Optional
                    // columns are added only when the category's metadata has that field.
                    sb.AppendFormat("[{0}].[{1}],", tableName, "uniqueID");
                    if (category.DataMetadata.ContainsField("startChainage"))
                    {
                        sb.AppendFormat("[{0}].[{1}],", tableName, "startChainage");
                    }

                    if (category.DataMetadata.ContainsField("endChainage"))
                    {
                        sb.AppendFormat("[{0}].[{1}],", tableName, "endChainage");
                    }

                    if (category.DataMetadata.ContainsField("allocation"))
                    {
                        sb.AppendFormat("[{0}].[{1}],", tableName, "allocation");
                    }

                    if (category.DataMetadata.ContainsField("link"))
                    {
                        sb.AppendFormat("[{0}].[{1}],", tableName, "link");
                    }

                    // zone, segmentID and the columns after it are added without checking the
                    // metadata, so the query expects them in every category table.
                    sb.AppendFormat("[{0}].[{1}],", tableName, "zone");
                    if (category.DataMetadata.ContainsField("roadNumber"))
                    {
                        sb.AppendFormat("[{0}].[{1}],", tableName, "roadNumber");
                    }

                    if (category.DataMetadata.ContainsField("roadName"))
                    {
                        sb.AppendFormat("[{0}].[{1}],", tableName, "roadName");
                    }

                    if (category.DataMetadata.ContainsField("roadType"))
                    {
                        sb.AppendFormat("[{0}].[{1}],", tableName, "roadType");
                    }

                    if (category.DataMetadata.ContainsField("GID"))
                    {
                        sb.AppendFormat("[{0}].[{1}],", tableName, "GID");
                    }

                    sb.AppendFormat("[{0}].[{1}],", tableName, "segmentID");
                    sb.AppendFormat("[{0}].[{1}],", tableName, "zone");
                    sb.AppendFormat("[{0}].[{1}],", tableName, "suburb");
                    sb.AppendFormat("[{0}].[{1}],", tableName, "hierarchy");
                    sb.AppendFormat("[{0}].[{1}],", tableName, "assetName");
                    sb.AppendFormat("[{0}].[{1}],", tableName, "assetID");
                    sb.AppendFormat("[{0}].[{1}],", tableName, "locality");
                    // The cast column gets an alias equal to its field name, so the row still
                    // exposes "location" to LookupAsset.Create.
                    sb.AppendFormat("CAST([{0}].[{1}] AS varchar(max)){1},", tableName, "location");
                    sb.AppendFormat("[{0}].[{1}],", tableName, "assetClass");
                    sb.AppendFormat("[{0}].[{1}],", tableName, "assetSubClass");
                    sb.AppendFormat("[{0}].[{1}],", tableName, "assetType");
                    sb.AppendFormat("[{0}].[{1}],", tableName, "assetSubType");
                    sb.AppendFormat("[{0}].[{1}],", tableName, "assetSubClass");
                    sb.AppendFormat("[{0}].[{1}],", tableName, "financialClass");
                    sb.AppendFormat("[{0}].[{1}],", tableName, "financialSubClass");
                    sb.AppendFormat("[{0}].[{1}],", tableName, "jobNumber");
                    // The last column has no trailing comma, which closes the list that replaces
                    // {0}.
                    sb.AppendFormat("[{0}].[{1}]", tableName, "budgetCode");
                    using (DbCommand command = connection.CreateCommand())
                    {
                        // For a table named Roads the join becomes "Inner Join [Roads] On
                        // ([WorkManagementAsset].[AssetCategory] = 'Roads' AND … =
                        // [Roads].[uniqueID])".
                        command.CommandText = string.Format(selectStatement, sb, tableName);
                        DbDataAdapter adapter = _databaseService.CreateDataAdapter();
                        var dt = new DataTable(tableName);
                        adapter.SelectCommand = command;
                        adapter.Fill(dt);
                        // An empty result skips this category, leaving its empty dictionary in
                        // place.
                        if (dt.DefaultView.Count == 0)
                        {
                            continue;
                        }

                        for (int j = 0; j < dt.DefaultView.Count; ++j)
                        {
                            DataRowView view = dt.DefaultView[j];
                            // Each row's uniqueID becomes the cache key, while the lookup asset
                            // itself is created with the category identifier rather than the table
                            // name.
                            int key = MDUtilities.ConvertToInt32(view["uniqueID"]);
                            ILookupAsset asset = LookupAsset.Create(category.Identifier, view);
                            AssetLookup[tableName].Add(key, asset);
                        }
                    }
                }
            }
        }
    }
}

/*
 * Shows a work order in a form built around a detail user control. The private constructor sets
 * the title, passes the services to the control and restricts editing or layout customization
 * according to the current user's permissions. The internal constructor chains to it and then
 * binds a work order that lives in the form's own unit of work. Callers can force read-only mode
 * later with SetToReadonly.
 */
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.Xpo;
using MyData.Components.ApplicationCustomization;
using MyData.Components.GIS;
using MyData.Components.Services;
using MyData.Components.Control;
using MyData.Components.Search;
using MyData.Components.Security;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;
using MyData.Util;

namespace MyData.MyWork.Controls
{
    public partial class WorkOrderDetailForm : MyDataBaseForm
    {
        /// <summary>
        /// Can be null if the component lookup fails; both permission checks are then skipped, so
        /// the control stays editable and customizable.
        /// </summary>
        private readonly AccessControlManager accessControlManager;
        private readonly UnitOfWork unitOfWork;
        private readonly WorkOrder currentWorkOrder;
        private WorkOrderDetailForm(IAssetRegisterService assetRegisterService,
            IAssetSearchService assetSearchService, 
            IAssetNavigationService assetNavigationService,
            IGisProductLocator gisProductLocator, 
            IDatabaseService databaseService, 
            IVariableManagerService variableManagerService)
        {
            InitializeComponent();
            Text = SMPTerminologyProvider.TerminologySource.WorkTicket;
            //Load the security manager
            accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;
            workOrderDetailUserControl.AssetRegisterService = assetRegisterService;
            workOrderDetailUserControl.AssetSearchService = assetSearchService;
            workOrderDetailUserControl.AssetNavigationService = assetNavigationService;
            workOrderDetailUserControl.GisProductLocator = gisProductLocator;
            workOrderDetailUserControl.DatabaseService = databaseService;
            workOrderDetailUserControl.VariableManagerService = variableManagerService;
            // Editing depends on the Modify right for the customer request descriptor; without it
            // the whole control becomes read-only.
            if (accessControlManager != null && !accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", ApplicationIdentities.CustomerRequestDescriptor.Identifier, AccessRight.Modify))
            {
                workOrderDetailUserControl.SetReadOnly();
            }

            // Layout customization is checked on its own, against the Write right, so a user may
            // edit data but still not change the layout.
            if (accessControlManager != null && !accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", ApplicationIdentities.SMPLayoutControlCustomizationDescriptor.Identifier, AccessRight.Write))
            {
                workOrderDetailUserControl.DisableLayoutControlCustomization();
            }
        }

        internal WorkOrderDetailForm(IAssetRegisterService assetRegisterService,
            IAssetSearchService assetSearchService,
            IAssetNavigationService assetNavigationService,
            IGisProductLocator gisProductLocator, 
            IDatabaseService IDatabaseService, 
            WorkOrder workOrder,
            IVariableManagerService variableManagerService)
            : this(assetRegisterService, assetSearchService, assetNavigationService, gisProductLocator, IDatabaseService, variableManagerService)
        {
            // The form gets its own unit of work, so a persisted work order is loaded into this
            // session rather than the caller's.
            unitOfWork = new UnitOfWork();
            
            // A null argument means a new work order, created in this form's unit of work.
            if (workOrder == null)
            {
                currentWorkOrder = new WorkOrder(unitOfWork);
            }
            else
            {
                // An unsaved object exists only in its original session, so it is used as it is; a
                // saved one is fetched again by Oid into this unit of work.
                currentWorkOrder = workOrder.Session.IsNewObject(workOrder) ? workOrder : unitOfWork.GetObjectByKey<WorkOrder>(workOrder.Oid);
            }
            // This runs after the chained constructor has passed in the services and applied any
            // permission restrictions.
            workOrderDetailUserControl.AssignWorkOrder(currentWorkOrder);
        }

        /// <summary>
        /// Forces read-only mode after construction, whatever the user's permissions allow.
        /// </summary>
        internal void SetToReadonly()
        {
            workOrderDetailUserControl.SetReadOnly();
        }
    }
}

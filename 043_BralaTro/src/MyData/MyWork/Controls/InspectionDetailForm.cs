/*
 * Hosts an inspection detail control in a form, giving it the asset, search, navigation, GIS,
 * database and variable services and the inspection it shows. The private constructor does the
 * shared setup, and both internal constructors chain to it first. Each internal constructor then
 * opens its own UnitOfWork and either loads an inspection, creates an empty one, or creates one
 * already linked to a given asset. It passes the result to the control with AssignInspection. The
 * control is made read-only when the current user lacks the Add right for inspections.
 */
using System.Windows.Forms;
using Cysalix.Data.Database;
using Cysalix.Data.Database.XPO.Entity;
using DevExpress.Xpo;
using MyData.Components.ApplicationCustomization;
using MyData.Components.Control;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;
using MyData.MyWork.Toolkit;
using MyData.Util;

namespace MyData.MyWork.Controls
{
    public partial class InspectionDetailForm : MyDataBaseForm
    {
        private readonly AccessControlManager accessControlManager;
        private readonly UnitOfWork unitOfWork;
        /// <summary>
        /// Lives in unitOfWork, so every change the control makes to it is tracked by that one unit
        /// of work.
        /// </summary>
        private readonly Inspection currentInspection;

        private InspectionDetailForm(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IAssetNavigationService assetNavigationService, IGisProductLocator gisProductLocator, IDatabaseService databaseService, IVariableManagerService variableManagerService)
        {
            InitializeComponent();
            Text = SMPTerminologyProvider.TerminologySource.Inspection;
            inspectionDetailUserControl.AssetRegisterService = assetRegisterService;
            inspectionDetailUserControl.AssetSearchService = assetSearchService;
            inspectionDetailUserControl.GisProductLocator = gisProductLocator;
            inspectionDetailUserControl.AssetNavigationService = assetNavigationService;
            inspectionDetailUserControl.DatabaseService = databaseService;
            inspectionDetailUserControl.VariableManagerService = variableManagerService;

            // The as cast leaves this null if the component is missing or of another type, and
            // then no permission check runs and the control stays editable.
            accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;

            if (accessControlManager != null)
            {
                // Only the Add right is checked, so a user without it cannot change an existing
                // inspection either.
                if (!accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", ApplicationIdentities.InspectionDescriptor.Identifier, AccessRight.Add))
                {
                    inspectionDetailUserControl.SetReadOnly();
                }
            }
        }

        internal InspectionDetailForm(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IAssetNavigationService assetNavigationService, IGisProductLocator gisProductLocator, IDatabaseService IDatabaseService, Inspection inspection, IVariableManagerService variableManagerService)
            : this(assetRegisterService, assetSearchService, assetNavigationService, gisProductLocator, IDatabaseService, variableManagerService)
        {
            unitOfWork = new UnitOfWork();
            // A null argument means a new inspection; otherwise it is re-read by Oid so the
            // control edits an instance owned by this form's unit of work rather than the caller's
            // object.
            currentInspection = inspection == null ? new Inspection(unitOfWork) : unitOfWork.GetObjectByKey<Inspection>(inspection.Oid);

            inspectionDetailUserControl.AssignInspection(currentInspection);
        }

        internal InspectionDetailForm(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IAssetNavigationService assetNavigationService, IGisProductLocator gisProductLocator, IDatabaseService IDatabaseService, WorkManagementAsset asset, IVariableManagerService variableManagerService)
            : this(assetRegisterService, assetSearchService, assetNavigationService, gisProductLocator, IDatabaseService, variableManagerService)
        {
            unitOfWork = new UnitOfWork();
            currentInspection = new Inspection(unitOfWork);
            // The asset is looked up again by category and unique ID inside unitOfWork, so the
            // asset, the link object and the inspection all belong to the same unit of work.
            WorkManagementAsset refreshedAsset = MyWorkUtility.GetWorkManagementAsset(unitOfWork, asset.AssetCategory, asset.UniqueID);

            InspectionsAssets newIA = new InspectionsAssets(unitOfWork, currentInspection, refreshedAsset);
            currentInspection.Assets.Add(newIA);
            // The new inspection takes its asset category from the single linked asset.
            currentInspection.AssetCategory = refreshedAsset.AssetCategory;

            inspectionDetailUserControl.AssignInspection(currentInspection);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(isDisposing);
        }
    }
}

/*
 * Shows the call-center home user control in a window and passes services and the chosen customer
 * through to it. The parameterless constructor builds the designer layout and may retitle the
 * window, and the service-taking constructor chains to it first so the control exists before its
 * data is set.
 */
using DevExpress.XtraEditors;
using MyData.Components.ApplicationCustomization;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.GIS;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;
using MyData.Util;

namespace MyData.MyWork.Modules.CallCenter.Controls
{
    public partial class CallCenterHomeForm : XtraForm
    {

        /// <summary>
        /// Looked up by string key; the as-cast leaves null when nothing matching is registered,
        /// which keeps the designer's fixed title.
        /// </summary>
        private readonly IMyDataPackageDescriptor applicationDescriptor = AppToolKit.GetInstance().GetComponent("MyData.ApplicationCustomization.IMyDataPackageDescriptor") as IMyDataPackageDescriptor;

        public CallCenterHomeForm()
        {
            InitializeComponent();

            if (applicationDescriptor != null)
            {
                // The descriptor only decides whether to retitle; the product name comes from the
                // terminology source.
                Text = string.Format("{0} - Call Center Home", SMPTerminologyProvider.TerminologySource.StrategicMaintenancePlanning);
            }
        }

        public CallCenterHomeForm(IAssetRegisterService assetRegisterService, IAssetNavigationService assetNavigationService, IAssetSearchService assetSearchService, IGisProductLocator gisProductLocator, IAssetRegisterGisFacade assetRegisterGisFacade, Cysalix.Data.Database.IDatabaseService databaseService, IVariableManagerService variableManagerService)
            : this()
        {
            // Depends on this() having run InitializeComponent, otherwise the control field would
            // still be null here.
            callCenterHomeUserControl.InitializeData(assetRegisterService, assetNavigationService, assetSearchService, gisProductLocator, assetRegisterGisFacade, databaseService, variableManagerService);
        }

        internal void AssignCustomer(Customer customer)
        {
            callCenterHomeUserControl.AssignCustomer(customer);
        }
    }
}

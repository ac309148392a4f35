/*
 * A DevExpress form holding one aggregate view user control that fills the window. The constructor
 * hands that control its asset register, asset search, GIS, variable manager and database
 * services. The Load event then has the control load its aggregate views, and tab selection is
 * passed on to the control.
 */
using System;
using System.Windows.Forms;

namespace MyData.MyWork.Modules.AggregateView
{
    using Cysalix.Data.Database;
    using DevExpress.XtraEditors;
    using MyData.Components.ApplicationCustomization;
    using MyData.Components.GIS;
    using MyData.Components.Search;
    using MyData.Components.Services;
    using MyData.MyWork.Terminology;
    using MyData.Util;

    public partial class WorkManagementAggregateForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Resolved by name when the form is created; it is null when no descriptor of this type is
        /// registered.
        /// </summary>
        private readonly IMyDataPackageDescriptor applicationDescriptor = AppToolKit.GetInstance().GetComponent("MyData.ApplicationCustomization.IMyDataPackageDescriptor") as IMyDataPackageDescriptor;

        public WorkManagementAggregateForm(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IGisProductLocator gisProductLocator, IDatabaseService databaseService, IVariableManagerService variableManagerService)
        {
            InitializeComponent();

            // Only when a descriptor exists does the title change to the terminology-based label;
            // otherwise the designer's default text stays.
            if (this.applicationDescriptor != null)
            {
                this.Text = String.Format("{0} - Aggregate View", SMPTerminologyProvider.TerminologySource.StrategicMaintenancePlanning);
            }

            // The services must be set here, before the Load event, because loading the views runs
            // from the Load handler.
            this.workManagementAggregateUserControl.AssetRegisterService = assetRegisterService;
            this.workManagementAggregateUserControl.AssetSearchService = assetSearchService;
            this.workManagementAggregateUserControl.GisProductLocator = gisProductLocator;
            this.workManagementAggregateUserControl.VariableManagerService = variableManagerService;
            this.workManagementAggregateUserControl.DatabaseService = databaseService;
        }

        internal void LoadAggregateViews()
        {
            this.workManagementAggregateUserControl.LoadAggregateViews();
        }

        /// <summary>
        /// Passes the chosen component to the control, which decides which tab to show.
        /// </summary>
        internal void SelectComponentTab(WorkManagementComponent component)
        {
            this.workManagementAggregateUserControl.SelectComponentTab(component);
        }

        /// <summary>
        /// Wired to the Load event in the designer, so the views load once when the form is first
        /// shown.
        /// </summary>
        private void WorkManagementAggregateForm_Load(object sender, EventArgs e)
        {
            this.LoadAggregateViews();
        }
    }
}

/*
 * Hosts the preventative-maintenance due report control, which fills the window. The constructor
 * initializes the control with the services, and closing the form saves the control's grid layout.
 */
#region

using System.ComponentModel;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Control;
using MyData.Components.Services;
using MyData.FleetAndPlantManagement.PreventativeMaintenance;
using Cysalix.Data.Database;

#endregion

namespace MyData.FleetAndPlantManagement.Reports
{
    public partial class SelectPMItemOverdueReportForm : MyDataBaseForm
    {
        public SelectPMItemOverdueReportForm(IAssetNavigationService assetNavigationService, IAssetCategoryMetadata metadata, IDatabaseService databaseService)
        {
            // This must run first because it creates selectPMItemDueReportUserControl, which the
            // next line uses.
            InitializeComponent();

            selectPMItemDueReportUserControl.Initialize(metadata, assetNavigationService, databaseService);
        }

        private void SelectPMItemOverdueReportForm_Closing(object sender, CancelEventArgs e)
        {
            selectPMItemDueReportUserControl.SaveGridViewLayout();
        }
    }
}

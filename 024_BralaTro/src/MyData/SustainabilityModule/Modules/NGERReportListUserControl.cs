using System.Windows.Forms;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.SustainabilityModule.Controls;

namespace MyData.SustainabilityModule.Modules
{
    /// <summary>
    /// The NGER report screen: the energy usage reports and their raw records, read again each
    /// time the screen is shown.
    /// </summary>
    public class NGERReportListUserControl : ModuleControl
    {
        private readonly EnergyUsageReportGridControl gridControl = new EnergyUsageReportGridControl { Dock = DockStyle.Fill };

        public NGERReportListUserControl(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IGisProductLocator gisProductLocator)
        {
            Controls.Add(gridControl);
        }

        public override void RefreshModule()
        {
            gridControl.LoadData();
        }
    }
}

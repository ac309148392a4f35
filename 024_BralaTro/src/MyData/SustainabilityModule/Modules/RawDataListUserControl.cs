/*
 * Hosts the raw energy record grid, filling the whole module, and hands it the asset register,
 * asset search and GIS services it is built with.
 */
using System.Windows.Forms;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.SustainabilityModule.Controls;

namespace MyData.SustainabilityModule.Modules
{
    /// <summary>
    /// The raw data collection screen: every raw energy record, read again each time the screen is
    /// shown.
    /// </summary>
    public class RawDataListUserControl : ModuleControl
    {
        private readonly EnergyActivityRawDataListGridControl gridControl = new EnergyActivityRawDataListGridControl { Dock = DockStyle.Fill };

        public RawDataListUserControl(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IGisProductLocator gisProductLocator)
        {
            gridControl.Initialize();
            gridControl.AssetRegisterService = assetRegisterService;
            gridControl.AssetSearchService = assetSearchService;
            gridControl.GisProductLocator = gisProductLocator;
            Controls.Add(gridControl);
        }

        /// <summary>
        /// Each time the module is refreshed, the grid's LoadData reads the records again.
        /// </summary>
        public override void RefreshModule()
        {
            gridControl.LoadData();
        }
    }
}

/*
 * Wraps one asset-register grid that fills the whole control. The grid is set up during
 * construction, and load requests are passed straight to it.
 */
using MyData.Components.GIS;
using MyData.Components.Search;

namespace MyData.SustainabilityModule.Controls
{
    using DevExpress.XtraEditors;
    using MyData.Components.Services;

    public partial class EnergyActivityRawDataAssetRegisterUserControl : XtraUserControl
    {
        public EnergyActivityRawDataAssetRegisterUserControl(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IGisProductLocator gisProductLocator)
        {
            InitializeComponent();
            // InitializeComponent has to run first because it creates the grid field used by this
            // call and by the service assignments that follow.
            energyActivityRawDataGridControlAssetRegister1.Initialize();
            energyActivityRawDataGridControlAssetRegister1.AssetRegisterService = assetRegisterService;
            energyActivityRawDataGridControlAssetRegister1.AssetSearchService = assetSearchService;
            energyActivityRawDataGridControlAssetRegister1.GisProductLocator = gisProductLocator;
        }

        public void LoadData(string assetCategory, int uniqueId)
        {
            // The category and identifier are passed to the grid unchanged.
            energyActivityRawDataGridControlAssetRegister1.LoadData(assetCategory, uniqueId);
        }
    }
}

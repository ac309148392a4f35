/*
 * Creates the asset-register raw data control shown in the sustainability container and passes
 * reload requests on to it. The three services given to the constructor are handed to each new
 * control. Only the most recently created control is kept and refreshed.
 */
using MyData.Components.GIS;
using MyData.Components.Search;

namespace MyData.SustainabilityModule.Controls.EnergyActivityRawData
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using MyData.Components.Services;
    using MyData.Controls.InjectionControls;

    public class AssetRegisterUserControlPresenter : IPrivateInjectionControlPresenter
    {
        private EnergyActivityRawDataAssetRegisterUserControl usercontrol;

        private readonly IAssetRegisterService assetRegisterService;
        private readonly IAssetSearchService assetSearchService;
        private readonly IGisProductLocator gisProductLocator;

        public string ParentContainerIdentifier
        {
            get { return "sustainabilityContainer"; }
        }

        public AssetRegisterUserControlPresenter(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IGisProductLocator gisProductLocator)
        {
            this.assetRegisterService = assetRegisterService;
            this.assetSearchService = assetSearchService;
            this.gisProductLocator = gisProductLocator;
        }

        public Control CreateControl(MyData.Controls.INavigationTab navigationTab)
        {
            // Only one control is held at a time, so the previous instance is disposed before a
            // new one replaces it.
            if (usercontrol != null) usercontrol.Dispose();

            usercontrol = new EnergyActivityRawDataAssetRegisterUserControl(assetRegisterService, assetSearchService, gisProductLocator);

            return usercontrol;
        }

        public void RefreshData(string assetCategory, int internalId)
        {
            // A refresh requested before CreateControl has run is ignored.
            if (usercontrol != null)
                usercontrol.LoadData(assetCategory, internalId);
        }

        public Dictionary<string, int> CheckNoofItemsinCollections(string assetCategory, int internalId)
        {
            return null;
        }
    }
}

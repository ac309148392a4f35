using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MyData.GIS;
using MyData.Util;
using MyData.Components.Services;
using MyData.Data;
using MyData.Components.Search;

namespace MyData.Components.GIS
{
    /// <summary>
    /// Represents a presenter for managing the GIS Provider.
    /// </summary> 
    public class GisPresenter : IGisPresenter, IDisposable
    {
        /// <summary>
        /// Set to null by Dispose. Members that read Provider after that throw a
        /// NullReferenceException.
        /// </summary>
        private IGISProvider _provider;

        /// <summary>
        /// Hash of the last asset-details event that was handled. It is used to ignore the same
        /// event when it is raised twice in a row.
        /// </summary>
        private int _lastEvent = 0;
        // Asset Register element of the IOC Framework
        private readonly IAssetRegisterService _assetRegisterService;
        // Reverse Link element of the IOC Framework
        private readonly IAssetNavigationService _assetNavigationService;

        // IOC framework
        private readonly IAssetSearchService _assetSearchService;

        private readonly IGisProductLocator _gisProductLocator;

        public event ReverseLinkEventHandler ReverseLinkExecuted;

        /// <summary>
        /// Events for Sending Selected Information back into Workflow
        /// </summary>
        public event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;


        public System.Windows.Forms.UserControl MapControl
        {
            get
            {
                return _provider.GetControl();
            }
        }


        /// <summary>
        /// Used by the reverse link button to go back to the source grid.
        /// </summary>
        protected string CurrentAssetId { get; set; }
        protected List<String> CurrentAssetList { get; set; }
        protected string CurrentAssetCategory { get; set; }

        /// <summary>
        /// This constructor leaves the services null. Asset-details events are then ignored, and
        /// reverse links show a message instead of navigating.
        /// </summary>
        public GisPresenter(IGISProvider instance)
        {
            _provider = instance;
            _provider.AssetDetailsViewEvent += ProviderAssetDetailsViewEvent;
            _provider.ReverseLinkExecuted += ProviderReverseLinkExecuted;
            _provider.AssetSelectedInWorkManagementEventFired += AssetSelectedInWorkManagement;
        }

        // Asset Register element of the IOC Framework. It passes in instances of Service Classes like AssetRegisterService and AssetNavigationService
        public GisPresenter(IGISProvider instance,
            IAssetRegisterService assetRegisterService,
            IAssetNavigationService assetNavigationService,
            IAssetSearchService assetSearchService,
            IGisProductLocator gisProductLocator)
        {
            _provider = instance;
            _assetSearchService = assetSearchService;
            _provider.AssetDetailsViewEvent += ProviderAssetDetailsViewEvent;
            _provider.ReverseLinkExecuted += ProviderReverseLinkExecuted;
            _provider.AssetSelectedInWorkManagementEventFired += AssetSelectedInWorkManagement;
            _assetRegisterService = assetRegisterService;
            _assetNavigationService = assetNavigationService;
            _gisProductLocator = gisProductLocator;

        }


        #region IDisposable Pattern

        public void Dispose()
        {
            if (_provider != null)
            {
                // The handlers are removed before the provider is disposed so the provider keeps
                // no reference to this presenter.
                _provider.AssetDetailsViewEvent -= ProviderAssetDetailsViewEvent;
                _provider.ReverseLinkExecuted -= ProviderReverseLinkExecuted;
                _provider.AssetSelectedInWorkManagementEventFired -= AssetSelectedInWorkManagement;
                _provider.Dispose();
            }
            _provider = null;
        }

        #endregion

        /// <summary>
        /// Passes the asset selected in the provider on to the subscribers of this presenter.
        /// </summary>
        /// <param name="assetInfo"></param>
        private void AssetSelectedInWorkManagement(AggregateGenericAssetInfo assetInfo)
        {
            if (AssetSelectedInWorkManagementEventFired != null)
            {
                AssetSelectedInWorkManagementEventFired(assetInfo);

            }
        }
        #region IGIsPresenter Members
        public MyData.GIS.IGISProvider Provider
        {
            get
            {
                return _provider;
            }
            set
            {
                // Replacing the provider does not move the event subscriptions. They stay on the
                // provider passed to the constructor.
                _provider = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return _provider.DisplayName;
            }
        }


        public void SelectedAsset(string assetCategory, string assetId)
        {
            // Highlighting is done only when the map can be viewed and its control is visible.
            if (Provider.IsViewable)
            {
                var control = Provider.GetControl();
                if (control != null && control.Visible)
                    Provider.HighlightSelectedAsset(assetCategory, assetId);
            }
        }

        public void SelectedMultipleAssets(string assetCategory, List<string> assetIds)
        {
            // An empty id list or an empty category is ignored.
            if (assetIds.Count > 0 && !string.IsNullOrEmpty(assetCategory))
                Provider.HighlightSelectedAssetList(assetCategory, assetIds);
        }

        /// <summary>
        /// Used by the Reverse Link Event Handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 

        public void ProviderReverseLinkExecuted(object sender, ReverseLinkEventHandlerArgs e)
        {
            // For reverse linking we need to pull back the Asset Category string from the metadata because the object model link attribute only contains
            // the Asset Category Code

                var assetCategoryIdentifier = Provider.GetAssetCategoryMapping(e.AssetCategory);

            // Record class details and selected ID for future use
            CurrentAssetCategory = assetCategoryIdentifier;
            // These are recorded before the service check, so they are updated even when
            // navigation is not available.
            CurrentAssetId = e.AssetId;

            if(_assetNavigationService==null)
            {
                MessageBox.Show("Reverse Linking is not enabled from this view.");
                return;
            }

            _assetNavigationService.GoToAsset(this.CurrentAssetCategory,this.CurrentAssetId, null);
        }

        private void ProviderAssetDetailsViewEvent(object sender, NotifyAssetDetailsViewEventArgs e)
        {
            // The same event object can arrive twice. Without this check the selection dialog
            // would open a second time.
            if (e.GetHashCode().Equals(_lastEvent))
                return;

            _lastEvent = e.GetHashCode();

            // Linkage with Asset Register application framework
            if (_assetRegisterService == null)
                return;

            // Modal dialog. It is disposed at the end of the using block.
            using (SelectAssetCategoryForm selectAssetCategoryForm
                = new SelectAssetCategoryForm(_assetRegisterService, _assetSearchService, _provider, _gisProductLocator))
            {
                selectAssetCategoryForm.IntializeAssetCategories(e.AssetsSelected);
                selectAssetCategoryForm.ShowDialog();
                selectAssetCategoryForm.Close();
            }
        }

        public void Initialize()
        {
            Provider.InitialiseMap();
        }

        #endregion
    }
}

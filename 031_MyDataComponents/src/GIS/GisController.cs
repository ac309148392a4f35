/*
 * Builds one presenter for each viewable GIS provider supplied by the plugins the product locator
 * currently holds, and relays each presenter's work-management asset selection to this
 * controller's own subscribers. Navigation calls are sent to every presenter in
 * PresenterCollection, and the last asset chosen with both category and id is remembered so a
 * single presenter can be re-synced later. The locator must be assigned before InitializeGis runs,
 * and RefreshGis unhooks and disposes the old presenters before building new ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.GIS;
using log4net;
using MyData.Resource;
using MyData.Util;
using MyData.Components.Services;
using MyData.Components.Search;
using DevExpress.Xpo;


namespace MyData.Components.GIS
{
    public class GisController : IGisController, IDisposable
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(GisController));

  private IGisProductLocator _gisProductLocator;

  public event ReverseLinkEventHandler ReverseLinkExecuted;
  public event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;
  public event ProductsCollectionChanged ProductsCollectionChanged;
  
  public IGISProvider CurrentProvider { get; set; }
  public string CurrentAssetCategory { get; set; }
  public string CurrentAssetId { get; set; }
  public List<IGisPlugin> Plugins { get; set; }
  public List<IGisPresenter> PresenterCollection { get; set; }

  private readonly IAssetRegisterGisFacade _assetRegisterGisFacade;
  protected List<string> CurrentAssetList = new List<string>();
  private readonly IAssetRegisterService _assetRegisterService;
  private readonly IAssetNavigationService _assetNavigationService;
  private readonly IAssetSearchService _assetSearchService;

        public GisController(IGisProductLocator productLocator, IAssetRegisterGisFacade assetRegisterGisFacade,
            IAssetRegisterService assetRegisterService, IAssetNavigationService assetNavigationService, IAssetSearchService assetSearchService )
        {

            // Created before InitializeGis because AddProductInstances appends to this list.
            PresenterCollection = new List<IGisPresenter>();

            _gisProductLocator = productLocator;
            _assetRegisterGisFacade = assetRegisterGisFacade;
            _assetRegisterService = assetRegisterService;
            _assetNavigationService = assetNavigationService;
            _assetSearchService = assetSearchService;
            // The two shorter constructors leave the services they don't receive null, and those
            // nulls are passed to every presenter built here.
            InitializeGis();

        }

        public GisController(IGisProductLocator gisproductLocator, IAssetRegisterGisFacade assetRegisterGisFacade)
        {
            PresenterCollection = new List<IGisPresenter>();

            _gisProductLocator = gisproductLocator;
            _assetRegisterGisFacade = assetRegisterGisFacade;
            InitializeGis();

        }

        public GisController(IGisProductLocator gisproductLocator)
        {
            PresenterCollection = new List<IGisPresenter>();

            _gisProductLocator = gisproductLocator;
            InitializeGis();
        }

        public void Dispose()
        {
            // Unsubscribe from any events
            if (PresenterCollection != null)
            {
                // Unhooking the forwarding handler stops presenters that are still referenced
                // elsewhere from raising this controller's event; the presenters are not disposed
                // here.
                this.PresenterCollection.ForEach(gisPresenter => gisPresenter.AssetSelectedInWorkManagementEventFired -= GisPresenterAssetSelectedInWorkManagementEventFired);

                PresenterCollection.Clear();
            }
        }
    
    public void InitializeGis()
    {
      // Uses whatever list the locator already holds; this method does not reload plugins itself.
      List<IGisPlugin> plugins = _gisProductLocator.GetPlugins();
      if (plugins.Count == 0)
        return;

      // One unit of work is shared by all plugins while they create their providers, and it is
      // disposed once the loop ends.
      using (
        UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
      {
        foreach (IGisPlugin plugin in plugins)
        {
          this.AddProductInstances(plugin, uow);
        }
      }
    }

    public void RefreshGis()
    {
      // Each old presenter is unhooked and disposed before the list is cleared, so none keeps
      // forwarding events once its replacement exists.
      this.PresenterCollection.ForEach(gisPresenter =>
      {gisPresenter.AssetSelectedInWorkManagementEventFired -= GisPresenterAssetSelectedInWorkManagementEventFired;
      gisPresenter.Dispose();});
      PresenterCollection.Clear();

      // Rebuilds the locator's plugin list so that newly enabled or installed plugins are
      // included.
      this._gisProductLocator.RefreshGisPlugins();
      List<IGisPlugin> plugins = _gisProductLocator.GetPlugins();
      if (plugins.Count == 0)
        return;

      using (
        UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
      {
        foreach (IGisPlugin plugin in plugins)
        {
          this.AddProductInstances(plugin, uow);
        }
      }
    }


        public void AddProductInstances(IGisPlugin plugin, UnitOfWork uow)
        {
            if (plugin == null)
                return;

            GisPresenter gisPresenter;

            foreach (IGISProvider provider in plugin.GetGISProviders(uow))
            {
                // A provider that is not viewable gets no presenter and is disposed at once.
                if (provider.IsViewable)
                {
                    // The facade is assigned before the presenter is built from this provider.
                    provider.AssetRegisterGisFacade = _assetRegisterGisFacade;

                    gisPresenter = new GisPresenter(provider, this._assetRegisterService, _assetNavigationService, _assetSearchService, this._gisProductLocator);
                    gisPresenter.AssetSelectedInWorkManagementEventFired += GisPresenterAssetSelectedInWorkManagementEventFired;
                    PresenterCollection.Add(gisPresenter);
                }
                else
                {
                    provider.Dispose();
                }
            }
        }

        private void GisPresenterAssetSelectedInWorkManagementEventFired(AggregateGenericAssetInfo assetInfo  )
        {
            // The null check skips the call when no one has subscribed.
            if (AssetSelectedInWorkManagementEventFired != null)
            {
                AssetSelectedInWorkManagementEventFired(assetInfo);
            }
        }

        public IGisProductLocator ProductLocator { get { return _gisProductLocator; } }

    public void GotoAsset(string assetCategory, string assetId)
    {

      foreach (IGisPresenter gisPresenter in this.PresenterCollection)
      {
        gisPresenter.SelectedAsset(assetCategory, assetId);
      }

      // Every presenter is still called with empty values, but the remembered asset changes only
      // when both are given. For example, GotoAsset("Roads", "") leaves the previous category and
      // id in place for RefreshSelectedAsset.
      if (!string.IsNullOrEmpty(assetCategory) && !string.IsNullOrEmpty(assetId))
      {
        this.CurrentAssetCategory = assetCategory;
        this.CurrentAssetId = assetId;
      }
    }

    public void GotoMultipleAssets(string assetCategory, List<string> assetIds)
    {
      foreach (IGisPresenter gisPresenter in this.PresenterCollection)
      {
        gisPresenter.SelectedMultipleAssets(assetCategory, assetIds);
      }
    }

    public void RefreshSelectedAsset(string presenterName, string assetCategoryName)
    {
      // The category is overwritten even when no presenter matches, so a later refresh uses this
      // category together with the old id.
      this.CurrentAssetCategory = assetCategoryName;
      // Find returns the first presenter whose DisplayName exactly matches, or null when none
      // does.
      IGisPresenter gisPresenter = this.PresenterCollection.Find(foo => foo.DisplayName.Equals(presenterName));
      if (gisPresenter != null && !string.IsNullOrEmpty(CurrentAssetId) && !string.IsNullOrEmpty(CurrentAssetCategory))
      {
        gisPresenter.SelectedAsset(CurrentAssetCategory, CurrentAssetId);
      }

    }
  }
}

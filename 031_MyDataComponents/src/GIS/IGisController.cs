/*
 * Declares a disposable GIS controller that holds settable lists of presenters and plugins. It
 * moves maps to one or many assets by category and id. It raises events when the product
 * collection changes or when work management selects an asset.
 */
using System;
using System.Collections.Generic;
using MyData.GIS;
using System.Windows.Forms;

namespace MyData.Components.GIS
{    
    public delegate void ProductsCollectionChanged(object sender, EventArgs e);    
    public interface IGisController : IDisposable
    {
        void InitializeGis();
        void RefreshGis();       
        List<IGisPresenter> PresenterCollection { get; set; }
        void GotoAsset(string assetCategory, string assetId);
        void GotoMultipleAssets(string assetCategory, List<string> assetIds);
        event ProductsCollectionChanged ProductsCollectionChanged;
        event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;
        List<IGisPlugin> Plugins { get; set; }
        void RefreshSelectedAsset(string presenterName, string assetCategoryName);
    }
}

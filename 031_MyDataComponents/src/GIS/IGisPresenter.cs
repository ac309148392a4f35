/*
 * Declares one disposable map view with a display name, a hosted UserControl, a settable provider
 * and an Initialize call. It takes single or multiple asset selections and raises reverse-link and
 * work-management selection events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MyData.GIS;

namespace MyData.Components.GIS
{
    public interface IGisPresenter : IDisposable
    {        
        event ReverseLinkEventHandler ReverseLinkExecuted;       
        event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;
        void SelectedAsset(string assetCategory, string assetId);
        void SelectedMultipleAssets(string assetCategory, List<string> assetIds);
        string DisplayName { get; }
        UserControl MapControl { get; }
        IGISProvider Provider { get; set; }
        void Initialize();
    }
}

/*
 * Contract for a pluggable map provider. Callers read its display settings, attach an
 * asset-register facade, set and read map layers, ask it to highlight assets or move to GPS
 * coordinates, and host the control returned by GetControl. The provider reports layer, zoom,
 * reverse-link, asset-selection and asset-details changes back through its events. It extends
 * IDisposable, so its owner should dispose it once it is no longer needed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using DevExpress.Xpo;


namespace MyData.GIS
{
    /// <summary>
    /// This interface is used to inject an implementation of the gis plug-in at runtime. 
    /// </summary>
    public interface IGISProvider:IDisposable
    {
        string DisplayName { get; set; }
        bool IsIntegration { get; set; }
        Image Thumbnail { get; set; }
        bool IsViewable { get; set; }
        IAssetRegisterGisFacade AssetRegisterGisFacade { get; set; }
        event NotifyLayersChanged notifyLayersChanged;
        int InstanceID { get; set; }
        event ReverseLinkEventHandler ReverseLinkExecuted;
        event MapZoomValueChangedEvent mapZoomValueChanged;
        event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;
        event NotifyAssetDetailsViewEvent AssetDetailsViewEvent;
        void GotoGPSCoordinates(string latitude, string longitude);
        void SetMapLayers(List<Layer> layers);
        void HighlightSelectedAssetIntegration(string AssetCategory, string AssetID);
        void HighlightSelectedAsset(string assetCategory, string assetID);
        void HighlightSelectedAssetList(string assetCategory, List<string> assetIDs);
        void InitialiseMap();
        List<Layer> GetMapLayers();
        string GetAssetCategoryMapping(string gisLayer);
        UserControl GetControl();

    }
}

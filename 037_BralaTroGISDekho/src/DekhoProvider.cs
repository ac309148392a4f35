/*
 * Drives one Dekho map source inside the host GIS framework. It owns an embedded browser control,
 * loads the map page into it, and turns an asset selection in the host into either a browser
 * navigation or an external dekho: link opened by the shell. Each operation opens its own
 * short-lived unit of work and reloads the stored product instance by InstanceID, so InstanceID
 * must be set before any of them runs, and nothing is cached between calls. Asset categories are
 * translated to a Dekho system and layer through the first matching category mapping of that
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using MyData.GIS.Dekho;
using log4net;
using System.ComponentModel;
using System.Drawing;

namespace MyData.GIS.Dekho
{
    public class DekhoProvider : IGISProvider
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(DekhoProvider));
        /// <summary>
        /// Created together with the provider and handed out by GetControl. Dispose disposes it and
        /// clears it to null, so no member that uses it may run after Dispose.
        /// </summary>
        private DekhoUserControl _mapControl = new DekhoUserControl();
        
        public event NotifyLayersChanged notifyLayersChanged;
        public event ReverseLinkEventHandler ReverseLinkExecuted;
        public event MapZoomValueChangedEvent mapZoomValueChanged;
        public event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;
        public event NotifyAssetDetailsViewEvent AssetDetailsViewEvent;
		#region IGISProvider

        public void Dispose()
        {
            if (_mapControl != null)
            {
                _mapControl.Dispose();
            }
            _mapControl = null;
        }

        public string DisplayName { get; set; }

        public bool IsIntegration { get; set; }

        public Image Thumbnail { get; set; }

        public bool IsViewable { get; set; }

        public int InstanceID { get; set; }

        public IAssetRegisterGisFacade AssetRegisterGisFacade { get; set; }

        public System.Windows.Forms.UserControl GetControl()
        {
            return _mapControl;
        }

        public void InitialiseMap()
        {
            using (UnitOfWork uOW = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                // Expects a stored instance with this key. GetObjectByKey yields null otherwise,
                // and reading ServerURL on the next line would then throw; the same holds for
                // every lookup below.
                DekhoProductInstance gisProductInstance = uOW.GetObjectByKey<DekhoProductInstance>(InstanceID);
                logger.Debug("Attempting to initialize map at URL: " + gisProductInstance.ServerURL);
                _mapControl.InitializeMapLayer(gisProductInstance.ServerURL);
            }
        }

        public List<Layer> GetMapLayers()
        {
            return new List<Layer>();
        }

        public void GotoGPSCoordinates(string latitude, string longitude)
        {
        }

        public void SetMapLayers(List<Layer> layers)
        {
        }

        public string GetAssetCategoryMapping(string gisLayer)
        {
            using (DevExpress.Xpo.UnitOfWork uOW = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                DekhoProductInstance gisProductInstance = uOW.GetObjectByKey<DekhoProductInstance>(InstanceID);

                // Returns the category of the first mapping whose layer name equals gisLayer,
                // using a case-sensitive comparison and skipping mappings with no layer. With no
                // match the result is an empty string.
                foreach (DekhoAssetCategoryMapping mapping in gisProductInstance.AssetCategoryMappings.Where(mapping => mapping.LayerName != null && mapping.LayerName.Equals(gisLayer)))
                {
                    return mapping.AssetCategory;
                }
                return string.Empty;
            }
        }

        public void HighlightSelectedAssetIntegration(string assetCategory, string assetID)
        {
            using (DevExpress.Xpo.UnitOfWork uOW = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                DekhoProductInstance gisProductInstance = uOW.GetObjectByKey<DekhoProductInstance>(InstanceID);

                // With no server address nothing is launched, because the link below needs that
                // address as its dekhourl value.
                if (string.IsNullOrEmpty(gisProductInstance.ServerURL))
                {
                    return;
                }

                string externalSystemName = string.Empty;
                string uri = string.Empty;
                // Only the first mapping for the category is used. Its external system name and
                // layer name feed the link.
                foreach (var mapping in gisProductInstance.AssetCategoryMappings.Where(mapping => mapping.AssetCategory.Equals(assetCategory)))
                {
                    externalSystemName = mapping.ExternalSystemName;
                    uri = mapping.LayerName;
                    break;
                }
                // If the system name, layer, asset ID or server address is empty, this bare prefix
                // is what gets started below.
                string searchUrl = "dekho:dekho?action=selection&system=";
                // Leading commas are dropped from assetID before it is encoded. ServerURL goes in
                // unencoded as the last parameter.
                if (!string.IsNullOrEmpty(externalSystemName) && !string.IsNullOrEmpty(uri)
                    && !string.IsNullOrEmpty(assetID) && !string.IsNullOrEmpty(gisProductInstance.ServerURL))
                {
                    // For example, system "Sys", layer "Pipes" and ID "12" give
                    // "...system=Sys&layer=Pipes&ids=12&dekhourl=" plus the server address. The
                    // three values are URL-encoded, so an "&" or "#" in them stays in its value.
                    searchUrl = searchUrl + Uri.EscapeDataString(externalSystemName) + "&layer=" + Uri.EscapeDataString(uri) + "&ids=" +
                                   Uri.EscapeDataString(assetID.TrimStart(new char[] { ',' })) + "&dekhourl=" + gisProductInstance.ServerURL;
                }
                logger.Debug("Attempting to select asset(s) from map at URL: " + searchUrl);
                if (!string.IsNullOrEmpty(searchUrl))
                {
                    try
                    {
                        // Process.Start hands the dekho: URI to the shell, which opens whatever
                        // handler is registered for that scheme.
                        Process.Start(searchUrl);
                    }
                    catch (Win32Exception we)
                    {
                        // Any Win32Exception ends the method without rethrowing, but only this one
                        // error code is logged.
                        if (we.ErrorCode == -2147467259)
                        {
                            logger.Debug(we.Message);
                        }
                        return;
                    }
                    catch (Exception e)
                    {
                        logger.Debug(e.Message);
                        return;
                    }
                    logger.Debug("Integration link to URL: " + searchUrl);
                }
            }
        }

        public void HighlightSelectedAsset(string assetCategory, string assetID)
        {
            // Wraps the single ID in a one-item list, so both entry points share one URL builder.
            HighlightSelectedAssetList(assetCategory, new List<string>(new String[] { assetID }));
        }

        public void HighlightSelectedAssetList(string assetCategory, List<string> assetIDs)
        {
            using (DevExpress.Xpo.UnitOfWork uOW = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                DekhoProductInstance gisProductInstance = uOW.GetObjectByKey<DekhoProductInstance>(InstanceID);

                if (string.IsNullOrEmpty(gisProductInstance.ServerURL))
                {
                    return;
                }

                string externalSystemName = string.Empty;
                string uri = string.Empty;
                foreach (var mapping in gisProductInstance.AssetCategoryMappings.Where(mapping => mapping.AssetCategory.Equals(assetCategory)))
                {
                    externalSystemName = mapping.ExternalSystemName;
                    uri = mapping.LayerName;
                    break;
                }
                // Without a matching mapping or any IDs, the browser is sent to the bare server
                // address.
                string searchUrl = gisProductInstance.ServerURL;
                if (!string.IsNullOrEmpty(externalSystemName) && !string.IsNullOrEmpty(uri) && assetIDs != null && assetIDs.Count > 0)
                {
                    // Each ID is encoded and the IDs are joined with commas; the empty seed leaves
                    // a leading comma, which the next line strips. IDs "12" and "a b" give
                    // ",12,a%20b" and then "12,a%20b". For system Sys and layer Pipes the URL then
                    // becomes ServerURL plus
                    // "?externalapplication=Sys&externallayer=Pipes&externalids=12,a%20b".
                    string ids = assetIDs.Aggregate("", (current, assetID) => current + "," + Uri.EscapeDataString(assetID));
                    ids = ids.TrimStart(new char[] { ',' });
                    searchUrl = searchUrl + "?externalapplication=" + Uri.EscapeDataString(externalSystemName) + "&externallayer=" + Uri.EscapeDataString(uri) + "&externalids=" + ids;
                }
                logger.Debug("Attempting to select asset(s) from map at URL: " + searchUrl);
                // Unlike the dekho: link path, selection here happens inside the embedded browser
                // rather than in an external process.
                _mapControl.SelectAsset(searchUrl);
            }
        }
		#endregion
    }
}

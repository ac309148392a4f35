/*
 * Embeds the IntraMaps map control and drives it from the asset register. Each call opens its own
 * unit of work, loads the product instance by InstanceID and reads its asset-category mappings to
 * turn a category into a layer alias, or a layer alias back into a category. Highlighting selects
 * the asset on the control, and the initialized flag makes sure the instance is handed over only
 * on the first call after construction or InitialiseMap. A reverse link raised by the control is
 * checked against the mappings and the register before ReverseLinkExecuted is raised. An
 * integration request builds a link URL and hands it to the system to open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using log4net;

namespace MyData.GIS.IntraMaps
{
    /// <summary>
    /// Hosts the embedded IntraMaps map control and resolves asset categories to map layers through
    /// the mappings stored on the product instance identified by InstanceID.
    /// </summary>
    public class IntraMapsEmbeddedProvider : IGISProvider
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(IntraMapsEmbeddedProvider));

        private IntraMapsEmbeddedMapControl _mapControl;
        /// <summary>
        /// False until the control has been given the instance, through SelectAsset or
        /// InitializeMap; InitialiseMap sets it back to false.
        /// </summary>
        private bool initialized;
        private bool _isIntegration = true;
        private bool _isViewable = true;

        public IntraMapsEmbeddedProvider()
        {
            _mapControl = new IntraMapsEmbeddedMapControl();
            // Dispose removes this handler before it disposes the control.
            _mapControl.reverseLinkeEventFired += ReverseLinkFired;
        }

        public event NotifyLayersChanged notifyLayersChanged;

        public event ReverseLinkEventHandler ReverseLinkExecuted;

        public event MapZoomValueChangedEvent mapZoomValueChanged;

        public event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;

        public event NotifyAssetDetailsViewEvent AssetDetailsViewEvent;

        public string DisplayName { get; set; }

        public bool IsIntegration
        {
            get { return _isIntegration; }
            set { _isIntegration = value; }
        }

        public Image Thumbnail { get; set; }

        public bool IsViewable
        {
            get { return _isViewable; }
            set { _isViewable = value; }
        }

        public int InstanceID { get; set; }

        public IAssetRegisterGisFacade AssetRegisterGisFacade { get; set; }

        public void Dispose()
        {
            if (_mapControl != null)
            {
                _mapControl.reverseLinkeEventFired -= ReverseLinkFired;
                _mapControl.Dispose();
            }
            _mapControl = null;
        }

        private IntraMapsEmbeddedProductInstance GetInstance(UnitOfWork uow)
        {
            return uow.GetObjectByKey<IntraMapsEmbeddedProductInstance>(InstanceID);
        }

        /// <summary>
        /// The asset picked on the map goes on to the asset register only when its layer alias maps
        /// to a category and the register holds the asset.
        /// </summary>
        private void ReverseLinkFired(object sender, ReverseLinkEventHandlerArgs args)
        {
            // The map reports a layer alias in AssetCategory, so it is translated to a category
            // first; an empty result means no mapping names that layer.
            string assetCategory = GetAssetCategoryMapping(args.AssetCategory);
            // The check short-circuits, so FindAsset is never called for an unmapped layer.
            if (string.IsNullOrEmpty(assetCategory) || AssetRegisterGisFacade.FindAsset(assetCategory, args.AssetId).Count == 0)
            {
                return;
            }
            // Copying the delegate to a local means a subscriber leaving between the null check
            // and the call cannot cause a null call.
            ReverseLinkEventHandler handler = ReverseLinkExecuted;
            if (handler != null)
            {
                handler(this, new ReverseLinkEventHandlerArgs(args.AssetCategory, args.AssetId));
            }
        }

        /// <summary>
        /// The layer alias of the category; the last mapping found wins.
        /// </summary>
        private static string GetLayerAlias(IntraMapsEmbeddedProductInstance instance, string assetCategory)
        {
            string layerAlias = string.Empty;
            // Example: mappings (Pipe, L1) and (Pipe, L2) give "L2"; no mapping for the category
            // gives an empty string.
            foreach (IntraMapsEmbeddedAssetCategoryMapping mapping in instance.AssetCategoryMappings.Where(m => m.AssetCategory == assetCategory))
            {
                layerAlias = mapping.LayerAlias;
            }
            return layerAlias;
        }

        public void HighlightSelectedAsset(string assetCategory, string assetID)
        {
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                IntraMapsEmbeddedProductInstance instance = GetInstance(uow);
                string layerAlias = GetLayerAlias(instance, assetCategory);

                if (!string.IsNullOrEmpty(layerAlias) && !string.IsNullOrEmpty(assetID))
                {
                    // The first call after construction or InitialiseMap passes the instance so
                    // the control can load the map; later calls pass null, so the control receives
                    // the instance only once.
                    _mapControl.SelectAsset(layerAlias, assetID, initialized ? null : instance);
                    initialized = true;
                }
                else if (!initialized)
                {
                    _mapControl.InitializeMap(instance);
                    initialized = true;
                }
            }
        }

        public void HighlightSelectedAssetList(string assetCategory, List<string> assetIDs)
        {
            if (assetIDs == null || assetIDs.Count == 0)
            {
                return;
            }
            if (assetIDs.Count > 1)
            {
                // The Tag records the message for the host, and only the first ID is highlighted.
                _mapControl.Tag = MessageResource.MultipleSelectionNotSupported;
            }
            // An empty category skips highlighting altogether, even for the first ID.
            if (!string.IsNullOrEmpty(assetCategory))
            {
                HighlightSelectedAsset(assetCategory, assetIDs[0]);
            }
        }

        public void InitialiseMap()
        {
            // Reset before loading so that the next highlight passes the instance to the control
            // again.
            initialized = false;
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                _mapControl.InitializeMap(GetInstance(uow));
            }
        }

        /// <summary>
        /// Opens the IntraMaps application of the integration link on the asset.
        /// </summary>
        public void HighlightSelectedAssetIntegration(string assetCategory, string assetId)
        {
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                IntraMapsEmbeddedProductInstance instance = GetInstance(uow);
                string url = instance.ApplicationUrlLink + string.Format("?project={0}&module={1}&layer={2}&mapkey={3}",
                    instance.ProjectNameLink, instance.ModuleNameLink,
                    Uri.EscapeDataString(GetLayerAlias(instance, assetCategory)), Uri.EscapeDataString(assetId ?? string.Empty));
                // A failure to start is logged at debug level and not rethrown, so the success
                // line is written only when Process.Start returns.
                try
                {
                    Process.Start(url);
                    logger.Debug("Integration link to URL: " + url);
                }
                catch (Exception ex)
                {
                    logger.Debug(ex.Message);
                }
            }
        }

        /// <summary>
        /// This provider exposes no layers: it returns a new empty list on each call.
        /// </summary>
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

        /// <summary>
        /// The category of the first mapping with this layer alias, or an empty string.
        /// </summary>
        public string GetAssetCategoryMapping(string gisLayer)
        {
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                IntraMapsEmbeddedAssetCategoryMapping mapping = GetInstance(uow).AssetCategoryMappings.FirstOrDefault(m => m.LayerAlias == gisLayer);
                return mapping == null ? "" : mapping.AssetCategory;
            }
        }

        public UserControl GetControl()
        {
            return _mapControl;
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.ExtendedWebBrowser;
using DevExpress.Xpo;
using log4net;
using MyData.Util;

namespace MyData.GIS.IFM
{
    /// <summary>
    /// The IFM eMap provider. The map is the instance's application page on its server (ServerUrl
    /// followed by AppicationPage), shown in the embedded browser or, for integration, by the
    /// system. An asset is shown through its category's mapping: the page is asked for the
    /// mapping's layer (LayerAlias) with the asset ID as the value of the mapping's query parameter
    /// (QueryParameterName). As with Exponare, one asset is shown at a time.
    /// </summary>
    public class IFMProvider : IGISProvider, IDisposable
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(IFMProvider));

        private UserControl _mapControl = new UserControl();
        private readonly ExtendedWebBrowser _webBrowser = new ExtendedWebBrowser { Dock = DockStyle.Fill };

        public IFMProvider()
        {
            _webBrowser.ScriptErrorsSuppressed = MDConstants.EnableScriptErrorsSuppressed;
            _mapControl.Controls.Add(_webBrowser);
        }

        public string DisplayName { get; set; }
        public bool IsIntegration { get; set; }
        public Image Thumbnail { get; set; }
        public bool IsViewable { get; set; }
        public int InstanceID { get; set; }
        public IAssetRegisterGisFacade AssetRegisterGisFacade { get; set; }

        public event NotifyLayersChanged notifyLayersChanged;
        public event ReverseLinkEventHandler ReverseLinkExecuted;
        public event MapZoomValueChangedEvent mapZoomValueChanged;
        public event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;
        public event NotifyAssetDetailsViewEvent AssetDetailsViewEvent;

        public UserControl GetControl()
        {
            return _mapControl;
        }

        public void Dispose()
        {
            if (_mapControl != null)
            {
                _mapControl.Dispose();
            }
            _mapControl = null;
        }

        /// <summary>
        /// Shows the application page with nothing selected.
        /// </summary>
        public void InitialiseMap()
        {
            Navigate(GenerateQueryUri(null, null));
        }

        public void HighlightSelectedAsset(string assetCategory, string assetID)
        {
            Navigate(GenerateQueryUri(assetCategory, assetID));
        }

        /// <summary>
        /// Only the first asset is shown; the control's Tag then says that multiple selection is
        /// not supported.
        /// </summary>
        public void HighlightSelectedAssetList(string assetCategory, List<string> assetIDs)
        {
            if (assetIDs == null || assetIDs.Count == 0)
            {
                return;
            }
            if (assetIDs.Count > 1)
            {
                _mapControl.Tag = MessageResource.MultipleSelectionNotSupported;
            }
            HighlightSelectedAsset(assetCategory, assetIDs[0]);
        }

        /// <summary>
        /// Opens the asset's page with the program the system has for the address.
        /// </summary>
        public void HighlightSelectedAssetIntegration(string assetCategory, string assetID)
        {
            Uri query = GenerateQueryUri(assetCategory, assetID);
            if (query == null)
            {
                return;
            }
            logger.Debug("Attempting to open: " + query);
            try
            {
                Process.Start(query.ToString());
            }
            catch (Win32Exception e)
            {
                logger.Debug(e.Message);
            }
        }

        private void Navigate(Uri uri)
        {
            if (uri == null)
            {
                return;
            }
            logger.Debug("Attempting to navigate to: " + uri);
            _webBrowser.Navigate(uri);
        }

        /// <summary>
        /// The application page, for the asset when its category has a mapping with a layer and a
        /// query parameter; null when the instance's address is no absolute URI.
        /// </summary>
        private Uri GenerateQueryUri(string assetCategory, string assetID)
        {
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                IFMProductInstance instance = uow.GetObjectByKey<IFMProductInstance>(InstanceID);
                string address = instance.ServerUrl + instance.AppicationPage;
                IFMAssetCategoryMapping mapping = instance.AssetCategoryMappings.FirstOrDefault(m => m.AssetCategory == assetCategory);
                if (mapping != null && !string.IsNullOrEmpty(mapping.LayerAlias) && !string.IsNullOrEmpty(mapping.QueryParameterName) && !string.IsNullOrEmpty(assetID))
                {
                    address += string.Format("?layer={0}&{1}={2}", Uri.EscapeDataString(mapping.LayerAlias),
                                             Uri.EscapeDataString(mapping.QueryParameterName), Uri.EscapeDataString(assetID));
                }
                Uri query;
                if (!Uri.TryCreate(address, UriKind.Absolute, out query))
                {
                    logger.Debug("Invalid URI format exception,the invalid URI is " + address);
                }
                return query;
            }
        }

        /// <summary>
        /// The category of the first mapping of the layer alias; empty when none maps it.
        /// </summary>
        public string GetAssetCategoryMapping(string gisLayer)
        {
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                IFMProductInstance instance = uow.GetObjectByKey<IFMProductInstance>(InstanceID);
                IFMAssetCategoryMapping mapping = instance.AssetCategoryMappings.FirstOrDefault(m => m.LayerAlias == gisLayer);
                return mapping == null ? "" : mapping.AssetCategory;
            }
        }

        public List<Layer> GetMapLayers()
        {
            return new List<Layer>();
        }

        public void SetMapLayers(List<Layer> layers)
        {
        }

        public void GotoGPSCoordinates(string latitude, string longitude)
        {
        }
    }
}

/*
 * Do-nothing IGISProvider. Its auto-properties store whatever is assigned, its action methods and
 * Dispose are empty, and its queries return an empty layer list, an empty mapping or a new empty
 * UserControl. No member raises any of its events. An owner can therefore call any provider member
 * on it without a null check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;


namespace MyData.GIS
{
    public class NullProvider : IGISProvider
    {
        #region IGISProvider Members

        public string DisplayName
        {
            get;
            set;
        }

        public bool IsIntegration
        {
            get;
            set;
        }

        public Image Thumbnail
        {
            get;
            set;
        }

        public bool IsViewable
        {
            get;
            set;
        }

        public IAssetRegisterGisFacade AssetRegisterGisFacade { get; set; }

        public int InstanceID { get; set; }
              
        /// <summary>
        /// Neither GetGISControl overload is part of IGISProvider; both return a new empty control
        /// on each call, and the flag passed to the second is ignored.
        /// </summary>
        public UserControl GetGISControl()
        {
            return new UserControl();
        }

        public UserControl GetGisControl(bool isWorkManagementView)
        {
            return new UserControl();
        }

        #region IDisposable Members

        public void Dispose()
        {

        }

        #endregion

        public event NotifyLayersChanged notifyLayersChanged;

        public event ReverseLinkEventHandler ReverseLinkExecuted;

        public event MapZoomValueChangedEvent mapZoomValueChanged;

        public event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;

        public void HighlightSelectedAsset(string assetCategory, string assetID)
        {
            
        }

        public void HighlightSelectedAssetList(string assetCategory, List<string> assetIDs)
        {
            
        }

        public void InitialiseMap()
        {

        }

        /// <summary>
        /// A new list is built on each call, so a caller that adds to it changes no state here.
        /// </summary>
        public List<Layer> GetMapLayers()
        {
            return new List<Layer>();
        }

        public event NotifyAssetDetailsViewEvent AssetDetailsViewEvent;


        public void GotoGPSCoordinates(string latitude, string longitude)
        {

        }

        /// <summary>
        /// This parameterless overload is outside the interface; the interface's SetMapLayers takes
        /// a list and, below, also does nothing.
        /// </summary>
        public void SetMapLayers()
        {
            
        }

        public void SetMapLayers(List<Layer> layers)
        {
            
        }

        /// <summary>
        /// Returns the same empty string for every layer name.
        /// </summary>
        public string GetAssetCategoryMapping(string gisLayer)
        {
            return "";
        }

        public void HighlightSelectedAssetIntegration(string AssetCategory, string AssetID)
        {

        }

        #region IGISProvider Members


        public UserControl GetControl()
        {
            return new UserControl();
        }


        #endregion

        #endregion
    }
   
}

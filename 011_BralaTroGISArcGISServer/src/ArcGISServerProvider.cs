using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Xpo;
using Cysalix.Common.Util;
using log4net;
namespace MyData.GIS.ArcGISServer
{
    /// <summary>
    /// Each provider owns one MapControl for its lifetime; all GetGISControl overloads hand back
    /// that same instance.
    /// </summary>
    public class ArcGISServerProvider : IGISProvider, IDisposable
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ArcGISServerProvider));

        #region Variables
        /// <summary>
        /// The map user control
        /// </summary>
        private MapControl _mapControl = new MapControl();
        #endregion
        #region Events

        public event NotifyLayersChanged notifyLayersChanged;
        public event ReverseLinkEventHandler ReverseLinkExecuted;
        public event MapZoomValueChangedEvent mapZoomValueChanged;

        public event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;

        /// <summary>
        /// This event is fired when an asset is selected in the
        /// </summary>
        public event NotifyAssetDetailsViewEvent AssetDetailsViewEvent;

        #endregion

        #region IGISProvider Members

        #region Methods
        public void GotoGPSCoordinates(string latitude, string longitude)
        {

        }

        #endregion
        public UserControl GetGISControl()
        {
            return this._mapControl;
        }

        public UserControl GetGISControl(bool isWorkManagementView)
        {
            return this._mapControl;
        }

        public UserControl GetControl()
        {
            return this._mapControl;
        }

        #region Methods

        /// <summary>
        /// Disposes the contents of the GIS
        /// </summary>
        public void Dispose()
        {
            if (_mapControl != null)
            {
                _mapControl.Dispose();
            }
            // Cleared after disposing so a second Dispose call skips the disposed control; any
            // later use of the control fails with a null reference.
            this._mapControl = null;
        }

        /// <summary>
        /// Loads the map for the server URL of the product instance
        /// </summary>
        public void InitialiseMap()
        {
            // The instance is loaded fresh on each call from InstanceID, which must be set first;
            // an unknown ID leaves prodInst null and the next line throws.
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ArcGISServerProductInstance prodInst = uow.GetObjectByKey<ArcGISServerProductInstance>(this.InstanceID);
                logger.Debug("Attempting to initialize map with server URL: " + prodInst.ServerURL);
                this._mapControl.InitializeMapLayer(prodInst.ServerURL);
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the display name of the product instance
        /// The valid types are 'String']
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets a flag denoting whether to show in the integration popup or the map icon
        /// The valid types are 'Boolean']
        /// </summary>
        public bool IsIntegration { get; set; }

        /// <summary>
        /// Gets or sets the product thumbnail image
        /// The valid types are 'Image']
        /// </summary>
        public Image Thumbnail { get; set; }

        /// <summary>
        /// Gets or sets a boolean determining whether the product instance is viewable
        /// This is used to determine wether the product should show up in the "Available Map Layers' menu item on the Map View
        /// </summary>
        public bool IsViewable { get; set; }

        /// <summary>
        /// Gets or sets the instance id used to get the instance from the database
        /// The valid types are 'Int32']
        /// <remarks>
        /// Use this to get all other details
        /// </remarks>
        public Int32 InstanceID { get; set; }

        /// <summary>
        /// Gets or sets the asset register gis facade that is consuming this gis provider
        /// </summary>
        public IAssetRegisterGisFacade AssetRegisterGisFacade { get; set; }
        #endregion


        #region Public Methods
        public List<Layer> GetMapLayers()
        {
            List<Layer> listLayers = new List<Layer>();
            return listLayers;
        }

        public void SetMapLayers(List<Layer> layers)
        {
        }

        /// <summary>
        /// Returns the mapped asset category based on the GIS Feature Class that is the input
        /// </summary>
        /// <param name="gisLayer">The current GIS Feature class/param>
        /// <returns>The correct asset category</returns>
        public String GetAssetCategoryMapping(String gisLayer)
        {
            //QUERY PRODUCT INSTANCE IN DB
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                // Returns the category of the first mapping whose LayerID matches; an empty string
                // means no mapping was found.
                ArcGISServerProductInstance prodInst = (ArcGISServerProductInstance)uow.GetObjectByKey(typeof(ArcGISServerProductInstance), this.InstanceID);
                foreach (ArcGISServerAssetCategoryMapping assetMapping in prodInst.AssetCategoryMappings)
                {
                    // Throws if a stored mapping has a null LayerID.
                    if (assetMapping.LayerID.Equals(gisLayer))
                    {
                        return assetMapping.ArcGISAssetCategory;
                    }
                }
            }
            return "";
        }

        public void HighlightSelectedAssetIntegration(String AssetCategory, String AssetID)
        {
            //NOT USED FOR ARC INTEGRATION
        }

        public void HighlightSelectedAsset(String assetCategory, String assetID)
        {
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                // The loaded instance is not used here; HighlightSelectedAssetList loads it again
                // in its own unit of work.
                ArcGISServerProductInstance prodInst = (ArcGISServerProductInstance)uow.GetObjectByKey(typeof(ArcGISServerProductInstance), this.InstanceID);
                List<String> assetIDs = new List<String>();
                assetIDs.Add(assetID);
                HighlightSelectedAssetList(assetCategory, assetIDs);
            }
        }

        public void HighlightSelectedAssetList(String assetCategory, List<String> assetIDs)
        {
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ArcGISServerProductInstance prodInst = (ArcGISServerProductInstance)uow.GetObjectByKey(typeof(ArcGISServerProductInstance), this.InstanceID);
                // When several mappings share the category, the last one wins, because the loop
                // does not break.
                String layerID = "0";//if no asset cat mapping just use 0 as default
                // With no mapping the field stays empty and the filter starts with " in (", which
                // the map service is unlikely to accept.
                String fieldId = "";
                foreach (ArcGISServerAssetCategoryMapping assetMapping in prodInst.AssetCategoryMappings)
                {
                    // Throws if a stored mapping has a null ArcGISAssetCategory.
                    if (assetMapping.ArcGISAssetCategory.Equals(assetCategory))
                    {
                        layerID = assetMapping.LayerID;
                        fieldId= assetMapping.FieldId;
                    }
                }
                // query string for multiple values
                StringBuilder builder = new StringBuilder();
                int i = 0;
                builder.Append(fieldId+" in (");
                foreach (String assetID in assetIDs)
                {
                    builder.Append("'");

                    // A null ID appends nothing and becomes the empty literal ''.
                    builder.Append(assetID == null ? null : assetID.Replace("'", "''"));

                    builder.Append("'");

                    // Stops before the last comma so the list has no trailing separator. An empty
                    // list gives "FieldId in ()".
                    if (i == assetIDs.Count - 1)
                    {
                        break;
                    }
                    builder.Append(",");
                    i++;
                }
                builder.Append(")");

                this._mapControl.SelectAssetList(layerID, builder.ToString(), prodInst.ServerURL, false);
            }
        }

        #endregion

        #endregion
    }
}

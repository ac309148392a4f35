/*
 * Connects the application's GIS provider contract to a URL-based map. An asset selection becomes
 * a URL that is either shown in the embedded map user control or handed to the operating system
 * shell. Each URL build, map initialisation or category lookup opens its own short-lived unit of
 * work and loads the product instance keyed by InstanceID. InstanceID, and for URL building
 * AssetRegisterGisFacade, must therefore be set before those calls. The URL itself is formatted by
 * the product instance from the asset's category, ID, unique ID and asset data table. Layer
 * handling is empty: no layers are stored and an empty list is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using log4net;
using MyData.Components;
using MyData.GIS;

namespace MyData.GIS.Generic
{
    /// <summary>
    /// This file contains all the implementation for Interface(IGISProvider)
    /// which will be implemented to all the GIS providers
    /// </summary>
    public class GenericGISProvider : IGISProvider
    {

#region Fields

        /// <summary>
        /// Created together with the provider and handed out by GetControl; after Dispose the field
        /// is null, so GetControl then returns null.
        /// </summary>
        GenericGISUserControl _mapControl = new GenericGISUserControl();

        private static readonly ILog Logger = (ILog)LogManager.GetLogger(typeof(GenericGISProvider));

#endregion

#region Implementation

        public event NotifyLayersChanged notifyLayersChanged;

        public event GIS.ReverseLinkEventHandler ReverseLinkExecuted;

        public event GIS.MapZoomValueChangedEvent mapZoomValueChanged;

        public event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;

        public event NotifyAssetDetailsViewEvent AssetDetailsViewEvent;

        /// <summary>
        /// The null check makes a second Dispose call do nothing.
        /// </summary>
        public void Dispose()
        {
            if (_mapControl != null)
                _mapControl.Dispose();
            _mapControl = null;
        }

        public void GotoGPSCoordinates(string latitude, string longitude)
        {
            return;
        }

        public void SetMapLayers(List<Layer> layers)
        {
            // no map layer in Generic
        }

        /// <summary>
        /// Returns an empty string when either argument is null or empty. Otherwise the unique ID
        /// is passed as text, so a failed lookup yields "0".
        /// </summary>
        private string FormURLString(string assetCategory, string assetID)
        {
            GenericGISProductInstance instance;
            string URLString;

            //Validate the asset info

            if (!string.IsNullOrEmpty(assetCategory) && !string.IsNullOrEmpty(assetID))
            {
                using (UnitOfWork unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
                {
                    instance = unitOfWork.GetObjectByKey<GenericGISProductInstance>(InstanceID);

                    int uniqueId = this.GetUniqueId(assetCategory, assetID);

                    DataTable assetData = AssetRegisterGisFacade.GetAssetData(assetCategory, assetID);

                    URLString = instance.FormURLString(assetCategory, assetID, uniqueId.ToString(), assetData);
                }
            }
            else
            {
                Logger.Debug("Asset Information for URL information is not provided.");
                return string.Empty;
            }
            return URLString;
        }

        /// <summary>
        /// Falls back to 0 when the facade returns null, the "uniqueID" key is absent or its value
        /// is not an integer; for example "42" gives 42 and "A7" gives 0.
        /// </summary>
        private int GetUniqueId(string assetCategory, string assetID)
        {
            int uniqueId = 0;

            Dictionary<string, string> assetDetails = GetAssetInformation(assetCategory, assetID);

            if (assetDetails == null)
            {
                return uniqueId;
            }

            // Dictionary keys are unique, so at most one entry matches, and the loop returns on
            // it.
            foreach (KeyValuePair<string, string> field in assetDetails.Where(field => field.Key == "uniqueID"))
            {
                return int.TryParse(field.Value, out uniqueId) ? uniqueId : 0;
            }

            return uniqueId;
        }

        private Dictionary<string, string> GetAssetInformation(string assetCategory, string assetId = null)
        {
            return AssetRegisterGisFacade.FindAsset(assetCategory,assetId);
        }

        /// <summary>
        /// Integration variant: the URL goes to Process.Start, which opens it through the shell
        /// instead of the embedded control, and an empty URL is logged rather than opened.
        /// </summary>
        public void HighlightSelectedAssetIntegration(string assetCategory, string assetID)
        {
            string URLSearchString;

            URLSearchString = FormURLString(assetCategory, assetID);

            if (!string.IsNullOrEmpty(URLSearchString))
            {
                try
                {
                    Process.Start(URLSearchString);
                }
                catch (System.ComponentModel.Win32Exception exp)
                {
                    // Only a Win32Exception with this exact ErrorCode is logged; any other
                    // Win32Exception returns without a log entry.
                    if (exp.ErrorCode != -2147467259)
                        return;
                    Logger.Error(exp.Message);
                }
                catch (Exception exp)
                {
                    Logger.Error(exp.Message);
                }
            }
            else
            {
                Logger.Error("URL String built from builder is empty. Please check the specified URL.");
            }
        }

        /// <summary>
        /// Unlike the integration variant, there is no empty check here, so an empty URL is still
        /// logged and passed to the map control.
        /// </summary>
        public void HighlightSelectedAsset(string assetCategory, string assetID)
        {
            string URLSearchString;

            URLSearchString = FormURLString(assetCategory, assetID);

            Logger.Debug("Attempting to select asset(s) from map at URL: " + URLSearchString);

            NavigateToUri(URLSearchString);
        }

        /// <summary>
        /// Exceptions from the control are logged and not rethrown, so a failed selection does not
        /// reach the caller.
        /// </summary>
        private void NavigateToUri(string urlSearchString)
        {
            Logger.Debug("Attempting to navigate to: " + urlSearchString);

            try
            {
                _mapControl.SelectAsset(urlSearchString);
            }
            catch (Exception exp)
            {
                Logger.Error(exp.Message);
            }

        }

        /// <summary>
        /// Each ID builds its own URL and makes its own SelectAsset call, in list order.
        /// </summary>
        public void HighlightSelectedAssetList(string assetCategory, List<string> assetIDs)
        {
            foreach (string assetId in assetIDs)
                HighlightSelectedAsset(assetCategory, assetId);
        }

        /// <summary>
        /// Passes the instance's ServerURL to the control; InstanceID must already be set.
        /// </summary>
        public void InitialiseMap()
        {
            using (UnitOfWork unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                GenericGISProductInstance instance = unitOfWork.GetObjectByKey<GenericGISProductInstance>(InstanceID);

                Logger.Debug("Attempting to initialize map at URL: " + instance.ServerURL);

                // Set the URL of the map control
                _mapControl.InitializeMapLayer(instance.ServerURL);
            }
        }

        public List<Layer> GetMapLayers()
        {
            return new List<Layer>();
        }

        /// <summary>
        /// Reverse lookup from a GIS layer name to an asset category. The first mapping whose
        /// MappingItem1 equals gisLayer (case-sensitive string equality) wins, and "" is returned
        /// when none match.
        /// </summary>
        public string GetAssetCategoryMapping(string gisLayer)
        {
            string AssetMapping;

            using (UnitOfWork unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                GenericGISProductInstance instance = unitOfWork.GetObjectByKey<GenericGISProductInstance>(InstanceID);

                foreach (GenericGISAssetCategoryMapping assetMapping in instance.AssetCategoryMappings)
                {
                    if (assetMapping.MappingItem1.Equals(gisLayer))
                    {
                        AssetMapping = assetMapping.AssetCategory;
                        return AssetMapping;
                    }
                }
            }
            return "";
        }       

        public UserControl GetControl()
        {
            return _mapControl;
        }
#endregion

#region Properties

        public string DisplayName { get; set; }

        public bool IsIntegration { get; set; }
       
        public Image Thumbnail { get; set; }

        public bool IsViewable { get; set; }

        /// <summary>
        /// Key of the GenericGISProductInstance loaded by every URL, initialisation and mapping
        /// call.
        /// </summary>
        public int InstanceID { get; set; }

        public IAssetRegisterGisFacade AssetRegisterGisFacade { get; set; }

#endregion

    }
}

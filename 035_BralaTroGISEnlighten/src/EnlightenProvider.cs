/*
 * Implements the GIS provider contract for Enlighten by owning one map control and pointing it at
 * addresses built from the stored product instance. Each highlight or lookup opens its own XPO
 * unit of work, loads the instance by InstanceID and disposes the session afterwards, so
 * InstanceID must be set before these calls. Single and multiple asset highlighting navigate the
 * embedded control. HighlightSelectedAssetIntegration instead hands the address to the operating
 * system to open outside the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Xpo;
using log4net;
using System.Diagnostics;
using MyData.Util;


namespace MyData.GIS.Enlighten
{
    public class EnlightenProvider : IGISProvider, IDisposable
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(EnlightenProvider));
        /// <summary>
        /// The control is created with the provider, and GetControl returns this same control on
        /// every call. After Dispose the field is null.
        /// </summary>
        private EnlightenMapControl _mapControl = new EnlightenMapControl();

        #region IGISProvider Members

 

        public UserControl GetControl()
        {
            return _mapControl;
        }

        public string DisplayName { get; set; }

        public bool IsIntegration { get; set; }

        public System.Drawing.Image  Thumbnail { get; set; }

        public bool  IsViewable { get; set; }

        public int InstanceID { get; set; }

        public IAssetRegisterGisFacade AssetRegisterGisFacade { get; set; }

        public event NotifyLayersChanged notifyLayersChanged;
        public event ReverseLinkEventHandler ReverseLinkExecuted;
        public event MapZoomValueChangedEvent mapZoomValueChanged;
        public event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;

        public void HighlightSelectedAsset(string assetCategory,string assetID)
        {
      

            using (UnitOfWork session = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                // The instance is reloaded from a new session on each call, so mapping or server
                // changes saved elsewhere take effect on the next highlight.
                EnlightenProductInstance instance = session.GetObjectByKey<EnlightenProductInstance>(InstanceID);
                Uri uri = instance.GenerateUri(assetCategory, assetID);
               _mapControl.SelectAsset(uri);

            }

                    }
       
        public void HighlightSelectedAssetList(string assetCategory, List<string> assetIDs)
        {
         
            using (UnitOfWork session = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                EnlightenProductInstance instance = session.GetObjectByKey<EnlightenProductInstance>(InstanceID);
                // The instance joins all IDs into a single keys parameter, so the control makes
                // one navigation for the whole selection.
                Uri uri = instance.GenerateUriMultiSelect(assetCategory, assetIDs);
                _mapControl.SelectAsset(uri);

            }
          
        }

        #endregion IGISProvider Members

        #region IDisposable Members

        /// <summary>
        /// Disposing the map control also disposes its browser. The field is then nulled so a
        /// repeated Dispose call skips it.
        /// </summary>
        public void Dispose()
        {

            if (_mapControl != null)
            {
                _mapControl.Dispose();
            }

            _mapControl = null;
        }

        #endregion IDisposable Members

      

        public void InitialiseMap()
        {

            GetDefaultView();
           
        }

        /// <summary>
        /// Builds the bare logon address for the configured server. A malformed ServerURL is logged
        /// at debug level and the method returns without throwing.
        /// </summary>
        internal void GetDefaultView()
        {

            using (UnitOfWork session = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                EnlightenProductInstance instance = session.GetObjectByKey<EnlightenProductInstance>(InstanceID);

                
            
                Uri uri = null;
                try{
                   uri = new Uri(instance.ServerURL + "/IntegrationLogon.cfm");
                     
                }
                catch (UriFormatException)
                {
                    logger.Debug("Invalid URI format exception,the invalid URI is "+instance.ServerURL + "/IntegrationLogon.cfm");
                }
                                       
                catch (Exception e)
                {
                    logger.Debug(e.Message);
                    return;
                }

               
        
            
        }
        }




        

        public event NotifyAssetDetailsViewEvent AssetDetailsViewEvent;

        public List<Layer> GetMapLayers()
        {
            // No layer list is exposed, and each call returns a new empty list.
            return new List<Layer>() ;
        }

        public void GotoGPSCoordinates(string latitude, string longitude)
        {
          

        }

        public void SetMapLayers(List<Layer> layers)
        {


        }

        public void ExecuteReverseLink(string assetType, string assetID)
        {

        }
        #region IGISProvider Members


        public string GetAssetCategoryMapping(string gisLayer)
        {
            EnlightenProductInstance instance;
            
          
            using (UnitOfWork session = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                instance = session.GetObjectByKey<EnlightenProductInstance>(InstanceID);

                foreach (EnlightenAssetCategoryMapping mapping in instance.EnlightenAssetCategoryMappings)
                {
                    // The layer must match by exact, case-sensitive string comparison, and
                    // mappings with no layer are skipped. The first match wins here, while
                    // GenerateUri keeps the last match for a category.
                    if (mapping.Layer != null && mapping.Layer.Equals(gisLayer))
                    {
                        return mapping.AssetCategoryName;
                    }
                }
            }
            // An empty string, not null, signals that no mapping uses the layer.
            return "";
        }

        #endregion
        

        public void HighlightSelectedAssetIntegration(string AssetCategory, string AssetID)
        {
            using (UnitOfWork session = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                EnlightenProductInstance instance = session.GetObjectByKey<EnlightenProductInstance>(InstanceID);
                Uri uri = instance.GenerateUri(AssetCategory, AssetID);

                logger.Debug("Attempting to navigate to URI : " + uri);
                try
                {
                    // Passing a URL string to Process.Start lets the shell open the address in the
                    // system's default handler, outside the embedded control.
                    Process.Start(uri.ToString());
                }
                catch (Win32Exception e)
                {
                    // -2147467259 = ERROR_ASSOCIATION_ARGUMENT_MISSING
                    if (e.ErrorCode == -2147467259)
                    {
                        // Only this error code is logged. A Win32Exception with any other code is
                        // caught and dropped without logging.
                        logger.Debug("Unable to navigate to URI : " + uri);
                        logger.Debug(e.Message);
                    }
                }
                catch (Exception ex)
                {             
                    logger.Debug("Unable to navigate to URI : " + uri);
                    logger.Debug("Exception thrown: " + ex.Message);
                }
            }           
        }
    }
}

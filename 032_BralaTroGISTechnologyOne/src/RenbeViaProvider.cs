/*
 * Implements the GIS provider contract for an integration that has no map of its own. Map, layer,
 * highlight and GPS members do nothing or return empty results. The one working path is
 * HighlightSelectedAssetIntegration: it opens a unit of work, loads the product instance whose key
 * is InstanceID and forwards the asset category and ID to its Invoke. InstanceID must therefore be
 * set before that call.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MyData.GIS;
using System.ComponentModel;
using DevExpress.Xpo;

namespace MyData.GIS.TechnologyOne
{
    public class RenbeViaProvider : IGISProvider
    {
        // Create the events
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



        public void Dispose()
        {
        }


        public List<Layer> GetMapLayers()
        {
            // A new empty list on each call, because this provider has no layers.
            return new System.Collections.Generic.List<MyData.GIS.Layer>();
        }


        // Define the AssetDetailsView event
        public event NotifyAssetDetailsViewEvent AssetDetailsViewEvent;

        public void GotoGPSCoordinates(string latitude, string longitude)
        {
        }

        public void SetMapLayers(List<Layer> layers)
        {
        }

        public string GetAssetCategoryMapping(string gisLayer)
        {
            // An empty string means no layer maps to an asset category.
            return "";
        }

        public void HighlightSelectedAssetIntegration(string assetCategory, string assetID)
        {

            // The using block disposes the unit of work once Invoke returns; nothing is committed,
            // because Invoke changes no persisted fields.
            using (UnitOfWork gisUoW = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                RenbeViaProductInstance productInstance = gisUoW.GetObjectByKey<RenbeViaProductInstance>(InstanceID);
                productInstance.Invoke(assetCategory, assetID);
            }
        }

        public UserControl GetControl()
        {
            // A blank control, because the integration shows nothing in the GIS window.
            return new UserControl();
        }


        /// <summary>
        /// Plain auto-properties filled in by whoever creates the provider; unlike the product
        /// instance's values, they are not persisted.
        /// </summary>
        public string DisplayName { get; set; }
        public bool IsIntegration { get; set; }
        public System.Drawing.Image Thumbnail { get; set; }
        public bool IsViewable { get; set; }
        public int InstanceID { get; set; }
        public IAssetRegisterGisFacade AssetRegisterGisFacade { get; set; }
    }
}

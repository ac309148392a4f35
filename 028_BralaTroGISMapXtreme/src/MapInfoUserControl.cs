/*
 * Hosts a map on the left and, on the right, a layer list above an asset information panel. It
 * re-raises the map's selection and zoom events, the information panel's reverse link click and
 * the layer list's layer change as its own events, so a host subscribes to this control alone.
 * Layer state and zoom flow the other way: the host's calls are handed down to the map and the
 * layer list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MyData.GIS.MapXtreme
{
    /// <summary>
    /// The MapXtreme view: the map, and beside it the list of its layers and the information of the
    /// selected asset; it passes on their selection, reverse link, layer and zoom events.
    /// </summary>
    public class MapInfoUserControl : UserControl
    {
        private SplitContainer splitContainer;
        private MapInfoAssetMap assetMap;
        private MapInfoAssetMapLayers assetMapLayers;
        private MapInfoAssetInformation assetInformation;

        public event MapInfoSelectionChangedEvent mapInfoSelectionChangedEventFired;

        public event ReverseLinkEventHandler ReversLinkEventFired;

        public event NotifyLayersChanged notifyLayersChanged;

        public event MapZoomValueChangedEvent MapZoomValueChanged;

        public MapInfoUserControl()
        {
            // The child controls are created here, so this call must run before the handlers below
            // are attached to them.
            InitializeComponent();
            assetMap.MapSelectionChanged += (sender, e) =>
            {
                // Each relay checks for a subscriber first, and with none the child's event is
                // dropped; the sender and arguments pass on unchanged.
                if (mapInfoSelectionChangedEventFired != null) mapInfoSelectionChangedEventFired(sender, e);
            };
            assetMap.MapZoomValueChanged += (sender, e) =>
            {
                if (MapZoomValueChanged != null) MapZoomValueChanged(sender, e);
            };
            assetInformation.ReverseLinkeButtonClicked += (sender, e) =>
            {
                if (ReversLinkEventFired != null) ReversLinkEventFired(sender, e);
            };
            assetMapLayers.notifyLayersChanged += (sender, e) =>
            {
                if (notifyLayersChanged != null) notifyLayersChanged(sender, e);
            };
        }

        public MapInfoAssetMap AssetMap
        {
            get { return assetMap; }
        }

        public MapInfoAssetInformation AssetInformation
        {
            get { return assetInformation; }
        }

        /// <summary>
        /// Shows each layer as enabled or not, on the map and in the layer list.
        /// </summary>
        public void SetMapLayers(List<Layer> layers)
        {
            // The map and the list get the same list, so both show the same enabled flags.
            assetMap.SetMapLayers(layers);
            assetMapLayers.SetMapLayers(layers);
        }

        /// <summary>
        /// The map's layers, by alias.
        /// </summary>
        public List<Layer> GetMapLayers()
        {
            var layers = new List<Layer>();
            // Builds a new list of fresh Layer objects from the map's current state; changing them
            // does not touch the map until they go back through SetMapLayers.
            foreach (MapInfo.Mapping.IMapLayer mapLayer in assetMap.GetMapLayers())
            {
                layers.Add(new Layer { LayerName = mapLayer.Alias, Enabled = mapLayer.Enabled });
            }
            return layers;
        }

        public void SetMapZoom(double zoomValue, string zoomUnits)
        {
            assetMap.SetMapZoom(zoomValue, zoomUnits);
        }

        /// <summary>
        /// Docking follows the order of adding: in Panel2 the layer list, added last, takes the top
        /// and the information fills what is left. Panel2 is fixed, so resizing changes only the
        /// map's width; at 1076 wide with the splitter at 800 and its default 4-pixel width, the
        /// side panel is 272 wide.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new SplitContainer();
            this.assetMap = new MapInfoAssetMap();
            this.assetMapLayers = new MapInfoAssetMapLayers();
            this.assetInformation = new MapInfoAssetInformation();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            //
            // assetMap
            //
            this.assetMap.Dock = DockStyle.Fill;
            this.assetMap.Name = "assetMap";
            //
            // assetMapLayers
            //
            this.assetMapLayers.Dock = DockStyle.Top;
            this.assetMapLayers.Name = "assetMapLayers";
            //
            // assetInformation
            //
            this.assetInformation.Dock = DockStyle.Fill;
            this.assetInformation.Name = "assetInformation";
            //
            // splitContainer
            //
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.FixedPanel = FixedPanel.Panel2;
            this.splitContainer.Panel1.Controls.Add(this.assetMap);
            this.splitContainer.Panel2.Controls.Add(this.assetInformation);
            this.splitContainer.Panel2.Controls.Add(this.assetMapLayers);
            this.splitContainer.Size = new System.Drawing.Size(1076, 620);
            this.splitContainer.SplitterDistance = 800;
            //
            // MapInfoUserControl
            //
            this.Controls.Add(this.splitContainer);
            this.Name = "MapInfoUserControl";
            this.Size = new System.Drawing.Size(1076, 620);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

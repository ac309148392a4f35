/*
 * Keeps a checked list in step with the layers of an ArcGIS map control. SetBuddy fills the list
 * with one item per layer, each ticked by the layer's visibility. From then on the list drives the
 * map: a tick sets visibility and redraws. The context menu acts on the selected item, either
 * raising an event for the host to show metadata or remove the layer, or opening a symbol picker
 * itself. Every handler draws through the buddy, and after a removal the list is rebuilt from the
 * map.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace MyData.GIS.ArcGISEngine
{
    /// <summary>
    /// The table of contents of the map it is buddied to: one ticked item a visible layer; its menu
    /// asks for a layer's metadata or symbology, or for the layer to be removed.
    /// </summary>
    public class LayersControlContainer : UserControl
    {
        private CheckedListBox layerList;
        private AxMapControl buddy;
        /// <summary>
        /// True only while SetBuddy fills the list, so the check handler does not treat the initial
        /// ticks as user changes and write them back to the layers.
        /// </summary>
        private bool listing;

        public event ShowMetaDataEventHandler ShowMetaDataEventFired;

        public event RemoveLayerEventHandler RemoveLayerEventHandlerFired;

        public event LayerVisibilityChangedEventHandler LayerVisibilityChanged;

        public LayersControlContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the layers of the map control, top layer first.
        /// </summary>
        public void SetBuddy(AxMapControl mapControl)
        {
            buddy = mapControl;
            listing = true;
            // Clearing and refilling is also how the list is refreshed after a removal, so it
            // always mirrors the map's current layers and their visibility.
            layerList.Items.Clear();
            for (int i = 0; i < mapControl.LayerCount; i++)
            {
                ILayer layer = mapControl.get_Layer(i);
                layerList.Items.Add(new LayerItem(layer), layer.Visible);
            }
            listing = false;
        }

        /// <summary>
        /// The layer behind the selected item, or null when nothing is selected; the menu handlers
        /// do nothing on null.
        /// </summary>
        private ILayer SelectedLayer
        {
            get
            {
                var item = layerList.SelectedItem as LayerItem;
                return item == null ? null : item.Layer;
            }
        }

        private void layerList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (listing)
            {
                return;
            }
            ILayer layer = ((LayerItem)layerList.Items[e.Index]).Layer;
            // ItemCheck fires before the item's state changes, so the new state is taken from
            // e.NewValue rather than from the list.
            layer.Visible = e.NewValue == CheckState.Checked;
            buddy.ActiveView.Refresh();
            if (LayerVisibilityChanged != null)
            {
                LayerVisibilityChanged(this, new LayerVisibilityChangedEventHandlerArgs(layer.Name, layer.Visible));
            }
        }

        private void showMetadata_Click(object sender, EventArgs e)
        {
            if (SelectedLayer != null && ShowMetaDataEventFired != null)
            {
                ShowMetaDataEventFired(this, new ShowMetaDataEventHandlerArgs(SelectedLayer));
            }
        }

        /// <summary>
        /// Picks the symbol a feature layer's features are drawn with, among the styles for its
        /// kind of shape.
        /// </summary>
        private void symbology_Click(object sender, EventArgs e)
        {
            // Only feature layers drawn by a simple renderer, one symbol for all features, are
            // handled; any other layer, or one without a feature class, returns silently.
            var layer = SelectedLayer as IGeoFeatureLayer;
            var renderer = layer == null ? null : layer.Renderer as ISimpleRenderer;
            if (renderer == null || layer.FeatureClass == null)
            {
                return;
            }
            using (var form = new SymbologyForm())
            {
                IStyleGalleryItem item;
                try
                {
                    item = form.GetItem(StyleClassOf(layer.FeatureClass), renderer.Symbol);
                }
                catch (COMException ex)
                {
                    // A failure to open the style gallery is reported and leaves the renderer
                    // unchanged.
                    MessageBox.Show("Failed to open the symbology styles. " + ex.Message);
                    return;
                }
                // A null item means nothing was chosen, so the layer keeps its symbol and the map
                // is not redrawn.
                if (item != null)
                {
                    renderer.Symbol = (ISymbol)item.Item;
                    buddy.ActiveView.Refresh();
                }
            }
        }

        private static esriSymbologyStyleClass StyleClassOf(IFeatureClass featureClass)
        {
            // FindField returns -1 when the shape field is absent; that case falls to marker
            // symbols, as do points, multipoints and any other geometry. A polyline class yields
            // line symbols and a polygon class fill symbols.
            int shapeField = featureClass.FindField(featureClass.ShapeFieldName);
            IGeometryDef shape = shapeField < 0 ? null : featureClass.Fields.get_Field(shapeField).GeometryDef;
            switch (shape == null ? esriGeometryType.esriGeometryPoint : shape.GeometryType)
            {
                case esriGeometryType.esriGeometryPolyline:
                    return esriSymbologyStyleClass.esriStyleClassLineSymbols;
                case esriGeometryType.esriGeometryPolygon:
                    return esriSymbologyStyleClass.esriStyleClassFillSymbols;
                default:
                    return esriSymbologyStyleClass.esriStyleClassMarkerSymbols;
            }
        }

        private void removeLayer_Click(object sender, EventArgs e)
        {
            if (SelectedLayer != null && RemoveLayerEventHandlerFired != null)
            {
                RemoveLayerEventHandlerFired(this, new RemoveLayerEventHandlerArgs(SelectedLayer));
                // Rebuilt from the map after the handlers ran; if none removed the layer, the list
                // simply shows the same layers again.
                SetBuddy(buddy);
            }
        }

        private void InitializeComponent()
        {
            this.layerList = new CheckedListBox();
            var menu = new ContextMenuStrip();
            this.SuspendLayout();
            menu.Items.Add("Show Metadata", null, new EventHandler(this.showMetadata_Click));
            menu.Items.Add("Symbology...", null, new EventHandler(this.symbology_Click));
            menu.Items.Add("Remove Layer", null, new EventHandler(this.removeLayer_Click));
            this.layerList.Dock = DockStyle.Fill;
            this.layerList.CheckOnClick = true;
            this.layerList.ContextMenuStrip = menu;
            this.layerList.Name = "layerList";
            this.layerList.ItemCheck += new ItemCheckEventHandler(this.layerList_ItemCheck);
            this.Controls.Add(this.layerList);
            this.Name = "LayersControlContainer";
            this.Size = new System.Drawing.Size(220, 240);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A layer as the list shows it: by name.
        /// </summary>
        private sealed class LayerItem
        {
            public LayerItem(ILayer layer)
            {
                Layer = layer;
            }

            public ILayer Layer { get; private set; }

            public override string ToString()
            {
                // CheckedListBox shows an item's ToString, so each item reads as its layer's name.
                return Layer.Name;
            }
        }
    }
}

/*
 * Mirrors map layers as a checked list, where each item's text is a layer name and its check mark
 * shows whether the layer is enabled. The list can be filled from MapXtreme layers, using each
 * layer's Name, or from Layer objects. Any check change rebuilds the whole list as Layer objects
 * and sends it through notifyLayersChanged.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MyData.GIS.MapXtreme
{
    public partial class MapInfoAssetMapLayers : UserControl
    {
        public event NotifyLayersChanged notifyLayersChanged;

        public MapInfoAssetMapLayers()
        {
            InitializeComponent();
        }
        public void SetMapLayers(MapInfo.Mapping.Layers layers)
        {
            // The list is cleared first, so it always matches the collection passed in and never
            // keeps items from earlier calls.
            checkedListBoxControl1.Items.Clear();
            foreach (MapInfo.Mapping.IMapLayer ly in layers)
            {
                
                DevExpress.XtraEditors.Controls.CheckedListBoxItem item = new DevExpress.XtraEditors.Controls.CheckedListBoxItem();
                item.Value = ly.Name;
                
                if (ly.Enabled)
                {
                    item.CheckState = CheckState.Checked;
                }
                else
                {
                    item.CheckState = CheckState.Unchecked;
                }
                checkedListBoxControl1.Items.Add(item);
            }
        }
        public void SetMapLayers(List<Layer> layers)
        {
            checkedListBoxControl1.Items.Clear();
            foreach (Layer ly in layers)
            {

                DevExpress.XtraEditors.Controls.CheckedListBoxItem item = new DevExpress.XtraEditors.Controls.CheckedListBoxItem();
                item.Value = ly.LayerName;

                if (ly.Enabled)
                {
                    item.CheckState = CheckState.Checked;
                }
                else
                {
                    item.CheckState = CheckState.Unchecked;
                }
                checkedListBoxControl1.Items.Add(item);
            }
        }
        internal List<Layer> GetLayers()
        {
            List<Layer> layers = new List<Layer>();
            Layer layer;
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in checkedListBoxControl1.Items)
            {
                layer = new Layer();
                layer.LayerName = item.Value.ToString();
                // Only Checked counts as enabled, so an Indeterminate item is reported as
                // disabled.
                if(item.CheckState == CheckState.Checked)
                {
                    layer.Enabled = true;
                }
                else
                {
                    layer.Enabled = false;
                }
                layers.Add(layer);
            }
            return layers;
        }

        private void checkedListBoxControl1_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // The whole list is rebuilt and sent, not only the item that changed, so a listener
            // can apply every state at once, as SetMapLayers in the map control does.
            List<Layer> layers = GetLayers();
            if (notifyLayersChanged != null)
            {
                notifyLayersChanged(this, new LayerSelectionEventArgs(layers));
            }
        }
    }
}

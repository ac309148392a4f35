// Stand-in for ArcGIS Engine's Windows Forms controls (ESRI.ArcGIS.Controls: AxMapControl,
// AxSymbologyControl): the map control holds a map's layers and extent in memory and draws nothing;
// symbology styles need the engine runtime, which is not initialised here.
using System;
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Controls
{
    public enum esriSymbologyStyleClass
    {
        esriStyleClassMarkerSymbols,
        esriStyleClassLineSymbols,
        esriStyleClassFillSymbols
    }

    public class AxMapControl : Control
    {
        private readonly MapClass map = new MapClass();

        public IMap Map
        {
            get { return map; }
        }

        public IActiveView ActiveView
        {
            get { return map; }
        }

        public IEnvelope Extent
        {
            get { return map.Extent; }
            set { map.Extent = value; }
        }

        public int LayerCount
        {
            get { return map.LayerCount; }
        }

        public ILayer get_Layer(int index)
        {
            return map.get_Layer(index);
        }

        public void ClearLayers()
        {
            map.ClearLayers();
        }

        /// <summary>Adds the shapefile as a feature layer named after it (its features are not read here).</summary>
        public void AddShapeFile(string path, string fileName)
        {
            AddFeatureLayer(Path.Combine(path, fileName));
        }

        /// <summary>Adds the layer file as a feature layer named after it (its contents are not read here).</summary>
        public void AddLayerFromFile(string layerPath)
        {
            AddFeatureLayer(layerPath);
        }

        private void AddFeatureLayer(string file)
        {
            if (!File.Exists(file)) throw new System.Runtime.InteropServices.COMException("Cannot open " + file + ".");
            var name = Path.GetFileNameWithoutExtension(file);
            map.AddLayer(new FeatureLayerClass { Name = name, FeatureClass = new MemoryFeatureClass(name) });
        }
    }

    public interface ISymbologyStyleClass
    {
        void AddItem(IStyleGalleryItem item, int index);

        void SelectItem(int index);

        stdole.IPictureDisp PreviewItem(IStyleGalleryItem item, int width, int height);
    }

    public class ISymbologyControlEvents_OnItemSelectedEvent
    {
        public ISymbologyControlEvents_OnItemSelectedEvent(object styleGalleryItem)
        {
            this.styleGalleryItem = styleGalleryItem;
        }

        public object styleGalleryItem;
    }

    public delegate void ISymbologyControlEvents_Ax_OnItemSelectedEventHandler(object sender, ISymbologyControlEvents_OnItemSelectedEvent e);

    public class AxSymbologyControl : Control, System.ComponentModel.ISupportInitialize
    {
        public event ISymbologyControlEvents_Ax_OnItemSelectedEventHandler OnItemSelected;

        public AxHost.State OcxState { get; set; }

        public esriSymbologyStyleClass StyleClass { get; set; }

        public void LoadStyleFile(string fileName)
        {
            throw Runtime.NotInitialized("Style file " + fileName);
        }

        public ISymbologyStyleClass GetStyleClass(esriSymbologyStyleClass styleClass)
        {
            throw Runtime.NotInitialized("Style class " + styleClass);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

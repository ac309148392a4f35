// Stand-in for ArcGIS Engine's Windows Forms controls (ESRI.ArcGIS.Controls: AxMapControl,
// AxSymbologyControl): the map control holds a map's layers (a shapefile's features and attributes),
// extent and selections in memory, reports selection changes, and draws nothing;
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

        public AxMapControl()
        {
            map.SelectionChanged += (sender, e) =>
            {
                if (OnSelectionChanged != null) OnSelectionChanged(this, e);
            };
        }

        /// <summary>Raised when the selection of the map's features changes.</summary>
        public event EventHandler OnSelectionChanged;

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            map.ExportFrame = new tagRECT { right = ClientSize.Width, bottom = ClientSize.Height };
        }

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

        /// <summary>Adds the shapefile as a feature layer named after it, with its features and attributes.</summary>
        public void AddShapeFile(string path, string fileName)
        {
            string file = Path.Combine(path, fileName);
            RequireFile(file);
            AddFeatureLayer(MemoryFeatureClass.FromShapefile(file));
        }

        /// <summary>Adds the layer file as a feature layer named after it (its contents are not read here).</summary>
        public void AddLayerFromFile(string layerPath)
        {
            RequireFile(layerPath);
            AddFeatureLayer(new MemoryFeatureClass(Path.GetFileNameWithoutExtension(layerPath)));
        }

        private static void RequireFile(string file)
        {
            if (!File.Exists(file)) throw new System.Runtime.InteropServices.COMException("Cannot open " + file + ".");
        }

        private void AddFeatureLayer(MemoryFeatureClass featureClass)
        {
            map.AddLayer(new FeatureLayerClass { Name = featureClass.Name, FeatureClass = featureClass });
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

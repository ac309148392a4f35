// Stand-in for ArcGIS Engine's map model (ESRI.ArcGIS.Carto, ESRI.ArcGIS.Display, ESRI.ArcGIS.Output):
// maps hold their layers, view extent and feature selections in memory and draw nothing. Raster
// layers, GPS feeds and style galleries need the engine runtime, which is not initialised here.
using System;
using System.Collections.Generic;
using System.Linq;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Display
{
    public interface ISymbol
    {
    }

    /// <summary>A symbol for one kind of shape (marker, line or fill), in a colour of its own.</summary>
    public class SimpleSymbolClass : ISymbol
    {
    }

    public interface IStyleGalleryItem
    {
        object Item { get; set; }

        string Name { get; set; }
    }

    public class ServerStyleGalleryItemClass : IStyleGalleryItem
    {
        public object Item { get; set; }

        public string Name { get; set; }
    }

    public interface IDisplayTransformation
    {
    }

    public interface IDisplay
    {
        IDisplayTransformation DisplayTransformation { get; }
    }

    public interface IScreenDisplay : IDisplay
    {
    }
}

namespace ESRI.ArcGIS.Output
{
    using ESRI.ArcGIS.esriSystem;

    public interface IOutputRasterSettings
    {
        int ResampleRatio { get; set; }
    }

    /// <summary>A file that a view is drawn into, through the device context StartExporting gives.</summary>
    public interface IExport
    {
        string ExportFileName { get; set; }

        double Resolution { get; set; }

        ESRI.ArcGIS.Geometry.IEnvelope PixelBounds { get; set; }

        int StartExporting();

        void FinishExporting();

        void Cleanup();
    }

    /// <summary>The exporters draw through the engine's display, so they need its runtime, which is not initialised here.</summary>
    public abstract class ExportClass : IExport
    {
        protected ExportClass()
        {
            throw Runtime.NotInitialized(GetType().Name);
        }

        public string ExportFileName { get; set; }

        public double Resolution { get; set; }

        public ESRI.ArcGIS.Geometry.IEnvelope PixelBounds { get; set; }

        public int StartExporting()
        {
            throw Runtime.NotInitialized(GetType().Name);
        }

        public void FinishExporting()
        {
        }

        public void Cleanup()
        {
        }
    }

    public class ExportPDFClass : ExportClass { }

    public class ExportPSClass : ExportClass { }

    public class ExportAIClass : ExportClass { }

    public class ExportBMPClass : ExportClass { }

    public class ExportTIFFClass : ExportClass { }

    public class ExportSVGClass : ExportClass { }

    public class ExportPNGClass : ExportClass { }

    public class ExportGIFClass : ExportClass { }

    public class ExportEMFClass : ExportClass { }

    public class ExportJPEGClass : ExportClass { }
}

namespace ESRI.ArcGIS.Carto
{
    using ESRI.ArcGIS.Display;

    /// <summary>
    /// Only New and Add exist here. ArcGIS also defines Subtract, And and XOR results.
    /// SelectFeatures treats any value other than New as Add.
    /// </summary>
    public enum esriSelectionResultEnum
    {
        esriSelectionResultNew,
        esriSelectionResultAdd
    }

    public enum esriGpsConnectionStatus
    {
        esriGpsConnectionStatusDisconnected,
        esriGpsConnectionStatusConnected
    }

    public interface ILayer
    {
        string Name { get; set; }

        bool Visible { get; set; }
    }

    public interface IFeatureLayer : ILayer
    {
        IFeatureClass FeatureClass { get; set; }

        bool Selectable { get; set; }
    }

    public interface IFeatureRenderer
    {
    }

    /// <summary>Draws every feature of a layer with one symbol.</summary>
    public interface ISimpleRenderer : IFeatureRenderer
    {
        ISymbol Symbol { get; set; }
    }

    public class SimpleRendererClass : ISimpleRenderer
    {
        public SimpleRendererClass()
        {
            Symbol = new SimpleSymbolClass();
        }

        public ISymbol Symbol { get; set; }
    }

    public interface IGeoFeatureLayer : IFeatureLayer
    {
        IFeatureRenderer Renderer { get; set; }
    }

    /// <summary>The feature layer class interface (layers are tested with "is FeatureLayer").</summary>
    public interface FeatureLayer : IFeatureLayer
    {
    }

    public interface IFeatureSelection
    {
        ISelectionSet SelectionSet { get; }

        void SelectFeatures(IQueryFilter filter, esriSelectionResultEnum method, bool justOne);

        void Clear();
    }

    /// <summary>A feature layer over a feature class, with its selected object IDs.</summary>
    public class FeatureLayerClass : FeatureLayer, IFeatureSelection, IGeoFeatureLayer
    {
        private readonly List<int> selected = new List<int>();

        public FeatureLayerClass()
        {
            Visible = true;
            Selectable = true;
            Renderer = new SimpleRendererClass();
        }

        /// <summary>Raised when the layer's selection changes (the map passes it on).</summary>
        internal event EventHandler SelectionChanged;

        public IFeatureRenderer Renderer { get; set; }

        public string Name { get; set; }

        public bool Visible { get; set; }

        public IFeatureClass FeatureClass { get; set; }

        public bool Selectable { get; set; }

        public ISelectionSet SelectionSet
        {
            get { return new SelectionSetOf(selected); }
        }

        /// <summary>Selects the features of the class that the filter finds (one at most when justOne).</summary>
        public void SelectFeatures(IQueryFilter filter, esriSelectionResultEnum method, bool justOne)
        {
            if (method == esriSelectionResultEnum.esriSelectionResultNew) selected.Clear();
            if (FeatureClass != null)
            {
                var cursor = FeatureClass.Search(filter, false);
                for (var feature = cursor.NextFeature(); feature != null; feature = cursor.NextFeature())
                {
                    if (!selected.Contains(feature.OID)) selected.Add(feature.OID);
                    if (justOne) break;
                }
            }
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }

        public void Clear()
        {
            selected.Clear();
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }

        internal IEnumerable<IFeature> SelectedFeatures()
        {
            return selected.Select(id => FeatureClass.GetFeature(id)).Where(f => f != null);
        }

        private sealed class SelectionSetOf : ISelectionSet2, IEnumIDs
        {
            private readonly List<int> ids;
            private int next;

            public SelectionSetOf(IEnumerable<int> ids)
            {
                this.ids = ids.ToList();
            }

            public IEnumIDs IDs
            {
                get { return this; }
            }

            public int Count
            {
                get { return ids.Count; }
            }

            int IEnumIDs.Next()
            {
                return next < ids.Count ? ids[next++] : -1;
            }

            void IEnumIDs.Reset()
            {
                next = 0;
            }
        }
    }

    public interface IRasterLayer : ILayer
    {
        void CreateFromFilePath(string path);
    }

    public class RasterLayerClass : IRasterLayer
    {
        public string Name { get; set; }

        public bool Visible { get; set; }

        public void CreateFromFilePath(string path)
        {
            throw Runtime.NotInitialized("Raster " + path);
        }
    }

    public interface IMap
    {
        string Name { get; set; }

        int LayerCount { get; }

        double MapScale { get; }

        /// <summary>The selected features of every feature layer, to be read as an IEnumFeature.</summary>
        object FeatureSelection { get; }

        ILayer get_Layer(int index);

        void AddLayer(ILayer layer);

        void DeleteLayer(ILayer layer);

        void ClearSelection();
    }

    public interface IActiveView
    {
        IMap FocusMap { get; }

        IEnvelope Extent { get; set; }

        IScreenDisplay ScreenDisplay { get; }

        /// <summary>The view's frame on screen, in pixels.</summary>
        tagRECT ExportFrame { get; }

        void Refresh();

        /// <summary>Draws the view into a device context, at dpi, within pixelBounds.</summary>
        void Output(int hDC, int dpi, ref tagRECT pixelBounds, IEnvelope visibleBounds, ITrackCancel trackCancel);
    }

    /// <summary>A rectangle in pixels.</summary>
    public struct tagRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    public interface IPageLayout
    {
    }

    public interface IElement
    {
        void QueryBounds(IDisplay display, IEnvelope bounds);
    }

    public interface IGraphicsContainer
    {
        void Reset();

        IElement Next();
    }

    public interface IMapFrame
    {
        IMap Map { get; }
    }

    /// <summary>A map: its layers, its extent and the selections of its feature layers.</summary>
    public class MapClass : IMap, IActiveView
    {
        private readonly List<ILayer> layers = new List<ILayer>();

        /// <summary>Raised when the selection of any of its feature layers changes.</summary>
        internal event EventHandler SelectionChanged;

        public string Name { get; set; }

        public int LayerCount
        {
            get { return layers.Count; }
        }

        /// <summary>The scale is not known without a display; 0.</summary>
        public double MapScale
        {
            get { return 0; }
        }

        public object FeatureSelection
        {
            get { return new SelectedFeatures(layers.OfType<FeatureLayerClass>().SelectMany(l => l.SelectedFeatures()).ToList()); }
        }

        public IMap FocusMap
        {
            get { return this; }
        }

        public IEnvelope Extent { get; set; }

        public IScreenDisplay ScreenDisplay
        {
            // Always null here, while an ArcGIS map view hands back the screen display it draws
            // to, so callers that reach its DisplayTransformation through this property fail here.
            get { return null; }
        }

        public tagRECT ExportFrame { get; internal set; }

        public ILayer get_Layer(int index)
        {
            return layers[index];
        }

        public void AddLayer(ILayer layer)
        {
            layers.Insert(0, layer);
            var featureLayer = layer as FeatureLayerClass;
            if (featureLayer != null) featureLayer.SelectionChanged += LayerSelectionChanged;
        }

        public void DeleteLayer(ILayer layer)
        {
            var featureLayer = layer as FeatureLayerClass;
            if (featureLayer != null) featureLayer.SelectionChanged -= LayerSelectionChanged;
            layers.Remove(layer);
        }

        internal void ClearLayers()
        {
            foreach (var layer in layers.ToList()) DeleteLayer(layer);
        }

        /// <summary>Clears every layer's selection; the map reports one change.</summary>
        public void ClearSelection()
        {
            foreach (var layer in layers.OfType<FeatureLayerClass>())
            {
                layer.SelectionChanged -= LayerSelectionChanged;
                layer.Clear();
                layer.SelectionChanged += LayerSelectionChanged;
            }
            LayerSelectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Does nothing, since nothing is drawn here. In ArcGIS, Refresh redraws the whole view.
        /// </summary>
        public void Refresh()
        {
        }

        /// <summary>Drawing needs the engine's display, whose runtime is not initialised here.</summary>
        public void Output(int hDC, int dpi, ref tagRECT pixelBounds, IEnvelope visibleBounds, ITrackCancel trackCancel)
        {
            throw Runtime.NotInitialized("Map output");
        }

        private void LayerSelectionChanged(object sender, EventArgs e)
        {
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }

        private sealed class SelectedFeatures : IEnumFeature
        {
            private readonly List<IFeature> features;
            private int next;

            public SelectedFeatures(List<IFeature> features)
            {
                this.features = features;
            }

            public IFeature Next()
            {
                return next < features.Count ? features[next++] : null;
            }

            public void Reset()
            {
                next = 0;
            }
        }
    }

    public interface IPositionFeed
    {
        void Start();

        esriGpsConnectionStatus Status { get; }

        IPoint CurrentPosition { get; }
    }

    public interface IRealTimeFeed : IPositionFeed
    {
    }

    public interface IGpsConnection
    {
        int BaudRate { get; set; }

        int CommPort { get; set; }
    }

    public interface IGpsFeed
    {
        IGpsConnection Connection { get; }
    }

    public interface IGpsDisplayProperties
    {
        bool AutoPan { get; set; }
    }

    public interface IRealTimeFeedManager
    {
        IGpsFeed GpsFeed { get; }

        IMap Map { get; set; }

        IRealTimeFeed RealTimeFeed { get; set; }
    }

    /// <summary>A GPS feed manager: the serial feed needs the engine runtime, so starting it fails.</summary>
    public class RealTimeFeedManagerClass : IRealTimeFeedManager, IGpsDisplayProperties
    {
        public RealTimeFeedManagerClass()
        {
            GpsFeed = new SerialGpsFeed();
        }

        public IGpsFeed GpsFeed { get; private set; }

        public IMap Map { get; set; }

        public IRealTimeFeed RealTimeFeed { get; set; }

        public bool AutoPan { get; set; }

        private sealed class SerialGpsFeed : IGpsFeed, IRealTimeFeed, IGpsConnection
        {
            public IGpsConnection Connection
            {
                get { return this; }
            }

            public int BaudRate { get; set; }

            public int CommPort { get; set; }

            public esriGpsConnectionStatus Status
            {
                get { return esriGpsConnectionStatus.esriGpsConnectionStatusDisconnected; }
            }

            public IPoint CurrentPosition
            {
                get { return null; }
            }

            public void Start()
            {
                throw Runtime.NotInitialized("GPS feed on COM" + CommPort);
            }
        }
    }
}

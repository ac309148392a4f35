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
    public interface IOutputRasterSettings
    {
        int ResampleRatio { get; set; }
    }
}

namespace ESRI.ArcGIS.Carto
{
    using ESRI.ArcGIS.Display;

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
    public class FeatureLayerClass : FeatureLayer, IFeatureSelection
    {
        private readonly List<int> selected = new List<int>();

        public FeatureLayerClass()
        {
            Visible = true;
            Selectable = true;
        }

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
            if (FeatureClass == null) return;
            var cursor = FeatureClass.Search(filter, false);
            for (var feature = cursor.NextFeature(); feature != null; feature = cursor.NextFeature())
            {
                if (!selected.Contains(feature.OID)) selected.Add(feature.OID);
                if (justOne) break;
            }
        }

        public void Clear()
        {
            selected.Clear();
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

        void ClearSelection();
    }

    public interface IActiveView
    {
        IMap FocusMap { get; }

        IEnvelope Extent { get; set; }

        IScreenDisplay ScreenDisplay { get; }

        void Refresh();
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
            get { return null; }
        }

        public ILayer get_Layer(int index)
        {
            return layers[index];
        }

        public void AddLayer(ILayer layer)
        {
            layers.Insert(0, layer);
        }

        internal void ClearLayers()
        {
            layers.Clear();
        }

        public void ClearSelection()
        {
            foreach (var layer in layers.OfType<IFeatureSelection>()) layer.Clear();
        }

        public void Refresh()
        {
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

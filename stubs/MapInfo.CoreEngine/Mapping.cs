// Stand-in for MapInfo MapXtreme's map (MapInfo.Mapping: Map, layers, loaders, export): the layers and
// the view are kept in memory and nothing is drawn. A loader makes one layer for each table, geoset
// or workspace file it names; the files' contents are not read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MapInfo.Data;
using MapInfo.Geometry;

namespace MapInfo.Mapping
{
    public enum EnableLayers
    {
        All,
        AllLayers = All
    }

    public enum ExportFormat
    {
        Gif
    }

    public enum DrawStatus
    {
        Done
    }

    public class MapException : Exception
    {
        public MapException(string message)
            : base(message)
        {
        }
    }

    public interface IMapLayer
    {
        string Name { get; }

        string Alias { get; }

        bool Enabled { get; set; }
    }

    public class FeatureLayer : IMapLayer
    {
        public FeatureLayer(Table table)
        {
            Table = table;
            Enabled = true;
        }

        public Table Table { get; private set; }

        public string Name
        {
            get { return Table.Alias; }
        }

        public string Alias
        {
            get { return Table.Alias; }
        }

        public bool Enabled { get; set; }
    }

    public class Layers : IEnumerable<IMapLayer>
    {
        private readonly List<IMapLayer> layers = new List<IMapLayer>();

        public int Count
        {
            get { return layers.Count; }
        }

        public void Add(IMapLayer layer)
        {
            layers.Add(layer);
        }

        public void Clear()
        {
            layers.Clear();
        }

        public IEnumerator<IMapLayer> GetEnumerator()
        {
            return layers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public abstract class MapLoader
    {
        protected MapLoader(params string[] files)
        {
            Files = files.SelectMany(f => f.Split(',')).Select(f => f.Trim()).Where(f => f.Length > 0).ToArray();
        }

        public EnableLayers EnableLayers { get; set; }

        internal string[] Files { get; private set; }
    }

    public class MapGeosetLoader : MapLoader
    {
        public MapGeosetLoader(string geosetFile)
            : base(geosetFile)
        {
        }
    }

    public class MapWorkSpaceLoader : MapLoader
    {
        public MapWorkSpaceLoader(string workspaceFile)
            : base(workspaceFile)
        {
        }
    }

    public class MapTableLoader : MapLoader
    {
        public MapTableLoader(string[] tableFiles)
            : base(tableFiles)
        {
        }
    }

    public delegate void ViewChangedEventHandler(object sender, ViewChangedEventArgs e);

    public class ViewChangedEventArgs : EventArgs
    {
    }

    public delegate void MapDrawEventHandler(object sender, MapDrawEventArgs e);

    public class MapDrawEventArgs : EventArgs
    {
        public MapDrawEventArgs(DrawStatus status)
        {
            Status = status;
        }

        public DrawStatus Status { get; private set; }
    }

    /// <summary>The layers and the view (centre, zoom) of a map.</summary>
    public class Map
    {
        private readonly CoordSys displayCoordSys = new CoordSys("Longitude / Latitude");
        private Distance zoom = new Distance(1000, DistanceUnit.Meter);

        public Map()
        {
            Layers = new Layers();
        }

        public event ViewChangedEventHandler ViewChangedEvent;

        public event MapDrawEventHandler DrawEvent;

        public Layers Layers { get; private set; }

        public DPoint Center { get; private set; }

        public Distance Zoom
        {
            get { return zoom; }
            set { zoom = value; Changed(); }
        }

        public CoordSys GetDisplayCoordSys()
        {
            return displayCoordSys;
        }

        public void Clear()
        {
            Layers.Clear();
            Changed();
        }

        public void Load(MapLoader loader)
        {
            foreach (var file in loader.Files)
            {
                // Only the file's existence is checked, and each file gives one layer over an
                // empty table named after the file; MapXtreme reads the file, and a geoset or
                // workspace can add many layers.
                if (!File.Exists(file)) throw new MapException("Cannot open " + file + ".");
                Layers.Add(new FeatureLayer(new Table(new TableInfo(Path.GetFileNameWithoutExtension(file)))));
            }
            Changed();
        }

        public void SetView(Envelope envelope)
        {
            SetView(envelope.Bounds, displayCoordSys);
        }

        public void SetView(DRect rect, CoordSys coordSys)
        {
            // The coordSys argument is ignored here, so the rectangle is taken as already in
            // display coordinates; MapXtreme converts it from the given system.
            Center = new DPoint((rect.x1 + rect.x2) / 2, (rect.y1 + rect.y2) / 2);
            zoom = new Distance(Math.Max(rect.x2 - rect.x1, rect.y2 - rect.y1), zoom.Unit);
            Changed();
        }

        public void SetView(DPoint center, CoordSys coordSys, Distance zoom)
        {
            Center = center;
            this.zoom = zoom;
            Changed();
        }

        public object Clone()
        {
            var copy = new Map { Center = Center, zoom = zoom };
            foreach (var layer in Layers) copy.Layers.Add(layer);
            return copy;
        }

        /// <summary>A change of view is "drawn" at once: ViewChangedEvent, then DrawEvent with Done.</summary>
        private void Changed()
        {
            if (ViewChangedEvent != null) ViewChangedEvent(this, new ViewChangedEventArgs());
            if (DrawEvent != null) DrawEvent(this, new MapDrawEventArgs(DrawStatus.Done));
        }
    }

    public class ExportSize
    {
        public ExportSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }
    }

    /// <summary>Writes a map as an image: nothing is drawn here, so the image is blank.</summary>
    public class MapExport
    {
        private readonly Map map;

        public MapExport(Map map)
        {
            this.map = map;
        }

        public ExportSize ExportSize { get; set; }

        public ExportFormat Format { get; set; }

        public void Export(string fileName)
        {
            using (var image = new System.Drawing.Bitmap(ExportSize.Width, ExportSize.Height))
            {
                // Always saves a blank GIF of the given size; MapXtreme draws the map's layers
                // into the image.
                image.Save(fileName, System.Drawing.Imaging.ImageFormat.Gif);
            }
        }
    }
}

/*
 * Wraps a MapXtreme map control as a user control: it loads geoset, workspace or table files into
 * the map, prints a snapshot, adds a point marker, moves the view to a result set and selects it,
 * toggles layers and sets the zoom. The constructor hooks the session's default selection and the
 * map's draw event. Completed draws refresh the stored zoom and raise MapZoomValueChanged.
 * Selection changes are passed on through MapSelectionChanged. The Map, Session catalog and
 * default selection are shared, so loading, adding and highlighting all act on what the control
 * and the hooked events see.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MapInfo.Data;
using MapInfo.Engine;
using MapInfo.Geometry;
using MapInfo.Mapping;
using MapInfo.Styles;
using MapInfo.Windows.Controls;
using MapInfo.Windows.Dialogs;

namespace MyData.GIS.MapXtreme
{
    public partial class MapInfoAssetMap : UserControl
    {
        /// <summary>
        /// The session-wide default selection, captured once in the constructor; HighlightAsset
        /// changes this same selection, so its changes come back through mapInfo_SelectionChanged.
        /// </summary>
        MapInfo.Engine.Selection miSelection;
        private SelectionChangedEventHandler MapInfoSelectionChangedEvent;
        public MapInfoSelectionChangedEvent MapSelectionChanged;
        public event MapZoomValueChangedEvent MapZoomValueChanged;
        double currentZoom;
        /// <summary>
        /// Written on each selection change; it keeps the arguments of the latest one.
        /// </summary>
        SelectionChangedEventArgs lastSelectionChangedEventArgs;
        /// <summary>
        /// The setter only overwrites the field, and the next completed draw replaces the value
        /// with the map's real zoom.
        /// </summary>
        public double CurrentZoom
        {
            get { return currentZoom; }
            set { currentZoom = value; }
        }

        public MapInfoAssetMap()
        {
            InitializeComponent();
            MapInfoSelectionChangedEvent = new SelectionChangedEventHandler(mapInfo_SelectionChanged);
            miSelection = MapInfo.Engine.Session.Current.Selections.DefaultSelection;
            // The handler is built from the same method that mapInfo_SelectionChanged later
            // detaches and reattaches, so delegate equality lets it remove this subscription.
            miSelection.SelectionChangedEvent += MapInfoSelectionChangedEvent;
            mapControl.Map.ViewChangedEvent += new ViewChangedEventHandler(Map_ViewChangedEvent);
            mapControl.Map.DrawEvent += new MapDrawEventHandler(Map_DrawEvent);
        }

        void Map_DrawEvent(object sender, MapDrawEventArgs e)
        {
            // A redraw raises this event several times, and only the Done status is acted on, so
            // listeners get one zoom notice per finished draw.
            if (e.Status == DrawStatus.Done)
            {
                currentZoom = mapControl.Map.Zoom.Value;
                if (MapZoomValueChanged != null) MapZoomValueChanged(this, new MapZoomValueChangedEventArgs(currentZoom));
            }
        }
        private void Map_ViewChangedEvent(object sender, ViewChangedEventArgs e)
        {
        }

        private void MapInfoAssetMap_Load(object sender, EventArgs e)
        {
        }
        private void ConfGISAssetMap()
        {
            mapControl.Tools.InfoTipsEnabled = true;
            mapControl.Tools.InfoTipTimerDelay = 1;
            // The designer sets every mouse-button tool to null, so the left button has no map
            // tool until this runs.
            mapControl.Tools.LeftButtonTool = "Pan";
        }
        public void mapInfo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler detaches itself while it calls MapSelectionChanged, so selection changes
            // made by those listeners do not re-enter this method, and it reattaches afterwards.
            miSelection.SelectionChangedEvent -= new SelectionChangedEventHandler(mapInfo_SelectionChanged);

            if (MapSelectionChanged != null)
                MapSelectionChanged(this, e);

            lastSelectionChangedEventArgs = e;
            miSelection.SelectionChangedEvent += new SelectionChangedEventHandler(mapInfo_SelectionChanged);
            
        }
        internal void LoadMap(String pathToFiles, List<String> filenames, MapInfoLayersLoadingType layersLoadingType)
        {
            if (mapControl.Map != null)
            {
                MapInfo.Mapping.Map map = mapControl.Map;

                // The map is emptied before the switch, so a type not listed in the switch leaves
                // it with no layers.
                map.Clear();
                switch (layersLoadingType)
                {
                    case MapInfoLayersLoadingType.MI_LAYERS_LOADING_TYPE_GST:
                        try
                        {
                            // Geosets and workspaces load from a single file, filenames[0], so
                            // extra entries are ignored, and an empty list throws
                            // ArgumentOutOfRangeException before MapXtreme is called.
                            MapInfo.Mapping.MapLoader loader = new MapInfo.Mapping.MapGeosetLoader(pathToFiles + @"\" + filenames[0]);
                            loader.EnableLayers = MapInfo.Mapping.EnableLayers.AllLayers;
                            map.Load(loader);
                        }
                        catch(MapInfo.Mapping.MapException mEx)
                        {
                            // MapException is passed on to the caller, and the map has already
                            // been cleared.
                            throw mEx;
                        }
                        break;
                    case MapInfoLayersLoadingType.MI_LAYERS_LOADING_TYPE_MWS:
                        try
                        {
                            MapInfo.Mapping.MapLoader loader = new MapInfo.Mapping.MapWorkSpaceLoader(pathToFiles + @"\" + filenames[0]);
                            loader.EnableLayers = MapInfo.Mapping.EnableLayers.AllLayers;
                            map.Load(loader);
                        }
                        catch (MapInfo.Mapping.MapException mEx)
                        {
                            throw mEx;
                        }
                        break;
                    case MapInfoLayersLoadingType.MI_LAYERS_LOADING_TYPE_TAB:
                        try
                        {
                            // Each table name is joined to pathToFiles with a backslash and
                            // passed as its own entry.
                            MapInfo.Mapping.MapLoader loader = new MapInfo.Mapping.MapTableLoader(filenames.Select(f => pathToFiles + @"\" + f).ToArray());
                            // AllLayers enables every loaded layer, and SetMapLayers can switch
                            // them off later.
                            loader.EnableLayers = MapInfo.Mapping.EnableLayers.AllLayers;
                            map.Load(loader);
                        }
                        catch (MapInfo.Mapping.MapException mEx)
                        {
                            throw mEx;
                        }
                        break;
                    default:
                        break;
                }

                
            }
        }
        internal void Print()
        {
            // The export works on a clone, so setting the export size does not resize or redraw
            // the displayed map.
            Map map = (Map)mapControl.Map.Clone();

            MapInfo.Mapping.MapExport export = new MapInfo.Mapping.MapExport(map);
            export.ExportSize = new MapInfo.Mapping.ExportSize(this.mapControl.Size.Width, this.mapControl.Size.Height);
            export.Format = ExportFormat.Gif;
            // A fixed name in the temp folder is reused, so each print overwrites the previous
            // image.
            String imagePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ExportImage.gif");
            export.Export(imagePath);
            
            PrintDialog dialog = new PrintDialog();
            using (Image image = Image.FromFile(imagePath))
            using (PrintDocument document = new PrintDocument())
            {
                // The image is drawn at its own pixel size from the top-left margin corner, with
                // no scaling to the page. It is disposed when the using block ends, after Print
                // has returned.
                document.PrintPage += (s, pe) => pe.Graphics.DrawImage(image, pe.MarginBounds.Location);
                dialog.Document = document;
                if (dialog.ShowDialog() == DialogResult.OK)
                    document.Print();
            }
        }
        internal void AddAsset(String assetCategory, int assetID)
        {
            MapInfo.Mapping.Map map = mapControl.Map;
            // Nothing is added to a map with no layers, for example before LoadMap has run.
            if (map.Layers.Count > 0)
            {
                MapInfo.Engine.Session.Current.Catalog.GetTable("SealedRoads");
                
                foreach(MapInfo.Data.Table table in MapInfo.Engine.Session.Current.Catalog)
                {
                }

                MapInfo.Geometry.CoordSys coordSys = map.GetDisplayCoordSys();

                // The in-memory table has a geometry column in the map's display coordinate system
                // and a style column, which are the two columns the INSERT fills.
                TableInfoMemTable tabInfo = new TableInfoMemTable("temp");
                tabInfo.Temporary = true;
                MapInfo.Data.Column col;
                col = new GeometryColumn(coordSys);
                col.Alias = "MI_Geometry";
                col.DataType = MIDbType.Geometry;
                tabInfo.Columns.Add(col);
                
                col = new MapInfo.Data.Column();
                col.Alias = "MI_Style";
                col.DataType = MIDbType.Object;
                tabInfo.Columns.Add(col);

                // The table named temp is reused if the catalog already has it, so repeated calls
                // add more points to one table instead of creating another.
                Table tempTable = Session.Current.Catalog.GetTable("temp");
                if (tempTable == null)
                    tempTable = Session.Current.Catalog.CreateTable(tabInfo);

                DPoint centroid = new DPoint();
                // The point goes at the fixed coordinates (100, 100) in the display coordinate
                // system, so its place on screen depends on that system's units.
                centroid.x = 100.0;
                centroid.y = 100.0;

                MapInfo.Geometry.Point point;
                point = new MapInfo.Geometry.Point(coordSys, centroid);
                SimpleVectorPointStyle pointStyle = new SimpleVectorPointStyle(37, Color.Red, 14);
                CompositeStyle compStyle = new CompositeStyle(pointStyle);
                
                MIConnection conn = new MIConnection();
                conn.Open();
                MICommand miCmd = conn.CreateCommand();
                miCmd.Parameters.Add("geometry", MIDbType.Geometry);
                miCmd.Parameters.Add("style", MIDbType.Object);
                // The geometry and style are passed as parameters named in the SQL. Their values
                // are set after Prepare and by index, in the order they were added.
                miCmd.CommandText = "Insert Into temp (MI_Geometry,MI_Style) values (geometry,style)";
                miCmd.Prepare();
                miCmd.Parameters[0].Value = point;
                miCmd.Parameters[1].Value = compStyle;
                miCmd.ExecuteNonQuery();
                miCmd.Dispose();
                conn.Close();

                // A layer is added only when no feature layer on the map already shows the temp
                // table, so repeated calls do not stack duplicate layers.
                if (!map.Layers.OfType<FeatureLayer>().Any(l => l.Table == tempTable))
                    map.Layers.Add(new FeatureLayer(tempTable));
            }
            
        }
        internal void SetView(IResultSetFeatureCollection resultSet)
        {
        }
        private void SetFeatureSelection(IResultSetFeatureCollection resultSet)
        {
            // The existing selection is replaced, not extended, and the change reaches
            // MapSelectionChanged through the handler hooked in the constructor.
            Session.Current.Selections.DefaultSelection.Clear();
            Session.Current.Selections.DefaultSelection.Add(resultSet);
        }
        internal void HighlightAsset(IResultSetFeatureCollection resultSet)
        {
            // A result set with no envelope leaves both the view and the selection unchanged.
            if (resultSet.Envelope != null)
            {
                MapInfo.Mapping.Map map = mapControl.Map;
                // The view is moved first, and only then is the set selected, so listeners to the
                // selection change see the map already fitted to it.
                map.SetView(resultSet.Envelope);
                this.SetFeatureSelection(resultSet);
            }
        }
        public MapInfo.Mapping.Layers GetMapLayers()
        {
            return mapControl.Map.Layers;
        }
        internal void GetTableNames()
        {
            List<String> tableLayerNames = new List<String>();
            foreach (IMapLayer layer in mapControl.Map.Layers)
            {
                tableLayerNames.Add(layer.Name);
            }
            List<String> tableNames = new List<String>();
            foreach (MapInfo.Data.Table tab in Session.Current.Catalog)
            {
                tableNames.Add(tab.TableInfo.Alias);
            }
        }
        internal void SetMapLayers(List<Layer> mapLayers)
        {
            MapInfo.Mapping.Map map = mapControl.Map;
            if (map.Layers != null)
            {
                if (map.Layers.Count > 0)
                {
                    foreach(MapInfo.Mapping.IMapLayer layer in map.Layers)
                    {
                        foreach(Layer mapLayer in mapLayers)
                        {
                            // Matching uses each map layer's Alias, is case-sensitive, and affects
                            // every map layer whose Alias matches. If the list holds the same name
                            // twice, the later entry wins, and map layers with no match keep their
                            // state.
                            if(mapLayer.LayerName.Equals(layer.Alias))
                            {
                                layer.Enabled = mapLayer.Enabled;
                            }
                        }
                    }
                }
            }
        }
        internal void SetMapZoom(double zoomValue, String zoomUnits)
        {
            bool isDistanceUnit = false;
            try
            {
                // The string must be an exact, case-sensitive member name of DistanceUnit. Any
                // other text makes IsDefined false, and the zoom is left unchanged.
                isDistanceUnit = Enum.IsDefined(typeof(DistanceUnit), zoomUnits);
            }
            catch (ArgumentException)
            {
                return;
            }
            if (isDistanceUnit)
            {
                DistanceUnit distUnits = (DistanceUnit)Enum.Parse(typeof(DistanceUnit), zoomUnits);
                // The map's zoom is set to the given distance in the parsed unit, and the redraw
                // that follows updates currentZoom through Map_DrawEvent.
                mapControl.Map.Zoom = new Distance(zoomValue, distUnits);
            }
        }
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The dialog is modal and edits the live map directly, and the unit combo boxes let
            // the user choose the distance units.
            MapInfo.Windows.Dialogs.MapChangeViewDlg dlg = new MapChangeViewDlg(mapControl.Map);
            dlg.ShowUnitComboBoxes = true;
            dlg.ShowDialog();
        }
        private void btnViewDefault_Click(object sender, EventArgs e)
        {
        }

        private void mapControl_Click(object sender, EventArgs e)
        {
        }

    }
}

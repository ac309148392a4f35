using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Xpo;
using MapInfo.Engine;
using MapInfo.Mapping;
using MapInfo.Data;
using MapInfo.Geometry;
using System.IO;
using System.Diagnostics;


namespace MyData.GIS.MapXtreme
{
    /// <summary>
    /// Implementation of IGISProvider for MapInfoPro.NET.
    /// </summary>
	public class MapInfoProvider : IGISProvider, IDisposable
	{
        #region Global variables

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(MapInfoProvider));

        MapInfoDatabase miDB = new MapInfoDatabase();

        private MapInfoUserControl _mapControl = new MapInfoUserControl();
        
        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="assetRegisterGisFacade"></param>
        public MapInfoProvider(IAssetRegisterGisFacade assetRegisterGisFacade)
        {
            AssetRegisterGisFacade = assetRegisterGisFacade;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MapInfoProvider()
        {
        }

        #endregion

        #region interface members

        #region Per instance variables

        /// <summary>
        /// This used to hold the display name of a GIS instance 
        /// and is used to display a name when the selected GIS has not been configured.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Is this instance an Integration GIS instance? (i.e. not fully supported)?        
        /// </summary>
        public bool IsIntegration { get; set; }

        /// <summary>
        /// Thumbnail image representing this instance.
        /// </summary>
        public Image Thumbnail { get; set; }

        /// <summary>
        /// Is this GIS Instance available for viewing
        /// </summary>
        public bool IsViewable { get; set; }

        /// <summary>
        /// The ID of the GIS instance in the database.
        /// </summary>
        public int InstanceID { get; set; }

        private IAssetRegisterGisFacade _assetRegisterGisFacade;
        /// <summary>
        /// This is the IAssetRegisterGisFacade, that represents this GIS instance.
        /// </summary>
        public IAssetRegisterGisFacade AssetRegisterGisFacade
        {
            set{ _assetRegisterGisFacade = value; }
            get{ return _assetRegisterGisFacade; }
        }

        #endregion
        #region Constructor / Destructor

        /// <summary>
        /// Dispose method for this GIS. This is called to free unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Handlers are detached before the control is disposed, so the control does not keep
            // calling into this provider while it is being disposed.
            RemoveHandlers();
            if (_mapControl != null) _mapControl.Dispose();
            _mapControl = null;
        }

        #endregion
        #region Map/Layer initalisation

        public void SetMapLayers(List<Layer> layers)
        {
        }
        
        public string GetAssetCategoryMapping(string gisLayer)
        {
            return gisLayer;
        }

        /// <summary>
        /// Initialise the Map. This causes assets to be loaded, sets the details in the
        /// normal asset selector, and sets the 'currently' highlighted asset to 'myasset'
        /// </summary>
        public void InitialiseMap() // Config
        {
            RemoveHandlers();

            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                MapInfoProductInstance instance = uow.GetObjectByKey<MapInfoProductInstance>(InstanceID);

                List<string> fileNames = new List<string>();
                foreach (MapInfoFile mapInfoFile in instance.MapInfoFiles)
                {
                    // Any one configured file missing aborts the whole load before LoadMap runs,
                    // so no layers are loaded and AddHandlers is never reached; the control stays
                    // without map event handlers until a later call adds them.
                    if (!File.Exists(instance.Path + mapInfoFile))
                    {
                        if (configMode)
                        {
                            MessageBox.Show("One or more files could not be found.");
                        }

                        return;
                    }

                    fileNames.Add(mapInfoFile.FileName);
                }

                if (fileNames.Count > 0)
                {
                    LoadMap(instance.Path, fileNames, instance.LoadingType);
                    SetViewState();
                }
            }

            AddHandlers();
        }

        /// <summary>
        /// This method is used to either set the initial view state or update the
        /// view state after a full GIS config in order to display the data.
        /// </summary>
        public void SetViewState()
        {
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                MapInfoProductInstance instance = uow.GetObjectByKey<MapInfoProductInstance>(InstanceID);

                // Layer state
                List<Layer> layers = GetMapLayers();
                _mapControl.SetMapLayers(layers);
                
                // Zoom level
                if (instance.ViewState != null)
                {
                    SetMapZoom(instance.ViewState.ZoomValue, instance.ViewState.ZoomUnits);
                }
            }
        }
        #endregion
        #region Alphabetical stuff

        /// <summary>
        /// Option select start function, for those GIS instances that have an IDE, to separate the IDE from the UI.
        /// </summary>
        public void AddHandlers()
        {
            if (_mapControl == null) return;

            _mapControl.mapInfoSelectionChangedEventFired += new MapInfoSelectionChangedEvent(MapInfoMapSelectionChanged);
            _mapControl.ReversLinkEventFired += new ReverseLinkEventHandler(map_ReversLinkEventExecuted);
            _mapControl.notifyLayersChanged += new NotifyLayersChanged(layerChangedHandler);
            _mapControl.MapZoomValueChanged += new MapZoomValueChangedEvent(ZoomChanged);
        }

        /// <summary>
        /// Option select to remove references when form is discarded, for those GIS instances that have an IDE, 
        /// to separate the IDE from the UI.
        /// </summary>
        public void RemoveHandlers()
        {
            if (_mapControl == null) return;

            _mapControl.mapInfoSelectionChangedEventFired -= MapInfoMapSelectionChanged;
            _mapControl.ReversLinkEventFired -= map_ReversLinkEventExecuted;
            _mapControl.notifyLayersChanged -= layerChangedHandler;
            _mapControl.MapZoomValueChanged -= ZoomChanged;
        }
        #endregion

        /// <summary>
        /// In configuration mode, load errors are also shown in message boxes; otherwise they are
        /// only logged.
        /// </summary>
        bool configMode = false;
        public bool ConfigMode
        {
            get { return configMode; }
            set { configMode = value; }
        }

        void LoadMap(string path, List<string> fileNames, MapInfoLayersLoadingType mapInfoLayersLoadingType)
        {
            // The table search path is set to the instance folder so that tables referenced by the
            // geoset or workspace are found relative to it.
            MapInfo.Engine.Session.Current.TableSearchPath = new MapInfo.Engine.SearchPath(path); 
            MapInfo.Mapping.Map map = _mapControl.AssetMap.mapControl.Map;
            // Layers are cleared before loading, so a failed load leaves an empty map; the
            // exceptions are only logged here and the caller still applies the view state.
            map.Layers.Clear();

            // Cope for misconfiguration
            if (fileNames[0].Contains("mws"))
            {
                mapInfoLayersLoadingType = MapInfoLayersLoadingType.MI_LAYERS_LOADING_TYPE_MWS;
            }

            // Cope for misconfiguration
            if (fileNames[0].Contains("tab"))
            {
                mapInfoLayersLoadingType = MapInfoLayersLoadingType.MI_LAYERS_LOADING_TYPE_TAB;
            }

            switch (mapInfoLayersLoadingType)
            {
                case MapInfoLayersLoadingType.MI_LAYERS_LOADING_TYPE_GST:
                    try
                    {
                        MapGeosetLoader loader = new MapGeosetLoader(path + "\\" + fileNames[0]);
                        loader.EnableLayers = EnableLayers.All;
                        map.Load(loader);
                    }
                    catch (MapException mapEx)
                    {
                        if (configMode)
                        {
                            MessageBox.Show("Unable to add layers from file.");
                        }
                        logger.Error(mapEx.Message + "\n" + mapEx.StackTrace);
                    }
                    catch (FileNotFoundException fnfEx)
                    {
                        if (configMode)
                        {
                            MessageBox.Show("File not found.");
                        }
                        logger.Error(fnfEx.Message + "\n" + fnfEx.StackTrace);
                    }
                    catch (Exception ex)
                    {
                        if (configMode)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        logger.Error(ex.Message + "\n" + ex.StackTrace);
                    }
                    break;

                case MapInfoLayersLoadingType.MI_LAYERS_LOADING_TYPE_MWS:
                    try
                    {
                        MapWorkSpaceLoader loader = new MapWorkSpaceLoader(path + "\\" + fileNames[0]);
                        loader.EnableLayers = EnableLayers.All;
                        map.Load(loader);
                    }
                    catch (MapException mapEx)
                    {
                        if (configMode)
                        {
                            MessageBox.Show("Unable to add layers from file.");
                        }
                        logger.Error(mapEx.Message + "\n" + mapEx.StackTrace);
                    }
                    catch (FileNotFoundException fnfEx)
                    {
                        if (configMode)
                        {
                            MessageBox.Show("File not found.");
                        }
                        logger.Error(fnfEx.Message + "\n" + fnfEx.StackTrace);
                    }
                    catch (Exception ex)
                    {
                        if (configMode)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        logger.Error(ex.Message + "\n" + ex.StackTrace);
                    }
                    break;

                case MapInfoLayersLoadingType.MI_LAYERS_LOADING_TYPE_TAB:
                    try
                    {
                        // The array has a fixed size of 1000, so a configuration with more than
                        // 1000 files throws IndexOutOfRangeException, which the general catch
                        // below logs; unused slots stay null and are passed to MapTableLoader as
                        // they are.
                        string[] tabFileNames = new string[1000];
                        foreach (string fileName in fileNames)
                        {
                            // IndexOf returns the first match, so a file name listed twice is
                            // written to the same slot and the later slot stays null.
                            tabFileNames[fileNames.IndexOf(fileName)] = fileName;
                        }

                        MapTableLoader loader = new MapTableLoader(tabFileNames);
                        loader.EnableLayers = EnableLayers.All;
                        map.Load(loader);
                    }
                    catch (MapException mapEx)
                    {
                        if (configMode)
                        {
                            MessageBox.Show("Unable to add layers from file.");
                        }
                        logger.Error(mapEx.Message + "\n" + mapEx.StackTrace);
                    }
                    catch (FileNotFoundException fnfEx)
                    {
                        if (configMode)
                        {
                            MessageBox.Show("File not found.");
                        }
                        logger.Error(fnfEx.Message + "\n" + fnfEx.StackTrace);
                    }
                    catch (Exception ex)
                    {
                        if (configMode)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        logger.Error(ex.Message + "\n" + ex.StackTrace);
                    }
                    break;
            }
        }

        #region Asset Selector actions

        /// <summary>
        /// Holds the asset last highlighted from the register; MapInfoMapSelectionChanged uses it
        /// to decide whether the reverse link button is offered.
        /// </summary>
        private string CurrentAssetID;

        /// <summary>
        /// This is the main method to handle the display of assets..
        /// When an asset is selected in the Asset Register (Normal Asset Selector), the IAssetRegisterPresenter fires
        /// an event that then calls this method. The MapInfoProduct then locates the asset, highlights it in the map view pane
        /// /and sets the items in the 'AssetInformation' pane, if they have been set.
        /// </summary>
        /// <param name="assetCategory"></param>
        /// <param name="assetID"></param>
        public void HighlightSelectedAsset(string assetCategory, string assetID) 
        {
            // Handlers are detached while the selection is changed in code, so the
            // selection-changed handler does not treat this change as a click on the map and
            // overwrite the info pane.
            RemoveHandlers();
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                MapInfoProductInstance instance = uow.GetObjectByKey<MapInfoProductInstance>(InstanceID);
                CurrentAssetID = assetID;
                bool hasFeatures = false;
                
                AssetCategoryMapInfoTable assetCategoryMapInfoTable = instance.GetTableMapping(assetCategory);
                if (assetCategoryMapInfoTable != null)
                {
                    MapInfo.Data.IResultSetFeatureCollection rsFeatureCollection = miDB.SelectAsset(
                        assetCategoryMapInfoTable, assetID);

                    // An empty result is handled as no features: the view state and the info
                    // pane are reset below.
                    if (rsFeatureCollection != null && rsFeatureCollection.Count > 0 && rsFeatureCollection[0] != null)
                    {
                        hasFeatures = true;
                        MapInfo.Mapping.Map map = _mapControl.AssetMap.mapControl.Map;

                        // Clear the selection
                        MapInfo.Engine.Session.Current.Selections.DefaultSelection.Clear();

                        // Select features
                        MapInfo.Engine.Session.Current.Selections.DefaultSelection.Add(rsFeatureCollection);

                        // Set the map's zoom (only if selections have been made)
                        Feature feature = rsFeatureCollection[0];
                        if (feature.Geometry.Type == MapInfo.Geometry.GeometryType.Point)
                        {
                            try
                            {
                                // A point has no useful extent, so the view is centred on it with
                                // a fixed 500 metre width.
                                map.SetView(new DPoint(feature.Geometry.Centroid.x, feature.Geometry.Centroid.y),
                                    map.GetDisplayCoordSys(), new Distance(500.0, DistanceUnit.Meter));
                            }
                            catch (System.ArgumentNullException ane)
                            {
                                logger.Error(ane.Message + "\n" + ane.StackTrace);
                                hasFeatures = false;
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex.Message + "\n" + ex.StackTrace);
                                hasFeatures = false;
                            }

                            _mapControl.AssetInformation.DisableReverseLinkButton();
                            SetAssetInformationFields(assetCategory, assetID, hasFeatures);

                            // Re-add handlers
                            AddHandlers();

                            // The info pane is updated above, so this early return only skips the
                            // shared update below.
                            return;
                        }
                        else
                        {
                            try
                            {
                                map.SetView(rsFeatureCollection.Envelope);
                            }
                            catch (System.ArgumentNullException ane)
                            {
                                logger.Error(ane.Message + "\n" + ane.StackTrace);
                                hasFeatures = false;
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex.Message + "\n" + ex.StackTrace);
                                hasFeatures = false;
                            }
                        }
                    }
                }

                // We did not correctly locate an asset so reset to the view state
                if (!hasFeatures)
                {
                    SetViewState();
                    MapInfo.Engine.Session.Current.Selections.DefaultSelection.Clear();
                }

                // The reverse link button is only for assets picked on the map, so it is turned
                // off when the selection comes from the register.
                _mapControl.AssetInformation.DisableReverseLinkButton();
                // Runs with the handlers still detached, so filling the info pane raises no map
                // events.
                SetAssetInformationFields(assetCategory, assetID, hasFeatures);
            }
            AddHandlers();
        }

        /// <summary>
        /// Select multiple assets.
        /// </summary>
        /// <param name="assetCategory"></param>
        /// <param name="assetIDs"></param>
        public void HighlightSelectedAssetList(string assetCategory, List<string> assetIDs)
        {
            // Unlike the single-asset method, this one leaves the handlers attached, so the
            // selection made here also reaches MapInfoMapSelectionChanged.
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                MapInfoProductInstance instance = uow.GetObjectByKey<MapInfoProductInstance>(InstanceID);
                AssetCategoryMapInfoTable assetCategoryMapInfoTable = instance.GetTableMapping(assetCategory);

                if (assetCategoryMapInfoTable != null)
                {
                    MapInfo.Data.IResultSetFeatureCollection rsFeatureCollection = miDB.SelectMultipleAssets(
                        assetCategoryMapInfoTable, assetIDs);

                    if (rsFeatureCollection != null)
                    {
                        MapInfo.Mapping.Map map = _mapControl.AssetMap.mapControl.Map;

                        // Clear the selection
                        MapInfo.Engine.Session.Current.Selections.DefaultSelection.Clear();

                        // Select features
                        MapInfo.Engine.Session.Current.Selections.DefaultSelection.Add(rsFeatureCollection);
                        if (rsFeatureCollection.Count == 0 || rsFeatureCollection[0] == null) return;

                        // Set the map's zoom (only if selections have been made)
                        if (rsFeatureCollection.Count == 1)
                        {
                            Feature feature = rsFeatureCollection[0];
                            if (feature.Geometry.Type == MapInfo.Geometry.GeometryType.Point)
                            {
                                try
                                {
                                    map.SetView(new DPoint(feature.Geometry.Centroid.x, feature.Geometry.Centroid.y),
                                        map.GetDisplayCoordSys(), new Distance(500.0, DistanceUnit.Meter));
                                }
                                catch (System.ArgumentNullException ane)
                                {
                                    logger.Error(ane.Message + "\n" + ane.StackTrace);
                                }
                                catch (Exception ex)
                                {
                                    logger.Error(ex.Message + "\n" + ex.StackTrace);
                                }
                                return;
                            }
                        }

                        // MapInfo had an issue when trying to zoom all to centroids (it changed too many times)
                        // so this creates the box and centroids it
                        try
                        {
                            // The envelope is widened by 50 units on every side in the map's own
                            // coordinates, so the framed area depends on the coordinate system;
                            // for example, bounds 1000..1200 by 2000..2100 become 950..1250 by
                            // 1950..2150.
                            map.SetView(new DRect(new DPoint(rsFeatureCollection.Envelope.Bounds.x1 - 50d, 
                                    rsFeatureCollection.Envelope.Bounds.y1 - 50d),
                                new DPoint(rsFeatureCollection.Envelope.Bounds.x2 + 50d, 
                                    rsFeatureCollection.Envelope.Bounds.y2 + 50d)),
                                    map.GetDisplayCoordSys());
                        }
                        catch (System.ArgumentNullException ane)
                        {
                            logger.Error(ane.Message + "\n" + ane.StackTrace);
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex.Message + "\n" + ex.StackTrace);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// This method is triggered when the selected state on the map changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapInfoMapSelectionChanged(object sender, MapInfo.Engine.SelectionChangedEventArgs e)
        {
            Dictionary<string, string> selectedAssetData = new Dictionary<string, string>();

            // Find the selected feature
            MapInfo.Data.IResultSetFeatureCollection actualFeatures = e.Features;

            Feature feature = null;
            IFeatureEnumerator enumerator = actualFeatures.GetFeatureEnumerator();
            // The loop keeps only the last feature returned, so with a multiple selection only the
            // last one is shown; if there are no features, feature stays null.
            while (enumerator.MoveNext())
            {
                feature = enumerator.Current as Feature;
            }

            // Set the info box with data
            bool hasAsset = false;
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                MapInfoProductInstance instance = uow.GetObjectByKey<MapInfoProductInstance>(InstanceID);

                foreach (AssetCategoryMapInfoTable categoryMapInfoTable in instance.AssetCategory_MapInfoTableMappings)
                {
                    // Ignore categories that do not use the current map info table
                    if (categoryMapInfoTable == null || feature == null || e.Features.BaseTable == null ||
                        !categoryMapInfoTable.MapInfoTable.Equals(e.Features.BaseTable.Alias))
                    {
                        continue;
                    }

                    // Get the asset ID from the map info database
                    string assetID = feature[categoryMapInfoTable.MapInfoAssetID].ToString();

                    // Lookup the asset information in the asset register
                    if (_assetRegisterGisFacade != null)
                    {
                        // Find the asset
                        selectedAssetData =
                            _assetRegisterGisFacade.FindAsset(categoryMapInfoTable.AssetCategoryName, assetID);

                        // Display the information
                        if (selectedAssetData.Count != 0)
                        {
                            // The button is enabled only when the clicked asset differs from the
                            // one last highlighted from the register; clicking the same asset
                            // turns it off.
                            if (CurrentAssetID != null)
                            {
                                if (selectedAssetData.Count != 0 && CurrentAssetID.Equals(assetID) == false)
                                {
                                    _mapControl.AssetInformation.EnableReverseLinkButton();
                                    _mapControl.AssetInformation.SetAssetInformation(selectedAssetData);
                                    hasAsset = true;
                                    break;
                                }
                                else
                                {
                                    _mapControl.AssetInformation.DisableReverseLinkButton();
                                    _mapControl.AssetInformation.SetAssetInformation(selectedAssetData);
                                    hasAsset = true;
                                    break;
                                }
                            }
                            else
                            {
                                _mapControl.AssetInformation.EnableReverseLinkButton();
                                _mapControl.AssetInformation.SetAssetInformation(selectedAssetData);
                                hasAsset = true;
                                break;
                            }
                        }
                    }
                }

                // If there is no asset, reset the display
                if (!hasAsset)
                {
                    _mapControl.AssetInformation.DisableReverseLinkButton();
                    // selectedAssetData is still empty at this point, so this blanks the pane.
                    _mapControl.AssetInformation.SetAssetInformation(selectedAssetData); // blank
                }
                
                // Setup a map only version of the file to send out to listners
                selectedAssetInfo = new AggregateGenericAssetInfo();
                if (selectedAssetData != null)
                {
                    if (selectedAssetData.Count > 0)
                    {
                        // The facade must return all of these keys; a missing key throws
                        // KeyNotFoundException and a non-numeric uniqueID throws FormatException,
                        // and in both cases the event is not raised.
                        selectedAssetInfo.AssetCategory = selectedAssetData["assetClass"];
                        selectedAssetInfo.AssetCategoryTableName = selectedAssetData["assetClass"];
                        selectedAssetInfo.AssetName = selectedAssetData["assetName"];
                        selectedAssetInfo.AssetID = selectedAssetData["assetID"];
                        selectedAssetInfo.Segment = selectedAssetData["segmentID"];
                        selectedAssetInfo.Suburb = selectedAssetData["suburb"];
                        selectedAssetInfo.Locality = selectedAssetData["locality"];
                        selectedAssetInfo.Zone = selectedAssetData["zone"];
                        selectedAssetInfo.UniqueID = Convert.ToInt32(selectedAssetData["uniqueID"]);
                        if (AssetSelectedInWorkManagementEventFired != null)
                        {
                            // this is an event that allows the work management module to release the data
                            AssetSelectedInWorkManagementEventFired(selectedAssetInfo);
                        }
                    }
                    else
                    {
                        if (AssetSelectedInWorkManagementEventFired != null)
                        {
                            // Passing null tells work management that the map selection has no
                            // matching asset.
                            AssetSelectedInWorkManagementEventFired(null);
                        }
                    }
                }
            }
        }

        // Retained so that square functionality can be applied to the map
        private AggregateGenericAssetInfo selectedAssetInfo;

        #endregion

        /// <summary>
        /// This calls the class's GetControl method so that the host (Integration) GIS
        /// can embed the GIS product as a smaller size.
        /// </summary>
        /// <returns>UserControl (type System.Windows.Forms.UserControl)</returns>
        public UserControl GetControl()
        {
            return _mapControl;
        }

        /// <summary>
        /// Sets the fields in the info pane for the selected asset.
        /// </summary>
        /// <param name="assetCategory"></param>
        /// <param name="assetID"></param>
        /// <param name="hasFeatures"></param>
        private void SetAssetInformationFields(string assetCategory, string assetID, bool hasFeatures)
        {
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                MapInfoProductInstance instance = uow.GetObjectByKey<MapInfoProductInstance>(InstanceID);
                Dictionary<string, string> assetFieldValues = new Dictionary<string, string>();
                if (_assetRegisterGisFacade != null)
                {
                    foreach (AssetCategoryMapInfoTable categoryMapInfoTable in instance.AssetCategory_MapInfoTableMappings)
                    {
                        // Ignore categories that do not use the current map info table
                        if (categoryMapInfoTable == null || !categoryMapInfoTable.AssetCategoryName.Equals(assetCategory))
                        {
                            continue;
                        }

                        // Find the asset
                        assetFieldValues =
                            _assetRegisterGisFacade.FindAsset(categoryMapInfoTable.AssetCategoryName, assetID);

                        // Display the information
                        if (assetFieldValues.Count != 0 && hasFeatures != false)
                        {
                            _mapControl.AssetInformation.SetAssetInformation(assetFieldValues);
                        }
                        else
                        {
                            _mapControl.AssetInformation.SetAssetInformation(new Dictionary<string, string>());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler for changes to the map layers. Stores the enabled state of the changed layers
        /// in the view state, applies them to the map and passes the event on.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void layerChangedHandler(object sender, LayerSelectionEventArgs e)
        {
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                MapInfoProductInstance instance = uow.GetObjectByKey<MapInfoProductInstance>(InstanceID);
                List<Layer> changedLayers = e.Layers;
                // Only layers already in the saved view state are updated; new layer names are not
                // added. The changes are committed in the unit of work.
                if (changedLayers.Count > 0 && instance.ViewState != null)
                {
                    // Save in persistence
                    foreach (Layer layer in changedLayers)
                    {
                        foreach (MapInfoLayer viewStateLayer in instance.ViewState.MapInfoAssetViewStateLayers)
                        {
                            if (viewStateLayer.Name.Equals(layer.LayerName))
                            {
                                viewStateLayer.Enabled = layer.Enabled;
                            }
                        }
                    }
                    uow.CommitChanges();
                }

                // Save in display
                _mapControl.SetMapLayers(changedLayers);

                // Call other registered methods
                if (notifyLayersChanged != null)
                {
                    notifyLayersChanged(sender, e);
                }
            }
        }

        /// <summary>
        /// Get the map layers from a file.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="fileName"></param>
        /// <param name="mapInfoLayersLoadingType"></param>
        /// <returns></returns>
        public List<Layer> GetMapLayersFromFile(string path, string fileName, MapInfoLayersLoadingType mapInfoLayersLoadingType)
        {
            List<Layer> mapLayers = new List<Layer>();
            MapInfo.Mapping.Map map = _mapControl.AssetMap.mapControl.Map;
            map.Layers.Clear();

            // Calling this replaces the layers of the live map, so the layers currently shown are
            // lost until InitialiseMap runs again.
            MapInfo.Engine.Session.Current.TableSearchPath = new MapInfo.Engine.SearchPath(path); // this line is needed for new search path creation

            // Cope for misconfiguration
            if (fileName.Contains("mws"))
            {
                mapInfoLayersLoadingType = MapInfoLayersLoadingType.MI_LAYERS_LOADING_TYPE_MWS; 
            }

            // Cope for misconfiguration
            if (fileName.Contains("tab"))
            {
                mapInfoLayersLoadingType = MapInfoLayersLoadingType.MI_LAYERS_LOADING_TYPE_TAB;
            }

            switch (mapInfoLayersLoadingType)
            {
                case MapInfoLayersLoadingType.MI_LAYERS_LOADING_TYPE_GST:
                    try
                    {
                        // The geoset path is combined with the folder; an absolute fileName is
                        // used as it is.
                        MapGeosetLoader loader = new MapGeosetLoader(System.IO.Path.Combine(path, fileName));
                        loader.EnableLayers = EnableLayers.All;
                        map.Load(loader);
                    }
                    catch (MapInfo.Mapping.MapException mapEx)
                    {
                        if (configMode)
                        {
                            MessageBox.Show("Unable to add layers from file.");
                        }
                        logger.Error(mapEx.Message + "\n" + mapEx.StackTrace);
                        return mapLayers;
                    }
                    catch (FileNotFoundException fnfEx)
                    {
                        if (configMode)
                        {
                            MessageBox.Show("File not found.");
                        }
                        logger.Error(fnfEx.Message + "\n" + fnfEx.StackTrace);
                        return mapLayers;
                    }
                    catch (Exception ex)
                    {
                        if (configMode)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        logger.Error(ex.Message + "\n" + ex.StackTrace);
                        return mapLayers;
                    }
                    break;

                case MapInfoLayersLoadingType.MI_LAYERS_LOADING_TYPE_MWS:
                    try
                    {
                        MapWorkSpaceLoader loader = new MapWorkSpaceLoader(path + "\\" + fileName);
                        loader.EnableLayers = EnableLayers.All;
                        map.Load(loader);
                    }
                    catch (MapInfo.Mapping.MapException mapEx)
                    {
                        if (configMode)
                        {
                            MessageBox.Show("Unable to add layers from file.");
                        }
                        logger.Error(mapEx.Message + "\n" + mapEx.StackTrace);
                        return mapLayers;
                    }
                    catch (FileNotFoundException fnfEx)
                    {
                        if (configMode)
                        {
                            MessageBox.Show("File not found.");
                        }
                        logger.Error(fnfEx.Message + "\n" + fnfEx.StackTrace);
                        return mapLayers;
                    }
                    catch (Exception ex)
                    {
                        if (configMode)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        logger.Error(ex.Message + "\n" + ex.StackTrace);
                        return mapLayers;
                    }
                    break;

                case MapInfoLayersLoadingType.MI_LAYERS_LOADING_TYPE_TAB:
                    try
                    {
                        StringBuilder paths = new StringBuilder();
                        paths.Append(path + "\\" + fileName);
                        // The comma is appended and removed right away, so the single path reaches
                        // the loader unchanged.
                        paths.Append(","); // Need to add this comma onto to the last string.
                        paths.Remove(paths.Length - 1, 1);
                        string pathsString = paths.ToString();

                        MapTableLoader loader = new MapTableLoader(new string[] { pathsString });
                        loader.EnableLayers = EnableLayers.All;
                        map.Load(loader);
                    }
                    catch (MapInfo.Mapping.MapException mapEx)
                    {
                        if (configMode)
                        {
                            MessageBox.Show("Unable to add layers from file.");
                        }
                        logger.Error(mapEx.Message + "\n" + mapEx.StackTrace);
                        return mapLayers;
                    }
                    catch (FileNotFoundException fnfEx)
                    {
                        if (configMode)
                        {
                            MessageBox.Show("File not found.");
                        }
                        logger.Error(fnfEx.Message + "\n" + fnfEx.StackTrace);
                        return mapLayers;
                    }
                    catch (Exception ex)
                    {
                        if (configMode)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        logger.Error(ex.Message + "\n" + ex.StackTrace);
                        return mapLayers;
                    }
                    break;
            }

            // Layers are read back from the control after loading, so on success the result
            // reflects what was actually loaded; on failure the method returns an empty list.
            mapLayers = _mapControl.GetMapLayers();
            return mapLayers;
        }

        /// <summary>
        /// Get the map layers from an object.
        /// </summary>
        /// <returns></returns>
        public List<Layer> GetMapLayers()
        {
            List<Layer> mapLayers = _mapControl.GetMapLayers();
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                MapInfoProductInstance instance = uow.GetObjectByKey<MapInfoProductInstance>(InstanceID);
                if (instance.ViewState != null)
                {
                    foreach (Layer layer in mapLayers)
                    {
                        foreach (MapInfoLayer viewStateLayer in instance.ViewState.MapInfoAssetViewStateLayers)
                        {
                            // Names are compared case-sensitively; layers with no saved entry keep
                            // the state they were loaded with.
                            if (viewStateLayer.Name.Equals(layer.LayerName))
                            {
                                layer.Enabled = viewStateLayer.Enabled;
                                layer.LayerName = viewStateLayer.Name;
                            }
                        }
                    }
                }
            }

            return mapLayers;
        }

        /// <summary>
        /// This method is used to set the map zoom level.
        /// </summary>
        /// <param name="zoomValue"></param>
        /// <param name="zoomUnits"></param>
        public void SetMapZoom(double zoomValue, string zoomUnits)
        {
            _mapControl.SetMapZoom(zoomValue, zoomUnits);
        }

        /// <summary>
        /// Handler for zoom operations
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoomChanged(object sender, MapZoomValueChangedEventArgs e)
        {
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                MapInfoProductInstance instance = uow.GetObjectByKey<MapInfoProductInstance>(InstanceID);
                if (instance.ViewState != null)
                {
                    // Only the value is copied; the zoom units stored with it are left unchanged.
                    instance.ViewState.ZoomValue = e.ZoomValue;
                    uow.CommitChanges();
                }

                if (mapZoomValueChanged != null)
                {
                    mapZoomValueChanged(sender, e);
                }
            }
        }

        /// <summary>
        /// Handler for a click on the button 'reverse link'.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void map_ReversLinkEventExecuted(object sender, ReverseLinkEventHandlerArgs e)
        {
            if (ReverseLinkExecuted != null)
            {
                ReverseLinkExecuted(sender, e); // just pass the value re-raised to the parent
            }
        }

        public void HighlightSelectedAssetIntegration(string AssetCategory, string AssetID) 
        { 
        }

        public void GotoGPSCoordinates(string latitude, string longitude) { }
        #endregion

        public void ViewSelectedAssetDetails()
        {
        }
        
        #region IGISProvider Members

        public event NotifyLayersChanged notifyLayersChanged;

        public event MapZoomValueChangedEvent mapZoomValueChanged;

        public event ReverseLinkEventHandler ReverseLinkExecuted;

        public event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;

        public event NotifyAssetDetailsViewEvent AssetDetailsViewEvent;

        #endregion
    }
}

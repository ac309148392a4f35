/*
 * Adapts an ArcGIS Engine map view to the IGISProvider contract and links map features to asset
 * register records. The enabled themes of a persisted ArcGISProductInstance are loaded into the
 * map by file extension. A detached copy of them is kept in LocalThemeCollection, and later
 * refreshes, additions, removals and visibility changes all work from that copy. Highlighting
 * turns an asset ID into a where clause, a layer selection and a zoom. The selection-changed
 * handler goes the other way: it reads the asset ID field of selected features and asks
 * IAssetRegisterGisFacade for details. Many operations reload the instance by InstanceID in their
 * own unit of work, so InstanceID must be set before any map work.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MyData.GIS;
using System.IO;
using System.Windows.Forms;
using DevExpress.Xpo;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using log4net;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.ADF;


namespace MyData.GIS.ArcGISEngine
{
    /// <summary>
    /// The ArcGISEngineInstance 
    /// </summary>
    [GISProviderAttribute(Description = "GIS Provider type ArcGISEngine - based on ESRI ArcGIS engine ")]
    public class ArcGISEngineProvider : IGISProvider, IDisposable
    {

        /// <summary>
        /// Shared by every instance. Many COM failures below are written here and swallowed rather
        /// than thrown, so the log is where a failed layer read, selection or field lookup shows
        /// up.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(ArcGISEngineProvider));
        /// <summary>
        /// The current asset category
        /// </summary>
        private string currentAssetCategory = string.Empty;

        /// <summary>
        /// The last asset ID
        /// </summary>
        private string lastAssetID = string.Empty;

        /// <summary>
        /// The asset register GIS facade.
        /// </summary>
        private IAssetRegisterGisFacade _assetRegisterGisFacade;


        /// <summary>
        /// The _ map control
        /// </summary>
        private ArcGISMainView _mapControl = new ArcGISMainView();

        /// <summary>
        /// The _ last extent
        /// </summary>
        private IEnvelope _lastExtent = new EnvelopeClass();

        /// <summary>
        /// The _local theme collection
        /// </summary>
        private List<DetachedThemeInfo> _localThemeCollection = new List<DetachedThemeInfo>();

        /// <summary>
        /// The reverse link executed event
        /// </summary>
        public event ReverseLinkEventHandler ReverseLinkExecuted;

        /// <summary>
        /// The map zoom value changed event
        /// </summary>
        public event MapZoomValueChangedEvent mapZoomValueChanged;

        /// <summary>
        /// The notify layers changed event
        /// </summary>
        public event NotifyLayersChanged notifyLayersChanged;

        /// <summary>
        /// The asset selected in work management event fired event
        /// </summary>
        public event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;

        /// <summary>
        /// The asset details view event event
        /// </summary>
        public event NotifyAssetDetailsViewEvent AssetDetailsViewEvent;

        /// <summary>
        /// Initializes a new instance of the <see cref="ArcGISEngineProvider" /> class.
        /// </summary>
        /// <param name="assetRegisterGisFacade">The asset register GIS facade.</param>
        public ArcGISEngineProvider(IAssetRegisterGisFacade assetRegisterGisFacade)
        {

            // Keeps the facade used for asset lookups. With the parameterless constructor it stays
            // null until AssetRegisterGisFacade is set. Until then, SetAssetInformationFields and
            // the selection handler skip their FindAsset calls, so the information panel is not
            // filled.
            _assetRegisterGisFacade = assetRegisterGisFacade;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ArcGISEngineProvider" /> class.
        /// </summary>
        public ArcGISEngineProvider()
        {
        }

        /// <summary>
        /// Unhooks the events and disposes the map control.
        /// </summary>
        public void Dispose()
        {
            // Detaches the handlers first, while _mapControl is still set, because UnHookEvents
            // returns at once when MapControl is null.
            UnHookEvents();
            if (_mapControl != null)
            {
                _mapControl.Dispose();
            }
            // After this, GetControl hands out an empty UserControl, and any method that reaches
            // MapControl.MapControl meets a null reference.
            _mapControl = null;
        }

        /// <summary>
        /// Initialises the map from the current product instance.
        /// </summary>
        public void InitialiseMap()
        {
            // Builds the map from the persisted instance named by InstanceID. The unit of work
            // lives only for this call, so the loaded instance is not kept beyond it.
            using (var unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ArcGISProductInstance currentInstance = unitOfWork.GetObjectByKey<ArcGISProductInstance>(InstanceID);
                // InitializeMap clears any earlier layers and local themes, so calling this again
                // starts over from the database.
                InitializeMap(currentInstance);
                // Seeds _lastExtent. RefreshMap updates it again from the live extent before
                // reloading and puts it back on the map when it finishes.
                if (MapControl.MapControl.Extent != null)
                {
                    _lastExtent = MapControl.MapControl.Extent;
                }
            }
        }

        /// <summary>
        /// Unhooks the events.
        /// </summary>
        public void UnHookEvents()
        {
            if (MapControl == null)
            {
                return;
            }
            // Each removal builds a new delegate, which still matches an earlier subscription
            // because delegate equality compares target and method. Each line removes one matching
            // subscription, and a line for a handler that is not attached does nothing.
            MapControl.selectionChangedEvent -= new EventHandler(MapControlSelectionChangedEvent);
            MapControl.ReverseLinkExecuted -= new ReverseLinkEventHandler(MapControlReverseLinkExecuted);
            MapControl.LayersControlContainer.ShowMetaDataEventFired -= new ShowMetaDataEventHandler(ShowMetaDataEventShowMetaData);
            MapControl.LayersControlContainer.RemoveLayerEventHandlerFired -= new RemoveLayerEventHandler(LayersControlContainerRemoveLayerEventHandlerFired);
            MapControl.LayersControlContainer.LayerVisibilityChanged -= new LayerVisibilityChangedEventHandler(LayerVisibilityChanged);
            MapControl.MapControlContainer.NotifyReferesh -= new EventHandler(MapControlContainerNotifyReferesh);
            MapControl.MapControlContainer.NotifyAddTheme -= new EventHandler(MapControlContainerNotifyAddTheme);
            MapControl.MapControlContainer.NotifyViewSelectedAssets -= new EventHandler(MapControlContainerNotifyViewSelectedAssets);
        }

        #region IGIS Implementation

        /// <summary>
        /// Gets the name of the display.
        /// </summary>
        /// <value>
        /// The name of the display.
        /// </value>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is integration.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is integration; otherwise, <c>false</c>.
        /// </value>
        public bool IsIntegration { get; set; }

        /// <summary>
        /// Gets or sets the thumbnail.
        /// </summary>
        /// <value>
        /// The thumbnail.
        /// </value>
        public System.Drawing.Image Thumbnail { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is viewable.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is viewable; otherwise, <c>false</c>.
        /// </value>
        public bool IsViewable { get; set; }

        /// <summary>
        /// Gets or sets the asset register GIS facade.
        /// </summary>
        /// <value>
        /// The asset register GIS facade.
        /// </value>
        public IAssetRegisterGisFacade AssetRegisterGisFacade
        {
            get { return _assetRegisterGisFacade; }
            set { _assetRegisterGisFacade = value; }
        }

        /// <summary>
        /// Sets the map layers.
        /// </summary>
        /// <param name="layers">The layers.</param>
        public void SetMapLayers(List<Layer> layers)
        {
        }

        /// <summary>
        /// Gets the user control.
        /// </summary>
        /// <returns>User Conrol.</returns>
        public UserControl GetControl()
        {
            // After Dispose the map view is null, so callers get a blank control instead of null.
            if (MapControl != null)
            {
                return MapControl;
            }
            return new UserControl();
        }
        #endregion

        #region local interfaces

        /// <summary>
        /// Gets or sets the instance ID.
        /// </summary>
        /// <value>
        /// The instance ID.
        /// </value>
        public int InstanceID { get; set; }

        /// <summary>
        /// Gets or sets the map control.
        /// </summary>
        /// <value>
        /// The map control.
        /// </value>
        public ArcGISMainView MapControl
        {
            get
            {
                return _mapControl;
            }
            set
            {
                _mapControl = value;
            }
        }

        /// <summary>
        /// Gets or sets the product instance.
        /// </summary>
        /// <value>
        /// The product instance.
        /// </value>
        public ArcGISProductInstance ProductInstance { get; set; }

        /// <summary>
        /// Gets or sets the local theme collection.
        /// </summary>
        /// <value>
        /// The local theme collection.
        /// </value>
        public List<DetachedThemeInfo> LocalThemeCollection
        {
            get
            {
                return _localThemeCollection;
            }
            set
            {
                _localThemeCollection = value;
            }
        }

        /// <summary>
        /// Gets the map layers.
        /// </summary>
        /// <returns>List of layers</returns>
        public List<Layer> GetMapLayers()
        {
            // Describes the map's feature layers in two passes. The first pass collects layers
            // that implement IFeatureLayer. The second turns each one with a non-null feature
            // class into a Layer carrying its name, class alias, visibility and field alias names.
            // The ComReleaser releases the COM objects it manages when the using block ends, so
            // only copied strings and flags leave this method.
            List<Layer> layers = new List<Layer>();
            // Returns an empty list after Dispose.
            if (MapControl == null)
            {
                return layers;
            }
            using (ComReleaser comReleaser = new ComReleaser())
            {
                List<ILayer> tmpLayers = new List<ILayer>();
                int layerCount = MapControl.MapControl.LayerCount;
                if (layerCount > 0)
                {
                    // LayerCount is read again on each pass. An index that throws a COMException
                    // is logged and skipped, so later layers are still read.
                    for (int i = 0; i < MapControl.MapControl.LayerCount; i++)
                    {
                        ILayer layer;
                        try
                        {
                            layer = MapControl.MapControl.get_Layer(i);
                            comReleaser.ManageLifetime(layer);
                        }
                        catch (COMException ex)
                        {
                            logger.Error("Failed to get map layer at index: " + i + "\n" + ex.Message);
                            continue;
                        }
                        if (layer is IFeatureLayer)
                        {
                            tmpLayers.Add(layer);
                        }
                    }
                }
                foreach (ILayer l in tmpLayers)
                {
                    // Only entries that also pass this type test and have a feature class reach
                    // the result; layers failing either test are left out without a log entry.
                    if (l is FeatureLayer)
                    {
                        IFeatureClass featureClass = ((l as IFeatureLayer).FeatureClass);
                        if (featureClass != null)
                        {
                            Layer layer = new Layer();
                            layer.LayerName = l.Name;
                            // Alias is the feature class alias, which can differ from the layer
                            // name shown in the map.
                            layer.Alias = ((IFeatureLayer)l).FeatureClass.AliasName;
                            layer.Enabled = l.Visible;
                            layers.Add(layer);
                            IFields fields = featureClass.Fields;
                            if (fields != null)
                            {
                                long numFields = fields.FieldCount;
                                IField field;
                                // Columns are field alias names in field order. A field whose read
                                // throws is logged and skipped, so TableColumns can be shorter
                                // than FieldCount.
                                for (int k = 0; k < numFields; k++)
                                {
                                    try
                                    {
                                        field = fields.get_Field(k);
                                        comReleaser.ManageLifetime(field);
                                        layer.TableColumns.Add(field.AliasName);
                                    }
                                    catch (COMException ex)
                                    {
                                        logger.Error("Failed to get field for map layer :" + l.Name + "\nWith ComException " + ex.Message);
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                }
                return layers;
            }
        }

        /// <summary>
        /// Highlights the selected asset.
        /// </summary>
        /// <param name="assetCategory">The asset category.</param>
        /// <param name="assetID">The asset ID.</param>
        public void HighlightSelectedAsset(string assetCategory, string assetID)
        {
            // Both values are stored before any check. RefreshMap then re-highlights this asset,
            // and the selection handler compares against this ID, even when no feature is found
            // below.
            currentAssetCategory = assetCategory;
            lastAssetID = assetID;
            using (var unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ArcGISProductInstance currentInstance = unitOfWork.GetObjectByKey<ArcGISProductInstance>(InstanceID);
                bool foundFeature = false;
                // The selection handler is detached while the selection is changed in code, so
                // this new selection does not run FindAsset through
                // MapControlSelectionChangedEvent. It is attached again at the end of the method.
                MapControl.selectionChangedEvent -= new EventHandler(MapControlSelectionChangedEvent);
                // Clears the selection on every layer, so the FeatureSelection read below holds
                // only what this call selects.
                MapControl.MapControl.ActiveView.FocusMap.ClearSelection();
                using (ComReleaser releaser = new ComReleaser())
                {
                    IQueryFilter queryFilter = new QueryFilterClass();
                    IEnvelope seledctionExtant = new EnvelopeClass();
                    releaser.ManageLifetime(queryFilter);
                    releaser.ManageLifetime(seledctionExtant);

                    IFeature f;
                    IEnumFeature features;
                    // The mapping for the category names the ArcGIS layer and the field holding
                    // asset IDs. With no mapping nothing is selected, and the code goes straight
                    // to clearing the map and the information panel.
                    var mapping = currentInstance.GetTableMapping(assetCategory);
                    if (mapping != null)
                    {
                        var list = GetMapFeatureLayers();
                        ILayer layer = null;
                        // Layers match by exact, case-sensitive name. If several layers share the
                        // mapped name, the last one in map order is used.
                        foreach (ILayer l in list)
                        {
                            if (l is IFeatureLayer && l.Name.Equals(mapping.ArcGISLayer))
                            {
                                layer = l;
                                releaser.ManageLifetime(l);
                            }
                        }
                        if (layer != null)
                        {
                            IFeatureSelection fs = (IFeatureSelection)layer;
                            // Example: field ASSET_ID with ID 105 gives ASSET_ID = 105, and with
                            // ID A-7 gives ASSET_ID = 'A-7'.
                            string sqlLabelsOn = CreateWhereClause(mapping.ArcGISAssetID, assetID);
                            queryFilter.WhereClause = sqlLabelsOn;

                            try
                            {
                                // esriSelectionResultNew replaces the layer's current selection.
                                // The final true asks for one feature only, so at most one feature
                                // is selected even if several rows carry the ID.
                                fs.SelectFeatures((IQueryFilter)queryFilter, esriSelectionResultEnum.esriSelectionResultNew, true);
                            }
                            catch (COMException ex)
                            {
                                // A failure here ends the method before the information panel and
                                // the selection handler are touched.
                                logger.Error("Failed to select features for current IQueryFilter\n" + ex.Message);
                                return;
                            }
                            catch (Exception ex)
                            {
                                logger.Error("Failed to select features for current IQueryFilter\n" + ex.Message);
                                return;
                            }
                            // Read from the focus map as a whole. Since the map was cleared above,
                            // the enumeration holds only this layer's new selection.
                            features = MapControl.MapControl.ActiveView.FocusMap.FeatureSelection as IEnumFeature;
                            releaser.ManageLifetime(features);
                            if (features != null)
                            {
                                try
                                {
                                    while ((f = features.Next()) != null)
                                    {
                                        // Each feature's envelope is merged into the extent the
                                        // view will zoom to.
                                        IEnvelope tmpExtent = f.Shape.Envelope.Envelope;
                                        seledctionExtant.Union(tmpExtent);
                                        // A point has a zero-size envelope. For points the extent
                                        // is grown by 0.01 map units on each side (additive, since
                                        // the last argument is false), centred on the point and
                                        // applied at once.
                                        if (f.Shape.GeometryType.Equals(esriGeometryType.esriGeometryPoint))
                                        {
                                            var point = f.Shape as IPoint;
                                            seledctionExtant.Expand(0.01, 0.01, false);
                                            seledctionExtant.CenterAt(point);
                                            MapControl.MapControl.ActiveView.Extent = seledctionExtant;
                                        }
                                        foundFeature = true;
                                        releaser.ManageLifetime(f);
                                    }
                                }
                                catch (COMException ex)
                                {
                                    logger.Error("Failed while iterating over feature set\n" + ex.Message);
                                    return;
                                }
                                catch (Exception ex)
                                {
                                    logger.Error("Failed while iterating over features set\n" + ex.Message);
                                    return;
                                }
                            }
                            // Zooms to the merged extent and redraws only when at least one
                            // feature was found, so a missing asset leaves the view where it was.
                            if (foundFeature)
                            {
                                MapControl.MapControl.ActiveView.Extent = seledctionExtant;
                                MapControl.MapControl.ActiveView.Refresh();
                            }
                        }
                    }
                    // Covers both a missing mapping or layer and an empty selection: any partial
                    // selection is cleared and the view is redrawn.
                    if (!foundFeature)
                    {
                        MapControl.MapControl.ActiveView.FocusMap.ClearSelection();
                        MapControl.MapControl.ActiveView.Refresh();
                    }
                    // Fills the panel from the register only when a feature was found; otherwise
                    // the panel is emptied.
                    SetAssetInformationFields(assetCategory, assetID, foundFeature);
                    // The reverse link starts disabled for an asset that came from the register.
                    // The selection handler enables it only when the user picks a feature with a
                    // different asset ID.
                    MapControl.AssetInformation.DisableReverseLinkButton();
                    // Reattaches the handler removed at the start, so user selections on the map
                    // update the panel again.
                    MapControl.selectionChangedEvent += new EventHandler(MapControlSelectionChangedEvent);
                }
            }
        }

        /// <summary>
        /// Highlights the selected asset list.
        /// </summary>
        /// <param name="assetCategory">The asset category.</param>
        /// <param name="assetIDs">The asset I ds.</param>
        public void HighlightSelectedAssetList(string assetCategory, List<string> assetIDs)
        {
            // Sets the category but leaves lastAssetID as it was, so RefreshMap still
            // re-highlights the last single asset, not this list.
            currentAssetCategory = assetCategory;

            using (var unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ArcGISProductInstance currentInstance = unitOfWork.GetObjectByKey<ArcGISProductInstance>(InstanceID);
                // With no mapping for the category nothing is selected, and the current selection
                // stays as it is.
                var mapping = currentInstance.GetTableMapping(assetCategory);
                if (mapping == null)
                {
                    return;
                }
               ILayer l = null;

                IFeature f;

                IEnvelope unionExtent = new EnvelopeClass();

                IEnumFeature features;
                // Disposed in the finally block, which releases every COM object registered below
                // even when a later step throws.
                ComReleaser releaser = new ComReleaser();
                try
                {
                    var layers = GetMapFeatureLayers();
                    IQueryFilter queryFilter;
                    IFeatureSelection fs;
                    string sqlLabelsOn;
                    bool foundFeatures;
                    foreach (ILayer layer in layers)
                    {
                        IFeatureLayer ifl = layer as IFeatureLayer;
                        // The layer whose name equals the mapped ArcGIS layer becomes the
                        // selection target.
                        if (ifl != null && ifl.Name.Equals(mapping.ArcGISLayer))
                        {
                            releaser.ManageLifetime(ifl);
                            l = ifl;
                        }
                        if (l != null)
                        {
                            queryFilter = new QueryFilterClass();
                            releaser.ManageLifetime(queryFilter);
                            fs = (IFeatureSelection)l;
                            // Example: field ASSET_ID with IDs 12 and A7 gives ASSET_ID = 12 OR
                            // ASSET_ID = 'A7' with a trailing space. An empty list makes
                            // CreateWhereClauseMultiple throw.
                            sqlLabelsOn = CreateWhereClauseMultiple(mapping.ArcGISAssetID, assetIDs);
                            queryFilter.WhereClause = sqlLabelsOn;
                            try
                            {
                                // Unlike the single-asset path, false here selects every matching
                                // feature. The map's other selections are not cleared first,
                                // though esriSelectionResultNew still replaces this layer's own
                                // selection.
                                fs.SelectFeatures(queryFilter, esriSelectionResultEnum.esriSelectionResultNew, false);
                            }
                            catch (COMException ex)
                            {
                                // A selection failure skips to the next layer rather than ending
                                // the method.
                                logger.Error("Failed to select features for current IQueryFilter\n" + ex.Message);
                                continue;
                            }

                            features = MapControl.MapControl.ActiveView.FocusMap.FeatureSelection as IEnumFeature;
                            releaser.ManageLifetime(features);
                            bool foundFeature = false;
                            try
                            {
                                if (features != null)
                                {
                                    while ((f = features.Next()) != null)
                                    {
                                        IGeometry fGeometry = f.Shape;
                                        // Point features add their envelope and set the view
                                        // extent to the running union as they are read. Other
                                        // geometries only add their envelope.
                                        if (f.Shape.GeometryType.Equals(esriGeometryType.esriGeometryPoint))
                                        {
                                            IEnvelope fExtent = f.Shape.Envelope.Envelope;
                                            unionExtent.Union(fExtent);
                                            if (f.Shape.GeometryType.Equals(esriGeometryType.esriGeometryPoint))
                                            {
                                                MapControl.MapControl.ActiveView.Extent = unionExtent;
                                            }
                                            foundFeature = true;
                                            releaser.ManageLifetime(f);
                                        }

                                        else
                                        {
                                            IEnvelope fExtent = fGeometry.Envelope;
                                            unionExtent.Union(fExtent.Envelope);
                                            foundFeature = true;
                                            releaser.ManageLifetime(f);
                                            releaser.ManageLifetime(fExtent);
                                            releaser.ManageLifetime(fGeometry);

                                        }
                                    }
                                    // Grows the union by 0.001 map units on each side, so a single
                                    // point, whose envelope has no size, still gives an extent
                                    // with area.
                                    unionExtent.Expand(0.001, 0.001, false);
                                }
                            }
                            catch (COMException ex)
                            {
                                // An error while reading features skips to the next layer without
                                // zooming.
                                logger.Error("Failed while iterating over feature set \n" + ex.Message);
                                continue;
                            }
                            catch (Exception ex)
                            {
                                logger.Error("Failed while iterating over features set\n" + ex.Message);
                                continue;
                            }
                            // Zooms and redraws only when something was read. unionExtent is
                            // created once per call, so the union keeps growing across loop
                            // iterations.
                            if (foundFeature)
                            {
                                MapControl.MapControl.ActiveView.Extent = unionExtent;
                                MapControl.MapControl.ActiveView.Refresh();
                            }
                        }
                    }
                }
                finally
                {
                    if (releaser != null)
                    {
                        releaser.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Gotoes the GPS coordinates.
        /// </summary>
        /// <param name="lat">The lat.</param>
        /// <param name="longi">The longi.</param>
        public void GotoGPSCoordinates(string lat, string longi)
        {

            // Opens a real-time GPS feed on serial port 1 at 4800 baud, attaches it to the map
            // behind the active view and turns on AutoPan in its display settings.
            using (var unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ArcGISProductInstance currentInstance = unitOfWork.GetObjectByKey<ArcGISProductInstance>(InstanceID);

                IRealTimeFeedManager manager = new RealTimeFeedManagerClass();
                manager.GpsFeed.Connection.BaudRate = 4800;
                manager.GpsFeed.Connection.CommPort = 1;
                manager.Map = MapControl.MapControl.ActiveView as IMap;
                manager.RealTimeFeed = (IRealTimeFeed)manager.GpsFeed;

                IGpsDisplayProperties gpsSettings = manager as IGpsDisplayProperties;
                if (gpsSettings != null)
                {
                    gpsSettings.AutoPan = true;
                }
                try
                {
                    // If the feed cannot start, the user sees a message, the error is logged and
                    // the method returns.
                    manager.RealTimeFeed.Start();
                }
                catch (COMException ex)
                {
                    MessageBox.Show("Failed to start GPS Feed.");
                    logger.Error("Failed to start GPS feed. " + ex.Message);
                    return;
                }
                if (manager.RealTimeFeed.Status == esriGpsConnectionStatus.esriGpsConnectionStatusConnected)
                {
                    IPoint pos = manager.RealTimeFeed.CurrentPosition;
                }
            }
        }

        /// <summary>
        /// Gets the feature layer from map control.
        /// </summary>
        /// <returns>List of feature layers from the map control</returns>
        private List<IFeatureLayer> GetFeatureLayerFromMapControl()
        {
            // Walks the top-level layers of the focus map and keeps those implementing
            // IFeatureLayer. No ComReleaser is used here, so the returned references stay usable
            // by the caller.
            List<IFeatureLayer> featureLayers = new List<IFeatureLayer>();
            for (int i = 0; i < MapControl.MapControl.ActiveView.FocusMap.LayerCount; i++)
            {
                ILayer layer = MapControl.MapControl.ActiveView.FocusMap.get_Layer(i);
                if (layer is IFeatureLayer)
                {
                    featureLayers.Add((IFeatureLayer)layer);
                }
            }
            return featureLayers;
        }

        /// <summary>
        /// Handles the notify view selected assets view event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void MapControlContainerNotifyViewSelectedAssets(object sender, EventArgs e)
        {
            // Builds an asset list from every selected feature in every feature layer and hands it
            // to the AssetDetailsViewEvent subscriber. For each feature, each asset category
            // mapping of its layer adds one pair when the mapped field exists and holds a value. A
            // feature on a layer mapped to two categories can therefore add two pairs.
            using (var unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ArcGISProductInstance currentInstance = unitOfWork.GetObjectByKey<ArcGISProductInstance>(InstanceID);

                using (ComReleaser releaser = new ComReleaser())
                {
                    List<AssetValuePair> detailViewList = new List<AssetValuePair>();
                    IFeature f = null;
                    List<IFeatureLayer> layers = new List<IFeatureLayer>();

                    layers = GetFeatureLayerFromMapControl();

                        foreach (IFeatureLayer l in layers)
                        {
                            IFeatureSelection fs = (IFeatureSelection)l;

                            // The selection set's ID enumerator yields object IDs and returns -1
                            // after the last one, which ends the while loop below.
                            ISelectionSet2 ss = (ISelectionSet2)fs.SelectionSet;

                            IEnumIDs ids = ss.IDs;

                            int id;

                            //Go though all the IDs of the features 

                            while ((id = ids.Next()) != -1)
                            {
                                // Each ID is fetched again from the layer's feature class to reach
                                // its attributes.
                                f = l.FeatureClass.GetFeature(id);

                                if (f != null)
                                {
                                    //Check whetehr the feature is part of a feature class
                                    IFeatureClass fc = f.Class as IFeatureClass;
                                    releaser.ManageLifetime(fc);

                                    if (fc != null)
                                    {
                                        //Get the list of AssetCategoryMappings mapped to the selected feature
                                        List<AssetCategoryMapping> assetMappings = currentInstance.GetArcGISLayerMapping(l.Name);

                                        //iterate through the AssetCategoryMappings
                                        if (assetMappings != null)
                                        {
                                            foreach (AssetCategoryMapping assetMapping in assetMappings)
                                            {
                                                String assetID = assetMapping.ArcGISAssetID;
                                                int fieldIndex;

                                                //Find the field index of the assetID in the corresponding layer
                                                try
                                                {
                                                    // Fields are found by alias, not by name, so the
                                                    // mapping's ArcGISAssetID must hold the alias. A
                                                    // result of -1 means this layer has no such field,
                                                    // and the mapping is skipped.
                                                    fieldIndex = fc.Fields.FindFieldByAliasName(assetID);

                                                    if (fieldIndex == -1)
                                                    {
                                                        continue;
                                                    }
                                                }
                                                catch (COMException ex)
                                                {
                                                    logger.Error("Failed to find field by alias name" + ex.Message);
                                                    continue;
                                                }

                                                IRow row;
                                                //ESRI function to get the row of the selected feature
                                                try
                                                {
                                                    // The row is read again from the feature's table by
                                                    // its object ID.
                                                    row = f.Table.GetRow(f.OID);
                                                    if (row == null)
                                                    {
                                                        continue;
                                                    }
                                                }
                                                catch (COMException ex)
                                                {
                                                    logger.Error("Failed to get the row for feature with OID" + f.OID);
                                                    continue;
                                                }
                                                //ESRI function to get the value (assetID) of the row at the specified fieldIndex
                                                object assetIDValue;
                                                try
                                                {
                                                    // A null value skips this mapping. Any other value
                                                    // is turned into a string with ToString, so numeric
                                                    // IDs arrive as text such as 105.
                                                    assetIDValue = row.get_Value(fieldIndex);
                                                    if (assetIDValue == null)
                                                    {
                                                        continue;
                                                    }
                                                }
                                                catch (COMException ex)
                                                {
                                                    logger.Error("Failed to get field value at row " + row.Table.OIDFieldName + "and field index" + fieldIndex);
                                                    continue;
                                                }
                                                AssetValuePair pair = new AssetValuePair() { AssetCategory = assetMapping.AssetCategoryName, AssetID = assetIDValue.ToString() };
                                                detailViewList.Add(pair);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Without a subscriber the list is dropped and no message is shown. With a
                        // subscriber, an empty list shows a message instead of raising the event.
                        if (AssetDetailsViewEvent != null)
                        {
                            if (detailViewList.Count == 0)
                            {
                                MessageBox.Show("No assets where selected.");
                                return;
                            }
                            AssetDetailsViewEvent(this, new NotifyAssetDetailsViewEventArgs(detailViewList));
                        }
                    
                }
            }
        }

        /// <summary>
        /// Handles the NotifyAddTheme event of the MapControlContainer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void MapControlContainerNotifyAddTheme(object sender, EventArgs e)
        {
            // Opens the theme picker without blocking. A new form and subscription are made on
            // each request, and the chosen themes come back through ThemesNotifyAddThemeSelection.
            var themes = new ThemeSelectionForm();
            themes.DisplayThemeCollection();
            themes.NotifyAddThemeSelection += new AddThemeSelectionEvent(ThemesNotifyAddThemeSelection);
            themes.Show();
        }

        /// <summary>
        /// Handles the NotifyAddThemeSelection event of the ThemesNotifyAddThemeSelection control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AddThemeSelectionEventArgs" /> instance containing the event data.</param>
        private void ThemesNotifyAddThemeSelection(object sender, AddThemeSelectionEventArgs e)
        {
            // Merges the themes picked in the form into LocalThemeCollection and rebuilds the map
            // from it. Themes are matched on their full path. An unknown path is appended as a new
            // enabled theme, a known but disabled one is enabled again, and a known enabled one is
            // reported as a duplicate.
            using (var unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ArcGISProductInstance currentInstance = unitOfWork.GetObjectByKey<ArcGISProductInstance>(InstanceID);

                List<DetachedThemeInfo> selectedThemes = new List<DetachedThemeInfo>();

                bool couldNotAddAll = false;
                foreach (int i in e.Themes)
                {
                    // e.Themes holds the keys of ThemeInfo records, each loaded in this unit of
                    // work.
                    ThemeInfo theme = unitOfWork.GetObjectByKey<ThemeInfo>(i);
                    currentInstance.ThemeCollection.Filter = new DevExpress.Data.Filtering.BinaryOperator("LayerName", theme.LayerName);
                    var isPresent = false;
                    foreach (DetachedThemeInfo localtheme in LocalThemeCollection)
                    {
                        // Example: picking a theme whose path is already in the map and enabled
                        // adds it to selectedThemes for the message. If that local copy was
                        // disabled by a layer removal, it is enabled instead and the inner loop
                        // stops for this theme.
                        if (theme.LongPath.Equals(localtheme.Path))
                        {
                            isPresent = true;
                            couldNotAddAll = true;
                            if (!localtheme.Enabled)
                            {
                                localtheme.Enabled = true;
                                couldNotAddAll = false;
                                break;
                            }
                            else
                            {
                                selectedThemes.Add(localtheme);
                            }
                        }
                    }
                    // A theme not found locally gets a new entry with its name, path and an
                    // enabled flag.
                    if (!isPresent)
                    {
                        DetachedThemeInfo info = new DetachedThemeInfo();
                        info.Enabled = true;
                        info.ThemeName = theme.ThemeName;
                        info.Path = theme.LongPath;
                        info.Enabled = true;
                        LocalThemeCollection.Add(info);
                        // The LayerName filter set above is cleared on both branches, so the
                        // instance's ThemeCollection is not left filtered.
                        currentInstance.ThemeCollection.Filter = null;
                    }
                    else
                    {
                        currentInstance.ThemeCollection.Filter = null;
                    }
                }

                // The message lists the duplicates, but the map is rebuilt below either way.
                if (couldNotAddAll)
                {
                    var sb = new StringBuilder();
                    foreach (DetachedThemeInfo theme in selectedThemes)
                    {
                        sb.Append(theme.Theme + "\n");
                    }
                    MessageBox.Show("You cannot add the same theme twice." +
                    "The following themes are already present in the map:\n" + sb.ToString());
                }
                // Reloads the map from LocalThemeCollection, not from the database, and keeps the
                // current extent.
                RefreshMap();
            }
        }

        /// <summary>
        /// Handles the NotifyReferesh event of the MapControlContainer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void MapControlContainerNotifyReferesh(object sender, EventArgs e)
        {
            // Rebuilds from the persisted instance. InitializeMap clears LocalThemeCollection, so
            // themes added, removed or hidden since the last load are replaced by the stored set.
            using (var unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ArcGISProductInstance currentInstance = unitOfWork.GetObjectByKey<ArcGISProductInstance>(InstanceID);
                InitializeMap(currentInstance);
            }
        }

        /// <summary>
        /// Handles the RemoveLayerEventHandlerFired event of the LayersControlContainer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RemoveLayerEventHandlerArgs" /> instance containing the event data.</param>
        private void LayersControlContainerRemoveLayerEventHandlerFired(object sender, RemoveLayerEventHandlerArgs e)
        {
            // Marks the matching local theme disabled so later refreshes skip it, then deletes the
            // layer from the map.
            using (var unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ArcGISProductInstance currentInstance = unitOfWork.GetObjectByKey<ArcGISProductInstance>(InstanceID);

                ILayer layerToRemove = e.Layer;
                foreach (DetachedThemeInfo info in LocalThemeCollection)
                {
                    // Matched on ThemeName; every local theme with that name is disabled.
                    if (layerToRemove.Name.Equals(info.ThemeName))
                    {
                        info.Enabled = false;
                    }
                }

                ComReleaser releaser = new ComReleaser();
                try
                {
                    List<ILayer> temporaryLayers = new List<ILayer>();
                    // Looks up the map's own layer object with the same name and deletes it. If
                    // none matches, the layer passed in the event is deleted. A COMException while
                    // reading layers stops the scan.
                    int layerCount = MapControl.MapControl.LayerCount;
                    if (layerCount > 0)
                    {
                        for (int i = 0; i < MapControl.MapControl.LayerCount; i++)
                        {
                            ILayer layer;
                            try
                            {
                                layer = MapControl.MapControl.get_Layer(i);
                                releaser.ManageLifetime(layer);
                            }
                            catch (COMException)
                            {
                                break;
                            }
                            if (layer is IFeatureLayer)
                            {
                                temporaryLayers.Add(layer);
                            }
                        }
                    }
                    foreach (ILayer l in temporaryLayers)
                    {
                        if (e.Layer.Name.Equals(l.Name))
                        {
                            layerToRemove = l;
                            break;
                        }
                    }

                    MapControl.MapControlContainer.axMapControl.Map.DeleteLayer(layerToRemove);
                }
                finally
                {
                    if (releaser != null)
                    {
                        releaser.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the map.
        /// </summary>
        private void RefreshMap()
        {
            // Rebuilds the map from LocalThemeCollection and keeps the view where it was. It saves
            // the extent and re-attaches events, then clears all layers and loads each enabled
            // theme by extension. Next it drops themes that failed, restores names, selectability
            // and visibility, and re-highlights the last asset. Finally it puts the saved extent
            // back.
            using (var unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ArcGISProductInstance currentInstance = unitOfWork.GetObjectByKey<ArcGISProductInstance>(InstanceID);
                if (MapControl.MapControl.Extent != null)
                {
                    _lastExtent = MapControl.MapControl.Extent;
                }
                // Detaching before attaching leaves one subscription per handler however many
                // times the map is refreshed.
                UnHookEvents();
                HookEvents();
                var exceptions = new StringBuilder();
                var failedToLoad = new List<DetachedThemeInfo>();
                MapControl.MapControl.ActiveView.FocusMap.Name = currentInstance.DisplayName;
                IFeatureLayer featureLayer = new FeatureLayerClass();
                IFeatureClass featureClass = featureLayer.FeatureClass;
                IDataset dataset = (IDataset)featureClass;
                MapControl.MapControl.ClearLayers();
                // Keeps the selection handler out while layers load; it is added back after
                // loading.
                MapControl.selectionChangedEvent -= new EventHandler(MapControlSelectionChangedEvent);
                IMap map = MapControl.MapControl.Map;
                foreach (DetachedThemeInfo info in LocalThemeCollection)
                {
                    try
                    {
                        if (info.Enabled)
                        {
                            // Path.GetExtension keeps the leading dot, and Contains is
                            // case-sensitive, so a file ending in .SHP matches no branch. Example:
                            // for data\roads.shp, AddShapeFile gets the folder data and the file
                            // name roads.shp.
                            if (Path.GetExtension(info.Path).Contains(".shp"))
                            {
                                try
                                {
                                    MapControl.MapControl.AddShapeFile(Path.GetDirectoryName(info.Path), Path.GetFileName(info.Path));
                                }
                                catch (Exception ex)
                                {

                                    logger.Info("Failed to load when adding shape file" + info.Path + " " + ex.Message);
                                    // Failures are collected into one message, and the theme is
                                    // queued in failedToLoad. It is removed after the loop,
                                    // because removing from LocalThemeCollection inside its own
                                    // foreach would throw InvalidOperationException.
                                    exceptions.Append("Failed to load " + info.Theme + " at " + info.Path + " to map instance.\n");
                                    failedToLoad.Add(info);
                                    continue;
                                }
                            }

                            if (Path.GetExtension(info.Path).Contains(".lyr"))
                            {
                                try
                                {
                                    MapControl.MapControl.AddLayerFromFile(info.Path);
                                }
                                catch (Exception ex)
                                {
                                    logger.Info("Failed to load when adding layer from file" + info.Path + " " + ex.Message);
                                    exceptions.Append("Failed to load " + info.Theme + " at " + info.Path + " to map instance.\n");
                                    failedToLoad.Add(info);
                                    continue;
                                }
                            }
                            // Raster formats go through a RasterLayer built from the path, which
                            // is then added to the map.
                            if (Path.GetExtension(info.Path).Contains(".ecw") ||
                                Path.GetExtension(info.Path).Contains(".jp2") ||
                                Path.GetExtension(info.Path).Contains(".tif") ||
                                Path.GetExtension(info.Path).Contains(".bil"))
                            {
                                IRasterLayer rasterlayer = new RasterLayerClass();
                                try
                                {
                                    rasterlayer.CreateFromFilePath(info.Path);
                                }
                                catch (Exception ex)
                                {
                                    logger.Info("Failed to load when creating file from path " + info.Path + " " + ex.Message);
                                    exceptions.Append("Failed to load " + info.Theme + " at " + info.Path + " to map instance.\n");
                                    failedToLoad.Add(info);
                                    continue;
                                }
                                map.AddLayer(rasterlayer);
                            }

                            ILayer tmpLayer = null;
                            try
                            {
                                // The code takes the newly added layer to be at index 0 and gives
                                // it the theme's ThemeName, the name SetLayerNames looks up next.
                                tmpLayer = MapControl.MapControl.get_Layer(0);
                                tmpLayer.Name = info.ThemeName;
                            }
                            catch (COMException ex)
                            {
                                logger.Debug("COM exception while loading layers for : " + currentInstance.DisplayName + " " + ex.Message);
                                exceptions.Append("Failed to load when getting layer" + info.Theme + " at " + info.Path + " to map instance.\n");
                                failedToLoad.Add(info);
                                continue;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any other failure for a theme is treated like a load failure, and the
                        // theme is dropped.
                        logger.Error("Error while initializing: " + currentInstance.DisplayName + " " + ex.Message);
                        exceptions.Append("Failed to load " + info.Theme + " at " + info.Path + " to map instance.\n");
                        failedToLoad.Add(info);
                    }
                }
                // Must follow loading: it renames the layers and sets which ones are selectable
                // from the asset mappings.
                SetLayerNames();
                if (exceptions.Length > 0)
                {
                    MessageBox.Show(exceptions.ToString());
                }
                foreach (DetachedThemeInfo info in failedToLoad)
                {
                    LocalThemeCollection.Remove(info);
                }
                MapControl.LayersControlContainer.SetBuddy(MapControl.MapControl);
                MapControl.selectionChangedEvent += new EventHandler(MapControlSelectionChangedEvent);
                // Puts back each theme's stored visibility.
                SetMapLayersLocal();
                // lastAssetID starts as an empty string and is set only from
                // HighlightSelectedAsset, so this re-highlight runs on every refresh unless a null
                // ID was passed.
                if (lastAssetID != null)
                {
                    HighlightSelectedAsset(currentAssetCategory, lastAssetID);
                }
                // Set last, so the saved extent wins over any zoom done by the re-highlight.
                MapControl.MapControl.Extent = _lastExtent;       
            }
        }

        /// <summary>
        /// Shows the meta data event show meta data.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ShowMetaDataEventHandlerArgs" /> instance containing the event data.</param>
        private static void ShowMetaDataEventShowMetaData(object sender, ShowMetaDataEventHandlerArgs e)
        {
            // Shows the layer's metadata in a modal dialog; the method is static because it uses
            // no instance state.
            ILayer layer = e.Layer;
            MetaDataViewer view = new MetaDataViewer();
            view.InitializeForm();
            view.ShowMetadata(layer);
            view.ShowDialog();

        }

        /// <summary>
        /// Handles the ReverseLinkExecuted event of the MapControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ReverseLinkEventHandlerArgs" /> instance containing the event data.</param>
        private void MapControlReverseLinkExecuted(object sender, ReverseLinkEventHandlerArgs e)
        {

            // Forwards the map view's reverse link to this provider's subscribers with the
            // original sender and arguments; nothing happens when there are none.
            if (ReverseLinkExecuted != null)
            {
                ReverseLinkExecuted(sender, e);
            }
        }

        /// <summary>
        /// Hooks the events.
        /// </summary>
        public void HookEvents()
        {
            // Each line adds one subscription, so calling this twice without UnHookEvents in
            // between would run every handler twice. RefreshMap and InitializeMap unhook first.
            MapControl.selectionChangedEvent += new EventHandler(MapControlSelectionChangedEvent);
            MapControl.ReverseLinkExecuted += new ReverseLinkEventHandler(MapControlReverseLinkExecuted);
            MapControl.LayersControlContainer.ShowMetaDataEventFired += new ShowMetaDataEventHandler(ShowMetaDataEventShowMetaData);
            MapControl.LayersControlContainer.RemoveLayerEventHandlerFired += new RemoveLayerEventHandler(LayersControlContainerRemoveLayerEventHandlerFired);
            MapControl.LayersControlContainer.LayerVisibilityChanged += new LayerVisibilityChangedEventHandler(LayerVisibilityChanged);
            MapControl.MapControlContainer.NotifyReferesh += new EventHandler(MapControlContainerNotifyReferesh);
            MapControl.MapControlContainer.NotifyAddTheme += new EventHandler(MapControlContainerNotifyAddTheme);
            MapControl.MapControlContainer.NotifyViewSelectedAssets += new EventHandler(MapControlContainerNotifyViewSelectedAssets);
        }

        /// <summary>
        /// Handles the LayerVisibilityChanged event of the LayersControlContainer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="LayerVisibilityChangedEventHandlerArgs" /> instance containing the event data.</param>
        private void LayerVisibilityChanged(object sender, LayerVisibilityChangedEventHandlerArgs args)
        {

            // Stores the new visibility on every local theme whose ThemeName equals the layer
            // name, so SetMapLayersLocal can restore it after the next RefreshMap.
            bool visible = args.IsVisible;

            using (var unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ArcGISProductInstance currentInstance = unitOfWork.GetObjectByKey<ArcGISProductInstance>(InstanceID);

                foreach (DetachedThemeInfo info in LocalThemeCollection)
                {
                    if (info.ThemeName.Equals(args.LayerName))
                    {
                        info.Visible = visible;
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the map.
        /// </summary>
        /// <param name="productInstance">The product instance.</param>
        public void InitializeMap(ArcGISProductInstance productInstance)
        {
            // Replaces the map's content with the enabled themes of productInstance. Each enabled
            // theme is copied into LocalThemeCollection before it is loaded. The copy is removed
            // again if a load step fails, so themes that fail to load are dropped from the
            // collection.
            var exceptions = new StringBuilder();
            var failedToLoad = new List<DetachedThemeInfo>();
            MapControl.MapControl.ActiveView.FocusMap.Name = productInstance.DisplayName;
            // Starts the local copy afresh; anything added or removed since the last load is
            // forgotten.
            LocalThemeCollection.Clear();
            IFeatureLayer featureLayer = new FeatureLayerClass();
            IFeatureClass featureClass = featureLayer.FeatureClass;
            MapControl.MapControl.ClearLayers();
            // The selection handler stays detached while layers load and is attached again at the
            // end.
            MapControl.selectionChangedEvent -= new EventHandler(MapControlSelectionChangedEvent);
            IMap map = MapControl.MapControl.Map;
            foreach (ThemeInfo themeInfo in productInstance.ThemeCollection)
            {
                try
                {
                    // Disabled themes are skipped entirely and never enter LocalThemeCollection.
                    // If picked later in the theme form, they come back as new entries rather than
                    // through the re-enable branch.
                    if (themeInfo.Enabled)
                    {
                        DetachedThemeInfo info = new DetachedThemeInfo()
                        {
                            ThemeName = themeInfo.ThemeName,
                            Enabled = themeInfo.Enabled,
                            Path = themeInfo.LongPath,
                            IsSelectable = themeInfo.IsSelectable
                        };
                        LocalThemeCollection.Add(info);
                        // Same dispatch by extension as in RefreshMap. A path matching none of the
                        // extensions loads nothing but still reaches the renaming step.
                        if (Path.GetExtension(themeInfo.LongPath).Contains(".shp"))
                        {
                            try
                            {
                                MapControl.MapControl.AddShapeFile(Path.GetDirectoryName(themeInfo.LongPath), Path.GetFileName(themeInfo.LongPath));
                            }
                            catch (Exception ex)
                            {

                                logger.Info("Failed to load when adding shape file " + themeInfo.LongPath + " " + ex.Message);
                                exceptions.Append("Failed to load when adding shape file " + themeInfo.LongPath + " to map instance.\n");
                                failedToLoad.Add(info);
                                continue;
                            }
                        }

                        if (Path.GetExtension(themeInfo.LongPath).Contains(".lyr"))
                        {
                            try
                            {
                                MapControl.MapControl.AddLayerFromFile(themeInfo.LongPath);
                            }
                            catch (Exception ex)
                            {

                                logger.Info("Failed to load layer from file " + themeInfo.LongPath + " " + ex.Message);
                                exceptions.Append("Failed to load layer from file" + themeInfo.LongPath + " to map instance.\n");
                                failedToLoad.Add(info);
                                continue;
                            }
                        }
                        if (Path.GetExtension(themeInfo.LongPath).Contains(".ecw") ||
                            Path.GetExtension(themeInfo.LongPath).Contains(".jp2") ||
                            Path.GetExtension(themeInfo.LongPath).Contains(".tif") ||
                            Path.GetExtension(themeInfo.LongPath).Contains(".bil"))
                        {
                            IRasterLayer rasterlayer = new RasterLayerClass();
                            try
                            {
                                rasterlayer.CreateFromFilePath(themeInfo.LongPath);
                            }
                            catch (Exception ex)
                            {
                                logger.Info("Failed to create file from path " + themeInfo.LongPath + " " + ex.Message);
                                exceptions.Append("Failed to create file from path" + themeInfo.LongPath + " to map instance.\n");
                                failedToLoad.Add(info);
                                continue;
                            }
                            map.AddLayer(rasterlayer);
                        }

                        ILayer tmpLayer = null;
                        try
                        {
                            // Renames the layer at index 0, taken to be the one just added, to
                            // ThemeName so SetLayerNames can find its theme mapping.
                            tmpLayer = MapControl.MapControl.get_Layer(0);
                            tmpLayer.Name = themeInfo.ThemeName;
                        }
                        catch (COMException ex)
                        {
                            logger.Debug("COM exception while loading layers for : " + productInstance.DisplayName + " " + ex.Message);
                            exceptions.Append("Failed to load " + themeInfo.LongPath + " to map instance.\n");
                            failedToLoad.Add(info);
                            continue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors reaching this catch are only logged. The theme stays in
                    // LocalThemeCollection and is not listed in the message box.
                    logger.Error("Error while initializing: " + productInstance.DisplayName + " " + ex.Message);
                }
            }
            // Runs once after all themes are in, renaming layers and setting selectability.
            SetLayerNames();
            if (exceptions.Length > 0)
            {
                MessageBox.Show(exceptions.ToString());
            }
            foreach (DetachedThemeInfo info in failedToLoad)
            {
                LocalThemeCollection.Remove(info);
            }
            // The layers panel is pointed at the reloaded map control before events are attached.
            MapControl.LayersControlContainer.SetBuddy(MapControl.MapControl);
            // Unhook before each hook, so each handler is attached once however often the map is
            // initialised again, as on refresh (HookEvents adds selection-changed a second time).
            UnHookEvents();
            MapControl.selectionChangedEvent += new EventHandler(MapControlSelectionChangedEvent);
            UnHookEvents();
            HookEvents();
        }

        /// <summary>
        /// Sets the name of the layer.
        /// </summary>
        private void SetLayerNames()
        {
            // Renames each map layer through its theme mapping and makes feature layers selectable
            // only when an asset category mapping names them. Layers arrive here with the
            // ThemeName given at load and leave with info.Theme. That new name is what
            // HighlightSelectedAsset and the selection handler later compare with
            // mapping.ArcGISLayer and use to look up mappings.
            using (var unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ArcGISProductInstance currentInstance = unitOfWork.GetObjectByKey<ArcGISProductInstance>(InstanceID);

                using (ComReleaser releaser = new ComReleaser())
                {
                    List<ILayer> temporaryLayers = new List<ILayer>();
                    int layerCount = MapControl.MapControl.LayerCount;
                    if (layerCount > 0)
                    {
                        for (int i = 0; i < MapControl.MapControl.LayerCount; i++)
                        {
                            ILayer layer;
                            try
                            {
                                layer = MapControl.MapControl.get_Layer(i);
                                releaser.ManageLifetime(layer);
                            }
                            catch (COMException ex)
                            {
                                // A layer that cannot be read is logged and left out, keeping its
                                // current name.
                                logger.Debug("Error while retrieving layer: " + ex.Message);
                                continue;
                            }

                            temporaryLayers.Add(layer);
                        }
                    }
                    foreach (ILayer layer in temporaryLayers)
                    {
                        DetachedThemeInfo info = currentInstance.GetThemeMapping(layer.Name);
                        // Layers without a theme mapping keep their name and selectable flag.
                        if (info != null)
                        {
                            layer.Name = info.Theme;
                            if (layer is IFeatureLayer)
                            {
                                bool isSelectable = false;
                                IFeatureLayer tmpFeatureLayer = layer as IFeatureLayer;
                                // Mappings are looked up by the new name. The layer is selectable
                                // if any of them names it as its ArcGIS layer; otherwise it is
                                // made unselectable, so only features that link to an asset can be
                                // picked.
                                List<AssetCategoryMapping> mapping = currentInstance.GetArcGISLayerMapping(layer.Name);
                                foreach (AssetCategoryMapping map in mapping)
                                {
                                    if (layer.Name.Equals(map.ArcGISLayer))
                                    {
                                        tmpFeatureLayer.Selectable = true;
                                        isSelectable = true;
                                    }
                                }
                                if (!isSelectable)
                                {
                                    tmpFeatureLayer.Selectable = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the selectionChangedEvent event of the MapControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void MapControlSelectionChangedEvent(object sender, EventArgs e)
        {
            // Runs when the user changes the map selection and fills the information panel for the
            // selected features. For each selected feature it uses the mapping of the current
            // asset category; failing that, it tries each mapping of the feature's layer. The
            // panel ends up showing the last feature processed, since each lookup overwrites it.
            using (var unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ArcGISProductInstance currentInstance = unitOfWork.GetObjectByKey<ArcGISProductInstance>(InstanceID);

                using (ComReleaser releaser = new ComReleaser())
                {
                    var detailViewList = new Dictionary<string, string>();
                    IFeature f = null;
                    List<IFeatureLayer> layers = new List<IFeatureLayer>();
                    layers = GetFeatureLayerFromMapControl();

                    foreach (IFeatureLayer l in layers)
                    {
                        IFeatureSelection fs = (IFeatureSelection)l;

                        ISelectionSet2 ss = (ISelectionSet2)fs.SelectionSet;

                        IEnumIDs ids = ss.IDs;

                        int id;
                        while ((id = ids.Next()) != -1)
                        {
                            f = l.FeatureClass.GetFeature(id);
                            if (f != null)
                            {

                                IFeatureClass fc = f.Class as IFeatureClass;

                                releaser.ManageLifetime(fc);
                                AssetCategoryMapping map = null;
                                // Among the layer's mappings, the last one for
                                // currentAssetCategory is kept.
                                var mapping = currentInstance.GetArcGISLayerMapping(l.Name);
                                foreach (AssetCategoryMapping mappingForLayer in mapping)
                                {
                                    if (currentAssetCategory.Equals(mappingForLayer.AssetCategoryName))
                                    {
                                        map = mappingForLayer;
                                    }
                                }
                                if (map != null)
                                {
                                    String assetIDString = map.ArcGISAssetID;
                                    int assetID;
                                    try
                                    {
                                        // Any failure from here on (missing field, row or value)
                                        // returns from the whole handler. Features after this one
                                        // are not processed, and the panel keeps its previous
                                        // content.
                                        assetID = fc.Fields.FindFieldByAliasName(assetIDString);
                                        if (assetID == -1)
                                        {
                                            return;
                                        }
                                    }
                                    catch (COMException)
                                    {
                                        return;
                                    }
                                    catch (NullReferenceException)
                                    {
                                        return;
                                    }
                                    IRow row;
                                    try
                                    {
                                        row = f.Table.GetRow(f.OID);
                                        if (row == null)
                                        {
                                            return;
                                        }
                                    }
                                    catch (COMException)
                                    {
                                        return;
                                    }
                                    object assetIDValue;
                                    try
                                    {
                                        assetIDValue = row.get_Value(assetID);
                                        if (assetIDValue == null)
                                        {
                                            return;
                                        }
                                    }
                                    catch (COMException)
                                    {
                                        return;
                                    }

                                    if (_assetRegisterGisFacade != null)
                                    {
                                        detailViewList = _assetRegisterGisFacade.FindAsset(map.AssetCategoryName, assetIDValue.ToString());
                                        // Example: after HighlightSelectedAsset with ID 42,
                                        // selecting that same feature reads 42, equal to
                                        // lastAssetID, so the reverse link stays disabled;
                                        // selecting a feature with ID 43 enables it. An empty
                                        // result also disables it, and the panel is set in both
                                        // cases.
                                        if (detailViewList.Count != 0 && !assetIDValue.ToString().Equals(lastAssetID))
                                        {
                                            MapControl.AssetInformation.EnableReverseLinkButton();
                                            MapControl.AssetInformation.SetAssetInformation(detailViewList);
                                        }
                                        else
                                        {
                                            MapControl.AssetInformation.DisableReverseLinkButton();
                                            MapControl.AssetInformation.SetAssetInformation(detailViewList);
                                        }
                                    }
                                }
                                else
                                {
                                    // Reached when none of the layer's mappings belongs to the
                                    // current category. Each mapping is tried in turn, and
                                    // non-empty results are collected.
                                    List<Dictionary<string, string>> tempListforDetailView = new List<Dictionary<string, string>>();
                                    if (map == null && mapping.Count > 0)
                                    {
                                        foreach (AssetCategoryMapping newmap in mapping)
                                        {
                                            map = newmap;
                                            if (map != null)
                                            {
                                                String assetIDString = map.ArcGISAssetID;
                                                int assetID;
                                                try
                                                {
                                                    assetID = fc.Fields.FindFieldByAliasName(assetIDString);
                                                    if (assetID == -1)
                                                    {
                                                        return;
                                                    }
                                                }
                                                catch (COMException)
                                                {
                                                    return;
                                                }
                                                catch (NullReferenceException)
                                                {
                                                    return;
                                                }
                                                IRow row;
                                                try
                                                {
                                                    row = f.Table.GetRow(f.OID);
                                                    if (row == null)
                                                    {
                                                        return;
                                                    }
                                                }
                                                catch (COMException)
                                                {
                                                    return;
                                                }
                                                object assetIDValue;
                                                try
                                                {
                                                    assetIDValue = row.get_Value(assetID);
                                                    if (assetIDValue == null)
                                                    {
                                                        return;
                                                    }
                                                }
                                                catch (COMException)
                                                {
                                                    return;
                                                }

                                                // Without a facade the handler ends here, whereas
                                                // the matching branch above only skips the lookup.
                                                if (_assetRegisterGisFacade == null)
                                                {
                                                    return;
                                                }
                                                detailViewList = _assetRegisterGisFacade.FindAsset(map.AssetCategoryName, assetIDValue.ToString());
                                                if (detailViewList.Count > 0)
                                                {
                                                    tempListforDetailView.Add(detailViewList);
                                                }

                                                if (tempListforDetailView.Count > 0)
                                                {
                                                    // The panel shows the first non-empty result found
                                                    // for this feature, while the reverse-link test uses
                                                    // the ID read for the current mapping.
                                                    if (tempListforDetailView[0].Count != 0 && !assetIDValue.ToString().Equals(lastAssetID))
                                                    {
                                                        MapControl.AssetInformation.EnableReverseLinkButton();
                                                        MapControl.AssetInformation.SetAssetInformation(tempListforDetailView[0]);
                                                    }
                                                    else
                                                    {
                                                        MapControl.AssetInformation.DisableReverseLinkButton();
                                                        MapControl.AssetInformation.SetAssetInformation(tempListforDetailView[0]);
                                                    }
                                                }
                                            }
                                        }

                                    }

                                }

                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Sets the asset information fields.
        /// </summary>
        /// <param name="assetCategory">The asset category.</param>
        /// <param name="assetID">The asset ID.</param>
        /// <param name="hasFeatures">if set to <c>true</c> [has features].</param>
        private void SetAssetInformationFields(string assetCategory, string assetID, bool hasFeatures)
        {
            // Fills the panel only when there is a facade, the facade finds the asset and a
            // feature was found on the map; otherwise the panel gets an empty dictionary. With no
            // facade the method returns before touching the panel, so the panel keeps whatever it
            // showed.
            var detailViewList = new Dictionary<string, string>();
            if (_assetRegisterGisFacade == null)
            {
                return;
            }
            detailViewList = _assetRegisterGisFacade.FindAsset(assetCategory, assetID);
            if (detailViewList.Count != 0)
            {
                if (hasFeatures)
                {
                    MapControl.AssetInformation.SetAssetInformation(detailViewList);
                    return;
                }
            }

            MapControl.AssetInformation.SetAssetInformation(new Dictionary<string, string>());
        }

        /// <summary>
        /// Creates the where clause.
        /// </summary>
        /// <param name="assetIDField">The field holding the asset ID.</param>
        /// <param name="assetID">The asset ID.</param>
        /// <returns>where clause</returns>
        private string CreateWhereClause(string assetIDField, string assetID)
        {
            // IDs that parse as int go in unquoted; others are quoted, with inner quotes doubled.
            // Example: (ASSET_ID, 105) gives ASSET_ID = 105, and (ASSET_ID, AB'C) gives ASSET_ID =
            // 'AB''C'. An ID beyond the int range, such as 99999999999, fails TryParse and is
            // quoted. The field name is inserted as given.
            int tmp;
            if (int.TryParse(assetID, out tmp))
            {
                return string.Format("{0} = {1}", assetIDField, assetID);
            }
            else
            {
                return string.Format("{0} = '{1}'", assetIDField, EscapeSqlValue(assetID));

            }
        }

        /// <summary>
        /// Escapes single quotes in a string literal value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The escaped value</returns>
        private static string EscapeSqlValue(string value)
        {
            // A null value stays null, which string.Format writes as an empty string, giving a
            // clause such as ASSET_ID = ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Gets the map feature layers.
        /// </summary>
        /// <returns>Feature layers in the map</returns>
        private List<ILayer> GetMapFeatureLayers()
        {
            // Collects layers implementing IFeatureLayer without a ComReleaser, so callers decide
            // when to release them. A COMException on one index stops the scan and returns the
            // layers found so far, where GetMapLayers skips the bad index instead. Other errors
            // are logged and also return the partial list.
            List<ILayer> temporaryLayers = new List<ILayer>();
            if (MapControl == null)
            {
                return temporaryLayers;
            }
            try
            {
                int layerCount = MapControl.MapControl.LayerCount;
                if (layerCount > 0)
                {
                    for (int i = 0; i < MapControl.MapControl.LayerCount; i++)
                    {
                        ILayer layer;
                        try
                        {
                            layer = MapControl.MapControl.get_Layer(i);
                        }
                        catch (COMException)
                        {
                            break;
                        }
                        if (layer is IFeatureLayer)
                        {
                            temporaryLayers.Add(layer);
                        }
                    }
                }
            }
            catch (COMException ex)
            {
                logger.Error(ex.Message);

            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
            return temporaryLayers;
        }

        /// <summary>
        /// Creates the where clause multiple.
        /// </summary>
        /// <param name="assetIDField">The field holding the asset ID.</param>
        /// <param name="assetIDs">The asset I ds.</param>
        /// <returns>Where clause for multiple</returns>
        private static string CreateWhereClauseMultiple(string assetIDField, List<string> assetIDs)
        {
            // Joins one equality test per ID with OR, quoting each by the same int.TryParse rule
            // as CreateWhereClause. The loop leaves a trailing OR plus a space, which the
            // Substring drops, keeping the space before it. With an empty list the string is empty
            // and Substring throws ArgumentOutOfRangeException.
            var sb = new StringBuilder();
            int temp;
            foreach (string id in assetIDs)
            {
                if (int.TryParse(id, out temp))
                {
                    sb.Append(string.Format("{0} = {1} ", assetIDField, id));
                    sb.Append("OR ");
                }
                else
                {
                    sb.Append(string.Format("{0} = '{1}' ", assetIDField, EscapeSqlValue(id)));
                    sb.Append("OR ");
                }
            }
            var tempString = sb.ToString().Substring(0, sb.ToString().Length - 3);
            // The clause goes through string.Format with no arguments, so a brace inside an ID
            // makes this throw FormatException.
            return string.Format(tempString);
        }

        /// <summary>
        /// Sets the map layers local.
        /// </summary>
        public void SetMapLayersLocal()
        {
            // Applies stored visibility to map layers. Every layer whose name equals a local
            // theme's ThemeName takes that theme's Visible value, and other layers are left as
            // they are. A layer that cannot be read is logged and skipped.
            using (var unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ArcGISProductInstance currentInstance = unitOfWork.GetObjectByKey<ArcGISProductInstance>(InstanceID);

                using (ComReleaser releaser = new ComReleaser())
                {
                    List<ILayer> tmpLayers = new List<ILayer>();
                    int layerCount = MapControl.MapControl.LayerCount;
                    if (layerCount > 0)
                    {
                        for (int i = 0; i < MapControl.MapControl.LayerCount; i++)
                        {
                            ILayer layer;
                            try
                            {
                                layer = MapControl.MapControl.get_Layer(i);
                                releaser.ManageLifetime(layer);
                            }
                            catch (COMException ex)
                            {
                                logger.Error("Failed to get map layer at index: " + i + "\n" + ex.Message);
                                continue;
                            }
                            tmpLayers.Add(layer);
                        }
                    }
                    foreach (ILayer l in tmpLayers)
                    {
                        foreach (DetachedThemeInfo theme in LocalThemeCollection)
                        {
                            if (l.Name.Equals(theme.ThemeName))
                            {
                                l.Visible = theme.Visible;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the asset category mapping.
        /// </summary>
        /// <param name="gisLayer">The gis layer.</param>
        /// <returns>Asset category mapping</returns>
        public string GetAssetCategoryMapping(string gisLayer)
        {
            // Returns the asset category of the first mapping whose ArcGISLayer equals gisLayer by
            // exact, case-sensitive comparison, or an empty string when none does.
            using (var unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ArcGISProductInstance currentInstance = unitOfWork.GetObjectByKey<ArcGISProductInstance>(InstanceID);
                foreach (var item in currentInstance.AssetCategoryMappings)
                {
                    if (item.ArcGISLayer.Equals(gisLayer))
                    {
                        return item.AssetCategoryName;
                    }
                }
                return "";
            }
        }

        #endregion

        #region IGIS Interface

        /// <summary>
        /// Collapses the information panel.
        /// </summary>
        public void CollapseInformationPanel()
        {
        }

        #endregion

        /// <summary>
        /// Highlights the selected asset integration.
        /// </summary>
        /// <param name="AssetCategory"></param>
        /// <param name="AssetID"></param>
        public void HighlightSelectedAssetIntegration(string AssetCategory, string AssetID)
        {
        }

        /// <summary>
        /// Replaces the map content with the single theme given and returns descriptors of the
        /// resulting feature layers. LocalThemeCollection is cleared and then holds only a copy of
        /// this theme. Any load failure returns an empty list at once; otherwise the layers are
        /// described as in GetMapLayers. The method is virtual, so a subclass can supply its own
        /// loading.
        /// </summary>
        public virtual List<Layer> GetMapLayersFromFile(DetachedThemeInfo detachedThemeInfo)
        {
            var exceptions = new StringBuilder();
            List<Layer> layers = new List<Layer>();

            LocalThemeCollection.Clear();
            IFeatureLayer featureLayer = new FeatureLayerClass();
            IFeatureClass featureClass = featureLayer.FeatureClass;
            MapControl.MapControl.ClearLayers();
            // The selection handler is detached during loading and added again after it.
            MapControl.selectionChangedEvent -= new EventHandler(MapControlSelectionChangedEvent);
            IMap map = MapControl.MapControl.Map;

            try
            {
                DetachedThemeInfo info = new DetachedThemeInfo()
                {
                    ThemeName = detachedThemeInfo.ThemeName,
                    Enabled = detachedThemeInfo.Enabled,
                    Path = detachedThemeInfo.Path,
                    IsSelectable = detachedThemeInfo.IsSelectable
                };

                LocalThemeCollection.Add(info);


                var pathExtension = Path.GetExtension(detachedThemeInfo.Path);
                // Path.GetExtension returns null for a null path, so nothing is loaded and the
                // description below covers an empty map.
                if (pathExtension != null)
                {
                    if (pathExtension.Contains(".shp"))
                    {
                        try
                        {
                            MapControl.MapControl.AddShapeFile(Path.GetDirectoryName(detachedThemeInfo.Path), Path.GetFileName(detachedThemeInfo.Path));
                        }
                        catch (Exception ex)
                        {

                            logger.Info("Failed to load when adding shape file " + detachedThemeInfo.Path + " " + ex.Message);
                            exceptions.Append("Failed to load when adding shape file " + detachedThemeInfo.Path + " to map instance.\n");
                            return new List<Layer>();
                        }
                    }

                    if (pathExtension.Contains(".lyr"))
                    {
                        try
                        {
                             MapControl.MapControl.AddLayerFromFile(detachedThemeInfo.Path);
                        }
                        catch (Exception ex)
                        {

                            logger.Info("Failed to load layer from file " + detachedThemeInfo.Path + " " + ex.Message);
                            exceptions.Append("Failed to load layer from file" + detachedThemeInfo.Path + " to map instance.\n");
                            return new List<Layer>();
                        }
                    }

                    if (pathExtension.Contains(".ecw") ||
                        pathExtension.Contains(".jp2") ||
                        pathExtension.Contains(".tif") ||
                        pathExtension.Contains(".bil"))
                    {
                        IRasterLayer rasterlayer = new RasterLayerClass();
                        try
                        {
                            rasterlayer.CreateFromFilePath(detachedThemeInfo.Path);
                        }
                        catch (Exception ex)
                        {
                            logger.Info("Failed to create file from path " + detachedThemeInfo.Path + " " + ex.Message);
                            exceptions.Append("Failed to create file from path" + detachedThemeInfo.Path + " to map instance.\n");
                            return new List<Layer>();
                        }
                        map.AddLayer(rasterlayer);
                    }

                    ILayer tmpLayer = null;
                    try
                    {
                        // Renames the layer at index 0, taken to be the one just added, to the
                        // theme's name.
                        tmpLayer = MapControl.MapControl.get_Layer(0);
                        tmpLayer.Name = detachedThemeInfo.ThemeName;
                    }
                    catch (COMException ex)
                    {
                        logger.Debug("COM exception while loading layers for : " + detachedThemeInfo.Path + " " + ex.Message);
                        exceptions.Append("Failed to load " + detachedThemeInfo.Path + " to map instance.\n");
                        return new List<Layer>();
                    }

                }
            }
            catch (Exception ex)
            {
                logger.Error("Error while initializing: " + detachedThemeInfo.Path + " " + ex.Message);
                return new List<Layer>();
            }
            if (exceptions.Length > 0)
            {
                MessageBox.Show(exceptions.ToString());
            }
            MapControl.LayersControlContainer.SetBuddy(MapControl.MapControl);
            MapControl.selectionChangedEvent += new EventHandler(MapControlSelectionChangedEvent);

            if (MapControl == null)
            {
                return layers;
            }
            // Same two-pass description as GetMapLayers: feature layers with a feature class
            // become Layer entries with name, alias, visibility and field aliases.
            using (ComReleaser comReleaser = new ComReleaser())
            {
                List<ILayer> tmpLayers = new List<ILayer>();
                int layerCount = MapControl.MapControl.LayerCount;
                if (layerCount > 0)
                {
                    for (int i = 0; i < MapControl.MapControl.LayerCount; i++)
                    {
                        ILayer layer;
                        try
                        {
                            layer = MapControl.MapControl.get_Layer(i);
                            comReleaser.ManageLifetime(layer);
                        }
                        catch (COMException ex)
                        {
                            logger.Error("Failed to get map layer at index: " + i + "\n" + ex.Message);
                            continue;
                        }
                        if (layer is IFeatureLayer)
                        {
                            tmpLayers.Add(layer);
                        }
                    }
                }
                foreach (ILayer l in tmpLayers)
                {
                    if (l is FeatureLayer)
                    {
                        IFeatureClass clas = ((l as IFeatureLayer).FeatureClass);
                        if (clas != null)
                        {
                            Layer layer = new Layer();
                            layer.LayerName = l.Name;
                            layer.Alias = ((IFeatureLayer)l).FeatureClass.AliasName;
                            layer.Enabled = l.Visible;
                            layers.Add(layer);
                            IFields fields = clas.Fields;
                            if (fields != null)
                            {
                                long numFields = fields.FieldCount;
                                IField field;
                                for (int k = 0; k < numFields; k++)
                                {
                                    try
                                    {
                                        field = fields.get_Field(k);
                                        comReleaser.ManageLifetime(field);
                                        layer.TableColumns.Add(field.AliasName);
                                    }
                                    catch (COMException ex)
                                    {
                                        logger.Error("Failed to get field for map layer :" + l.Name + "\nWith ComException " + ex.Message);
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                }
                return layers;
            }
        }
    }

}

/*
 * Edits the asset category mappings and theme list of one named product instance in memory and
 * writes them back in a single Save. The constructor copies persistent mappings and themes into
 * detached lists. It then builds layers from the local themes through the provider and fills three
 * DataTables: the mapping grid and two lookups of layers and layer columns. Edits arrive through
 * RowUpdated, RemoveMapping, RemoveLocalThemeInfo, AddThemesToLocal and removals on the shared
 * global themes collection. Removed entries are queued so Save can delete their records, and
 * Dispose must be called to detach from the global collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace MyData.GIS.ArcGISEngine
{
    public class AssetCategoryMappingsPresenter : IDisposable
    {
        /// <summary>
        /// Shared with the caller; the constructor subscribes to its CollectionChanged, and Dispose
        /// unsubscribes from whatever this field holds, so replacing it through the property setter
        /// leaves the handler on the old collection.
        /// </summary>
        private ThemesCollection _globalThemesCollection;
        /// <summary>
        /// Working copy of the instance's mappings; entries with Oid -1 are new and are inserted by
        /// Save, while the others update existing records.
        /// </summary>
        private readonly List<AssetCategoryMappingDetached> _mappingsCollection;
        /// <summary>
        /// Mappings dropped during editing; Save deletes the records of those with a positive Oid
        /// and ignores the rest, which were never stored.
        /// </summary>
        private readonly List<AssetCategoryMappingDetached> _removedMappingInfoCollection;
        private readonly List<DetachedThemeInfo> _removedThemeInfoCollection;
        private readonly string _productInstanceName;
        private DataTable _mapColLookup;
        private DataTable _mappingsTable;
        private DataTable _mapTableLookup;
        private readonly ArcGISEngineProvider _provider;

        public event EventHandler UpdateMappingsTable;
        public DetachedThemeInfo _themeRemoved;

        /// <summary>
        /// Layers built from every local theme by InitializeLayers; InitializeDataTables reads this
        /// list, so the list must be rebuilt before the tables are.
        /// </summary>
        public List<Layer> layers = new List<Layer>();
        private ThemesCollection _localThemesCollection = new ThemesCollection();
        /// <summary>
        /// Keys are the values shown in the grid's AssetCategory column, and values are the
        /// AssetCategoryName stored in mappings; a row showing key K is saved under the name the
        /// dictionary holds for K.
        /// </summary>
        private readonly Dictionary<string, string> _assetCategoryList;

        public AssetCategoryMappingsPresenter(string productInstanceName, Dictionary<string, string> assetCategories, ThemesCollection themesCollection, ArcGISEngineProvider arcGisEngineProvider)
        {
            _globalThemesCollection = themesCollection;
            _productInstanceName = productInstanceName;
            _assetCategoryList = assetCategories;
            _provider = arcGisEngineProvider;

            _removedMappingInfoCollection = new List<AssetCategoryMappingDetached>();
            _removedThemeInfoCollection = new List<DetachedThemeInfo>();

            _globalThemesCollection.CollectionChanged += ThemesCollectionChanged;

            _mappingsCollection = new List<AssetCategoryMappingDetached>();

            // The Theme column holds the Layer object itself, so a grid cell keeps the whole layer
            // rather than only its name.
            _mappingsTable = new DataTable();
            _mappingsTable.Columns.Add("AssetCategory", typeof(string));
            _mappingsTable.Columns.Add("Theme", typeof(Layer));
            _mappingsTable.Columns.Add("ThemeProperty", typeof(string));

            // One row per loaded layer, offered as the choices for the Theme column.
            _mapTableLookup = new DataTable();
            _mapTableLookup.Columns.Add("Theme", typeof(Layer));

            // One row per layer column, tagged with the layer name, offered as the choices for
            // ThemeProperty.
            _mapColLookup = new DataTable();
            _mapColLookup.Columns.Add("Theme", typeof(string));
            _mapColLookup.Columns.Add("ThemeProperty", typeof(string));

            // Get all mappings from ArcGISProductInstance unit of work into a detached collection
            using (var uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                // Mappings are read in their own unit of work and turned into detached objects, so
                // edits never touch persistent objects before Save.
                var productInstance =
                    uow.FindObject<ArcGISProductInstance>(new BinaryOperator("DisplayName", _productInstanceName,
                                                                             BinaryOperatorType.Equal));

                foreach (var assetCategoryMapping in productInstance.AssetCategoryMappings)
                {
                    var acmd = assetCategoryMapping.CreatePoco();
                    _mappingsCollection.Add(acmd);
                }
            }

            // Convert global theme infos to local detached theme info for editing
            using (var uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                var productInstance =
                    uow.FindObject<ArcGISProductInstance>(new BinaryOperator("DisplayName", _productInstanceName,
                                                                             BinaryOperatorType.Equal));
                if (productInstance != null)
                {
                    foreach (var themeInfo in productInstance.ThemeCollection)
                    {
                        // IsDirty starts false and the real Oid is copied, so Save updates this
                        // record by key instead of looking it up by name.
                        var detachedThemeInfo = new DetachedThemeInfo
                                                    {
                                                        ThemeName = themeInfo.ThemeName,
                                                        Enabled = themeInfo.Enabled,
                                                        Path = themeInfo.LongPath,
                                                        IsSelectable = themeInfo.IsSelectable,
                                                        IsDirty = false,
                                                        Oid = themeInfo.Oid
                                                    };

                        _localThemesCollection.Add(detachedThemeInfo);
                    }
                }
            }

            // Runs last because it needs the local themes loaded above to build layers.
            InitializeDataTables();
        }

        public ThemesCollection GlobalThemesCollection
        {
            get { return _globalThemesCollection; }
            set { _globalThemesCollection = value; }
        }

        public DataTable MappingsTable
        {
            get { return _mappingsTable; }
            set { _mappingsTable = value; }
        }

        public DataTable MapTableLookup
        {
            get { return _mapTableLookup; }
            set { _mapTableLookup = value; }
        }

        public DataTable MapColLookup
        {
            get { return _mapColLookup; }
            set { _mapColLookup = value; }
        }

        public ThemesCollection LocalThemesCollection
        {
            get { return _localThemesCollection; }
            set { _localThemesCollection = value; }
        }

        public Dictionary<string, Layer> LayersDictionary { get; set; }

        /// <summary>
        /// Themes collection changed - removals allowed only
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ThemesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Remove actions are handled; additions and resets on the global collection are
            // ignored.
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // Use only the first item, since this will be the only item as only one item at a time can be deleted.
                DetachedThemeInfo removedTheme = e.OldItems[0] as DetachedThemeInfo;

                if (removedTheme != null)
                {
                    // Local and global entries are separate objects, so the local copy is found by
                    // equal Path; ToList takes a snapshot before the collection is changed.
                    DetachedThemeInfo thematicInfo =
                        _localThemesCollection.ToList().Find(foo => foo.Path.Equals(removedTheme.Path));

                    if (thematicInfo != null)
                    {
                        _localThemesCollection.Remove(thematicInfo);
                        _removedThemeInfoCollection.Add(thematicInfo);

                        // A mapping points at a theme through ArcGISLayer holding its ThemeName,
                        // so every mapping naming the removed theme is dropped and queued for
                        // deletion.
                        List<AssetCategoryMappingDetached> mappings =
                            _mappingsCollection.ToList()
                                .FindAll(foo => foo.ArcGISLayer.Equals(removedTheme.ThemeName));

                        foreach (var mapping in mappings)
                        {
                            _mappingsCollection.Remove(mapping);
                            if (mapping != null)
                            {
                                _removedMappingInfoCollection.Add(mapping);
                            }
                        }
                    }

                    // Raised whenever the removed item is a DetachedThemeInfo, even when no local
                    // copy matched, so listeners can refresh the grid.
                    if (UpdateMappingsTable != null)
                        UpdateMappingsTable(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Rebuilds all three tables from scratch; grid edits survive only if RowUpdated has
        /// already put them in the mapping list.
        /// </summary>
        public void InitializeDataTables()
        {
            layers.Clear();
            _mapColLookup.Clear();
            _mappingsTable.Clear();
            _mapTableLookup.Clear();

            InitializeLayers();

            // Example: a layer named Roads with columns ID and Name adds one row to the table
            // lookup and two rows, Roads/ID and Roads/Name, to the column lookup.
            foreach (Layer themeLayer in layers)
            {
                String layerName = themeLayer.LayerName;
                DataRow themeLookupRow = _mapTableLookup.NewRow();

                themeLookupRow["Theme"] = themeLayer;

                _mapTableLookup.Rows.Add(themeLookupRow);

                foreach (String s in themeLayer.TableColumns)
                {
                    DataRow columnLookupRow = _mapColLookup.NewRow();

                    columnLookupRow["Theme"] = layerName;
                    columnLookupRow["ThemeProperty"] = s;

                    _mapColLookup.Rows.Add(columnLookupRow);
                }
            }

            // Create rows where we have mappings
            {
                bool mapped = false;
                // Populate the list of currently mapped asset categories
                foreach (KeyValuePair<string, string> assetCategories in _assetCategoryList)
                {
                    // Reset for each category; it turns true only when a mapping for the category
                    // points at a loaded layer.
                    mapped = false;

                    if (layers.Count > 0)
                    {
                        foreach (AssetCategoryMappingDetached assetCategoryMapping in _mappingsCollection)
                        {
                            // Mappings store the dictionary value while the grid shows the key, so
                            // the comparison uses Value and the row gets Key.
                            if (assetCategoryMapping.AssetCategoryName.Equals(assetCategories.Value))
                            {
                                DataRow mappingRow = _mappingsTable.NewRow();
                                foreach (Layer layer in layers)
                                {
                                    if (layer.LayerName.Equals(assetCategoryMapping.ArcGISLayer))
                                    {
                                        mapped = true;
                                        mappingRow["AssetCategory"] = assetCategories.Key;
                                        mappingRow["Theme"] = layer;
                                        mappingRow["ThemeProperty"] = assetCategoryMapping.ArcGISAssetID;
                                        // One row object is filled per mapping; if two loaded
                                        // layers share the mapped name, the second Add of the
                                        // already attached row throws and the catch keeps the grid
                                        // at one row.
                                        try
                                        {
                                            _mappingsTable.Rows.Add(mappingRow);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Create rows where we don't have mappings
                    if (!mapped)
                    {
                        // Every category without a usable mapping, including all categories when
                        // no layers loaded, still gets a row with only AssetCategory set, so it
                        // can be mapped in the grid.
                        DataRow newRow = _mappingsTable.NewRow();
                        newRow["AssetCategory"] = assetCategories.Key;
                        _mappingsTable.Rows.Add(newRow);
                    }
                }
            }
        }

        public void Dispose()
        {
            // Needed because the global collection is shared; without this, later removals would
            // still run this presenter's handler.
            _globalThemesCollection.CollectionChanged -= ThemesCollectionChanged;
        }

        public void InitializeLayers()
        {
            // Only rebuilds the layer list; the lookup and mapping tables keep their old rows
            // until InitializeDataTables runs.
            layers.Clear();

            foreach (var detachedThemeInfo in LocalThemesCollection)
            {
                // The provider turns each theme file into a list of layers, and they are appended
                // in theme order.
                List<Layer> themeLayers = _provider.GetMapLayersFromFile(detachedThemeInfo);
                foreach (Layer layer in themeLayers)
                {
                    layers.Add(layer);
                }
            }
        }

        public void AddThemesToLocal(List<DetachedThemeInfo> list)
        {
            // Example: given themes A and B when a local theme named A exists, A is removed from
            // the caller's list, which is changed in place, and only B is added.
            List<DetachedThemeInfo> detachedThemeInfos = new List<DetachedThemeInfo>();

            foreach (DetachedThemeInfo detachedThemeInfo in list)
            {
                DetachedThemeInfo thematicInfo = _localThemesCollection.ToList().Find(foo => foo.ThemeName.Equals(detachedThemeInfo.ThemeName));

                if (thematicInfo != null)
                {
                    detachedThemeInfos.Add(detachedThemeInfo);
                }
            }

            foreach (var info in detachedThemeInfos)
            {
                list.Remove(info);
            }

            foreach (var info in list)
            {
                // Contains only catches the same object appearing twice in the list; two distinct
                // objects with the same new name are both added.
                if (!_localThemesCollection.Contains(info))
                {
                    _localThemesCollection.Add(info);
                }
            }

            InitializeLayers();
        }

        public void RowUpdated(DataRow row)
        {
            // Acts only when all three cells are filled; an empty or DBNull cell converts to an
            // empty string, and the row is ignored until it is complete.
            if ((!(row["AssetCategory"].ToString().Equals(string.Empty)))
                && (!(row["Theme"].ToString().Equals(string.Empty))) && (!(row["ThemeProperty"].ToString().Equals(string.Empty))))
            {
                // An unknown grid key throws KeyNotFoundException here, unlike RemoveMapping,
                // which catches it.
                string assetCategoryName = _assetCategoryList[row["AssetCategory"].ToString()];
                // The category is matched to the first mapping with its name: a found one is
                // updated in place, keeping its Oid so Save updates that record; otherwise a new
                // one with Oid -1 is added.
                AssetCategoryMappingDetached changedMapping =
                    _mappingsCollection.Find(foo => foo.AssetCategoryName.Equals(assetCategoryName));

                if (changedMapping != null)
                {
                    changedMapping.AssetCategoryName = assetCategoryName;
                    changedMapping.ArcGISLayer = ((Layer)row["Theme"]).LayerName;
                    changedMapping.ArcGISAssetID = row["ThemeProperty"].ToString();
                }
                else
                {
                    changedMapping = new AssetCategoryMappingDetached();
                    changedMapping.AssetCategoryName = assetCategoryName;
                    changedMapping.ArcGISLayer = ((Layer) row["Theme"]).LayerName;
                    changedMapping.ArcGISAssetID = row["ThemeProperty"].ToString();
                    _mappingsCollection.Add(changedMapping);
                }
            }
        }

        internal void RemoveMapping(DataRow row)
        {
            try
            {
                // Finds the mapping by category name as RowUpdated does; a row whose category is
                // not in the dictionary is skipped silently.
                string assetCategoryName = _assetCategoryList[row["AssetCategory"].ToString()];
                AssetCategoryMappingDetached removedMapping =
                        _mappingsCollection.Find(foo => foo.AssetCategoryName.Equals(assetCategoryName));

                if (removedMapping != null)
                {
                    _mappingsCollection.Remove(removedMapping);
                    _removedMappingInfoCollection.Add(removedMapping);
                }
            }
            catch (KeyNotFoundException) { }
        }

        public void RemoveLocalThemeInfo(DetachedThemeInfo themeInfo)
        {
            // Unlike the global-collection handler, this uses the exact object and queues it even
            // if it was not in the local list.
            _localThemesCollection.Remove(themeInfo);
            _removedThemeInfoCollection.Add(themeInfo);

            List<AssetCategoryMappingDetached> mappings =
                _mappingsCollection.FindAll(foo => foo.ArcGISLayer.Equals(themeInfo.ThemeName));

            foreach (var mapping in mappings)
            {
                _mappingsCollection.Remove(mapping);
                _removedMappingInfoCollection.Add(mapping);
            }
        }

        internal void Save()
        {
            // All writes share one unit of work, committed after each change; the order is mapping
            // deletions, theme removals, mapping upserts, then theme upserts.
            using (var uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                var productInstance =
                    uow.FindObject<ArcGISProductInstance>(new BinaryOperator("DisplayName", _productInstanceName,
                                                                             BinaryOperatorType.Equal));

                foreach (var localMapping in _removedMappingInfoCollection)
                {
                    // Only positive Oids were ever stored; new mappings removed before saving have
                    // nothing to delete.
                    if (localMapping.Oid > 0)
                    {
                        var persistentMapping = uow.GetObjectByKey<AssetCategoryMapping>(localMapping.Oid);
                        
                        if (persistentMapping != null)
                        {
                            uow.Delete(persistentMapping);
                            uow.CommitChanges();
                        }

                        foreach (var assetCategoryMapping in productInstance.AssetCategoryMappings)
                        {
                            if (assetCategoryMapping.Oid.Equals(localMapping.Oid))
                            {
                                uow.Delete(assetCategoryMapping);
                                uow.CommitChanges();
                            }
                        }
                    }
                }

                foreach (var localThemeInfo in _removedThemeInfoCollection)
                {
                    if (localThemeInfo.Oid > 0)
                    {
                        // The theme is detached from the instance's association rather than
                        // deleted, so the ThemeInfo record itself remains.
                        var persistentThemeInfo =
                            productInstance.ThemeCollection.ToList().Find(foo => foo.Oid.Equals(localThemeInfo.Oid));

                        productInstance.ThemeCollection.Remove(persistentThemeInfo);
                        uow.CommitChanges();

                    }
                }

                foreach (var mapping in _mappingsCollection)
                {
                    // Oid -1 marks a mapping created in this session; any other value is loaded by
                    // key, overwritten, and linked to the instance if it is not already linked.
                    if (mapping.Oid > -1)
                    {
                        var persistentMapping = uow.GetObjectByKey<AssetCategoryMapping>(mapping.Oid);

                        persistentMapping.AssetCategoryName = mapping.AssetCategoryName;
                        persistentMapping.ArcGISLayer = mapping.ArcGISLayer;
                        persistentMapping.ArcGISAssetID = mapping.ArcGISAssetID;

                        var assetCategoryExists =
                              productInstance.AssetCategoryMappings.ToList().Find(
                                foo => foo.Oid.Equals(persistentMapping.Oid));

                        if (assetCategoryExists == null)
                        {
                            productInstance.AssetCategoryMappings.Add(persistentMapping);
                        }

                        uow.CommitChanges();
                    }
                    else
                    {
                        // New mappings are created in this unit of work and added to the instance,
                        // so the association sets their owner.
                        var assetCategoryMapping = new AssetCategoryMapping(uow);
                        assetCategoryMapping.AssetCategoryName = mapping.AssetCategoryName;
                        assetCategoryMapping.ArcGISLayer = mapping.ArcGISLayer;
                        assetCategoryMapping.ArcGISAssetID = mapping.ArcGISAssetID;
                        productInstance.AssetCategoryMappings.Add(assetCategoryMapping);
                        uow.CommitChanges();
                    }
                }

                foreach (var localTheme in _localThemesCollection)
                {
                    // Themes loaded in the constructor carry their real Oid and are updated by
                    // key.
                    if (localTheme.Oid > -1)
                    {
                        var persistentTheme = uow.GetObjectByKey<ThemeInfo>(localTheme.Oid);

                        persistentTheme.ThemeName = localTheme.ThemeName;
                        persistentTheme.Enabled = localTheme.Enabled;
                        persistentTheme.Path = localTheme.Path;
                        persistentTheme.IsSelectable = (localTheme.IsSelectable);

                        var themeInfo =
                        productInstance.ThemeCollection.ToList().Find(
                            foo => foo.Oid.Equals(persistentTheme.Oid));

                        if (themeInfo == null)
                        {
                            productInstance.ThemeCollection.Add(persistentTheme);
                        }

                        uow.CommitChanges();
                    }
                    else
                    {
                        // Themes without a stored Oid are looked up by ThemeName, so a ThemeInfo
                        // with that name must already exist; ConfigurationController.Save creates
                        // such records before it calls this method.
                        var persistentTheme = uow.FindObject<ThemeInfo>(new BinaryOperator("ThemeName",
                                                                             localTheme.ThemeName,
                                                                             BinaryOperatorType.Equal));

                        persistentTheme.ThemeName = localTheme.ThemeName;
                        persistentTheme.Enabled = localTheme.Enabled;
                        persistentTheme.Path = localTheme.Path;
                        persistentTheme.IsSelectable = (localTheme.IsSelectable);

                        var themeInfo =
                        productInstance.ThemeCollection.ToList().Find(
                            foo => foo.Oid.Equals(persistentTheme.Oid));

                        if (themeInfo == null)
                        {
                            productInstance.ThemeCollection.Add(persistentTheme);
                        }

                        uow.CommitChanges();
                    }
                }
            }
        }
    }
}

/*
 * A persisted description of one map product instance: display name, path, loading type, a view
 * state, integration and viewable flags, and owned collections of files and
 * asset-category-to-table mappings. Most setters compare against the old value and call OnChanged,
 * while the two flags use SetPropertyValue. A layer-change event is held in a private delegate and
 * fired through onLayersChanged, so other code can relay layer selection changes through this
 * object. Three lookup methods query AssetCategoryMapInfoTable objects in the same Session by
 * category or table name. They log and swallow ObjectDisposedException and return whatever they
 * gathered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Xpo;
using log4net;
using DevExpress.Utils;
using DevExpress.Data.Filtering;

namespace MyData.GIS.MapXtreme
{
    public class MapInfoProductInstance : XPObject, IProductInstance, INotifyPropertyChanged
    {
        [NonPersistentAttribute]
        private static readonly ILog logger = LogManager.GetLogger(typeof(MapInfoProductInstance));
        /// <summary>
        /// Path starts as an empty string, but displayName starts null, so ToString returns null
        /// for a new instance until DisplayName is set.
        /// </summary>
        private string path = "";
        private MapInfoAssetViewState viewState;
        private string displayName;
        private MapInfoLayersLoadingType loadingType;
        private NotifyLayersChanged notifyLayersChangedHandlers;
        private bool isIntegration = false;
        private bool isViewable = true;

        #region Overriding methods
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        #endregion

        public MapInfoProductInstance()
        {
        }

        public MapInfoProductInstance(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// Aggregated makes these mappings owned by this instance, so XPO deletes them together
        /// with it.
        /// </summary>
        [Association("MapInfoProductInstance-AssetCategoryMapInfoTable", typeof(AssetCategoryMapInfoTable)), Aggregated]
        public XPCollection<AssetCategoryMapInfoTable> AssetCategory_MapInfoTableMappings
        {
            get
            {
                return GetCollection<AssetCategoryMapInfoTable>("AssetCategory_MapInfoTableMappings");
            }
        }

        public MapInfoAssetViewState ViewState
        {
            get
            {
                return viewState;
            }
            set
            {
                // This is a reference comparison. Assigning the same view state object is a no-op,
                // but a different object with identical zoom values still raises OnChanged.
                MapInfoAssetViewState oldViewState = viewState;
                if (oldViewState == value)
                    return;
                viewState = value;
                OnChanged("ViewState", oldViewState, viewState);
            }
        }

        public string DisplayName
        {
            get
            {
                return displayName;
            }
            set
            {
                string oldDisplayName = displayName;
                if (oldDisplayName == value)
                    return;
                displayName = value;
                OnChanged("DisplayName", oldDisplayName, displayName);
            }
        }

        public MapInfoLayersLoadingType LoadingType
        {
            get
            {
                return loadingType;
            }
            set
            {
                MapInfoLayersLoadingType oldLoadingType = loadingType;
                // Enum values compare by value, so re-assigning the current loading type sends no
                // notification.
                if (oldLoadingType == value)
                    return;
                loadingType = value;
                OnChanged("LoadingType", oldLoadingType, loadingType);
            }
        }

        public string Path
        {
            get
            {
                return path;
            }
            set
            {
                string oldPth = path;
                if (oldPth == value)
                    return;
                path = value;
                OnChanged("Path", oldPth, path);
            }
        }

        /// <summary>
        /// Each MapInfoFile added here points back to this instance through its
        /// mapInfoProductInstance field, and Aggregated deletes the files along with the instance.
        /// </summary>
        [Association("MapInfoProductInstance-File", typeof(MapInfoFile)), Aggregated]
        public XPCollection<MapInfoFile> MapInfoFiles
        {
            get
            {
                return GetCollection<MapInfoFile>("MapInfoFiles");
            }
        }

        #region Overriding methods
        public override string ToString()
        {
            return DisplayName;
        }
        #endregion

        #region IProductInstance Members

        /// <summary>
        /// This explicit interface member is reachable only through an IProductInstance reference.
        /// It always returns null, so callers get no thumbnail image.
        /// </summary>
        Image IProductInstance.Thumbnail
        {
            get
            {
                return null;
            }
        }

        public bool IsIntegration
        {
            get
            {
                return isIntegration;
            }
            set
            {
                // SetPropertyValue compares, stores the value into the field and raises the change
                // notification, giving the same effect as the hand-written setters above.
                SetPropertyValue<bool>("IsIntegration", ref isIntegration, value);
            }
        }

        public bool IsViewable
        {
            get
            {
                return isViewable;
            }
            set
            {
                SetPropertyValue<bool>("IsViewable", ref isViewable, value);
            }
        }

        public event NotifyLayersChanged notifyLayersChanged
        {
            // Subscribers are kept in notifyLayersChangedHandlers so that onLayersChanged can
            // invoke them.
            add
            {
                notifyLayersChangedHandlers += value;
            }
            remove
            {
                notifyLayersChangedHandlers -= value;
            }
        }

        public void onLayersChanged(object sender, LayerSelectionEventArgs e)
        {
            // Passes the sender and arguments unchanged to every subscriber. With no subscribers,
            // the call does nothing.
            if (notifyLayersChangedHandlers != null) notifyLayersChangedHandlers(sender, e);
        }


        public List<AssetCategoryMapInfoTable> GetTableMappings(string assetCategory)
        {
            List<AssetCategoryMapInfoTable> actables = new List<AssetCategoryMapInfoTable>();
            try
            {
                // The query covers every AssetCategoryMapInfoTable in the Session, not only those
                // in this instance's AssetCategory_MapInfoTableMappings. The using block disposes
                // the collection after its objects have been copied into the result list.
                using (XPCollection miCollection = new XPCollection(Session, typeof(AssetCategoryMapInfoTable)))
                {
                    miCollection.Filter = new BinaryOperator("AssetCategoryName", assetCategory, BinaryOperatorType.Equal);
                    // Reading Count loads the filtered objects. With zero matches the loop is
                    // skipped and an empty list is returned.
                    if (miCollection.Count > 0)
                    {
                        foreach (AssetCategoryMapInfoTable actable in miCollection)
                        {
                            actables.Add(actable);
                        }
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                // Only ObjectDisposedException is caught, and the list is then returned empty or
                // partly filled. Any other exception reaches the caller.
                logger.Error(ex.Message + "\n" + ex.StackTrace);
            }
            return actables;
        }

        public AssetCategoryMapInfoTable GetTableMapping(string assetCategory)
        {
            // The result stays null when nothing matches or when the catch runs.
            AssetCategoryMapInfoTable actable = null;
            List<AssetCategoryMapInfoTable> actables = new List<AssetCategoryMapInfoTable>();
            try
            {
                using (XPCollection miCollection = new XPCollection(Session, typeof(AssetCategoryMapInfoTable)))
                {
                    miCollection.Filter = new BinaryOperator("AssetCategoryName", assetCategory, BinaryOperatorType.Equal);
                    if (miCollection.Count > 0)
                    {
                        foreach (AssetCategoryMapInfoTable act in miCollection)
                        {
                            actables.Add(act);
                            // Every pass sets the result to element 0, so the method returns the
                            // first match in the collection's order however many rows match.
                            actable = ((AssetCategoryMapInfoTable)(miCollection[0]));
                        }
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                logger.Error(ex.Message + "\n" + ex.StackTrace);
            }
            return actable;
        }


        internal List<string> GetAssetCategory_MapInfoTableName(string miTableName)
        {
            List<string> miTableNames = new List<string>();
            try
            {
                using (XPCollection miCollection = new XPCollection(Session, typeof(AssetCategoryMapInfoTable)))
                {
                    // This filters on the MapInfoTable column, the reverse direction of the two
                    // category lookups above.
                    miCollection.Filter = new BinaryOperator("MapInfoTable", miTableName, BinaryOperatorType.Equal);
                    if (miCollection.Count > 0)
                    {
                        foreach (AssetCategoryMapInfoTable actable in miCollection)
                        {
                            // Each added value is the MapInfoTable of a match, which equals
                            // miTableName. The result therefore holds that name once per matching
                            // mapping: three categories mapped to one table give three copies.
                            miTableNames.Add(actable.MapInfoTable);
                        }
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                logger.Error(ex.Message + "\n" + ex.StackTrace);
            }
            return miTableNames;
        }


        #endregion
    }
}

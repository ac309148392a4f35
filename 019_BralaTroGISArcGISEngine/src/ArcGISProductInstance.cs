/*
 * Persists one ArcGIS product instance through XPO, with its asset category mappings and theme
 * records as associated collections. It also holds lists of detached themes and map layers that
 * are not persisted and are filled at run time. Directory and DisplayName raise XPO change
 * notifications only when the value really changes. The mapping lookups temporarily filter the
 * shared AssetCategoryMappings collection and then clear the filter, so callers must not rely on a
 * filter of their own there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using ESRI.ArcGIS.Carto;
using MyData.Util;

namespace MyData.GIS.ArcGISEngine
{
    public class ArcGISProductInstance : XPObject, IProductInstance, INotifyPropertyChanged
    {
        public ArcGISProductInstance()
        {}
        public ArcGISProductInstance(Session session) :
            base(session) { }

        /// <summary>
        /// Marked NonPersistent, so XPO neither stores nor loads it; it starts empty on every
        /// instance, and GetThemeMapping sees only what run-time code has added.
        /// </summary>
        [NonPersistent] 
        public List<DetachedThemeInfo> LocalThemeCollection = new List<DetachedThemeInfo>();

        private string directory;
        [NonPersistent]
        public List<ILayer> MapLayers = new List<ILayer>();
        private string instanceName = "";
        private bool isIntegration;
        private bool isViewable = true;

        /// <summary>
        /// Aggregated makes XPO treat the mappings as owned parts of this instance, deleted along
        /// with it; the theme association carries no such flag.
        /// </summary>
        [Association("ArcGISProductInstance-AssetCategoryMappings", typeof (AssetCategoryMapping)), Aggregated]
        public XPCollection<AssetCategoryMapping> AssetCategoryMappings
        {
            get { return GetCollection<AssetCategoryMapping>("AssetCategoryMappings"); }
        }

        [Association("ArcGISProductInstance-Theme", typeof (ThemeInfo))]
        public XPCollection<ThemeInfo> ThemeCollection
        {
            get { return GetCollection<ThemeInfo>("ThemeCollection"); }
        }

        #region IProductInstance Members

        public string Directory
        {
            get { return directory; }
            set
            {
                // Comparing first means assigning the same value raises no change notification and
                // leaves the object unmodified in its session.
                string oldValue = directory;
                if (oldValue == value)
                    return;

                directory = value;
                OnChanged("Directory", oldValue, directory);
            }
        }

        public string DisplayName
        {
            get { return instanceName; }
            set
            {
                string oldValue = instanceName;
                if (oldValue == value)
                    return;

                instanceName = value;
                OnChanged("DisplayName", oldValue, instanceName);
            }
        }

        public Image Thumbnail
        {
            // Always null; this instance provides no preview image.
            get { return null; }
        }

        public bool IsIntegration
        {
            get { return isIntegration; }
            set { SetPropertyValue("IsIntegration", ref isIntegration, value); }
        }

        public bool IsViewable
        {
            get { return isViewable; }
            set { SetPropertyValue("IsViewable", ref isViewable, value); }
        }
        #endregion

        public AssetCategoryMapping GetTableMapping(string assetCategory)
        {
            AssetCategoryMapping mapping = null;

            try
            {
                // The filter is set on the collection itself, so Count and the index below see
                // only entries whose AssetCategoryName equals the argument; when several match,
                // the first is returned.
                AssetCategoryMappings.Filter = new BinaryOperator("AssetCategoryName", assetCategory, BinaryOperatorType.Equal);

                if (AssetCategoryMappings.Count > 0) 
                    mapping = AssetCategoryMappings[0];

                AssetCategoryMappings.Filter = null;
            }
            catch (ObjectDisposedException)
            {
                // If the collection's session is already disposed, the method returns whatever it
                // had found, which is null when the failure came before a match.
                return mapping;
            }

            return mapping;
        }

        public List<AssetCategoryMapping> GetArcGISLayerMapping(string layerName)
        {
            var mapping = new List<AssetCategoryMapping>();

            try
            {
                AssetCategoryMappings.Filter = new BinaryOperator("ArcGISLayer", layerName, BinaryOperatorType.Equal);

                if (AssetCategoryMappings.Count > 0)
                {
                    foreach (var assetCategoryMapping in AssetCategoryMappings)
                    {
                        mapping.Add(assetCategoryMapping);
                    }
                }

                AssetCategoryMappings.Filter = null;
            }
            catch (ObjectDisposedException)
            { }
            finally
            {
                // The finally block clears the filter even when the collection throws, so later
                // readers see the full mapping set.
                AssetCategoryMappings.Filter = null;
            }


            return mapping;
        }

        public DetachedThemeInfo GetThemeMapping(string layerName)
        {
            DetachedThemeInfo themeFileInfo = null;
            try
            {
                // Matches on the theme's Path, not its name; the loop does not stop at a hit, so
                // with duplicate paths the last match wins.
                foreach (var themeInfo in LocalThemeCollection)
                {
                    if (layerName.Equals(themeInfo.Path))
                    {
                        themeFileInfo = themeInfo;
                    }
                }
            }
            catch (ObjectDisposedException)
            { }

            return themeFileInfo;
        }

        internal ThemeInfo GetThemeToAliasMapping(string layerName)
        {
            ThemeInfo themeInfo = null;
            try
            {
                // Same last-match-wins scan, but over the persistent ThemeCollection and comparing
                // LayerName.
                foreach (var ti in ThemeCollection)
                {
                    if (layerName.Equals(ti.LayerName))
                    {
                        themeInfo = ti;
                    }
                }
            }
            catch (ObjectDisposedException)
            { }

            return themeInfo;
        }
    }
}

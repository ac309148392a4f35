/*
 * Coordinates theme configuration for one product instance. The constructor copies every stored
 * ThemeInfo into one observable collection and hands that same collection to both the global
 * themes presenter and the asset category mappings presenter, so a removal through either reaches
 * every handler. Save first validates names, then writes theme deletions, additions and edits.
 * Only after that does it let the mappings presenter save, because that presenter looks up new
 * themes by the names written here.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace MyData.GIS.ArcGISEngine
{
    public class ConfigurationController : IDisposable
    {
        /// <summary>
        /// The handler overwrites this with the most recently removed theme, as it does addedTheme
        /// with the most recently added one.
        /// </summary>
        public DetachedThemeInfo removedTheme;
        private IDialogService _dialogService;
        public DetachedThemeInfo addedTheme;
        private ArcGISEnginePlugin _plugin;
        private GlobalThemesPresenter _globalThemesPresenter;
        private AssetCategoryMappingsPresenter _assetCategoryMappingsPresenter;
        public GlobalThemesPresenter GlobalThemesPresenter
        {
            get { return _globalThemesPresenter; }
            set { _globalThemesPresenter = value; }
        }

        public AssetCategoryMappingsPresenter AssetCategoryMappingsPresenter
        {
            get { return _assetCategoryMappingsPresenter; }
            set { _assetCategoryMappingsPresenter = value; }
        }

        private ThemesCollection _themesCollection = new ThemesCollection();
        private List<DetachedThemeInfo> _removedThemeInfoCollection = new List<DetachedThemeInfo>();

        public ConfigurationController(string productInstanceName, Dictionary<string, string> assetCategories, ArcGISEngineProvider arcGisEngineProvider, IDialogService dialogService)
        {
            _plugin = new ArcGISEnginePlugin();
            _dialogService = dialogService;

            using (var uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                _plugin.GetProductInstanceByName(productInstanceName, uow);

                // Reads all ThemeInfo records in the unit of work, not only those of the named
                // instance, and keeps detached copies of them.
                var xpCollection = new XPCollection<ThemeInfo>(uow);

                foreach (ThemeInfo themeInfo in xpCollection)
                {
                    DetachedThemeInfo info = themeInfo.CreatePocoCopy();
                    _themesCollection.Add(info);
                }
            }

            _globalThemesPresenter = new GlobalThemesPresenter(_themesCollection);
            _assetCategoryMappingsPresenter = new AssetCategoryMappingsPresenter(productInstanceName, assetCategories, _themesCollection, arcGisEngineProvider);
            // Subscribed after the mappings presenter, whose constructor already attached its own
            // handler to the same collection.
            _themesCollection.CollectionChanged += ThemesCollectionChanged;
        }

        public void ThemesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // Only the first item of each change is recorded; the removed theme is queued so
                // Save can delete its record.
                removedTheme = e.OldItems[0] as DetachedThemeInfo;
                _removedThemeInfoCollection.Add(removedTheme);
            }
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                addedTheme = e.NewItems[0] as DetachedThemeInfo;
            }
        }

        public bool Save()
        {
            bool validTheme = true;

            foreach (DetachedThemeInfo info in _themesCollection)
            {
                // Any theme with an empty name blocks the whole save, and nothing is written.
                if (info.ThemeName.Equals(string.Empty)) validTheme = false;
            }

            if (!validTheme)
            {
                DialogResult result = _dialogService.Show("You need to specify a name for each theme.\nChanges will not be saved.");
                // Saving stops whatever result the dialog returns.
                return false;
            }

            using (var uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                foreach (DetachedThemeInfo info in _removedThemeInfoCollection)
                {
                    // Each deletion uses its own short unit of work and commits at once; themes
                    // with an Oid of 0 or less were never stored and are skipped.
                    if (info.Oid > 0)
                    {
                        using (var unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
                        {
                            ThemeInfo t = unitOfWork.GetObjectByKey<ThemeInfo>(info.Oid);
                            if (t != null)
                            {
                                unitOfWork.Delete(t);
                                unitOfWork.CommitChanges();
                            }
                        }
                    }
                }

                foreach (DetachedThemeInfo info in _themesCollection)
                {
                    // A negative Oid marks a theme added in this session, so a new ThemeInfo is
                    // created in the outer unit of work; an Oid of 0 matches neither this loop nor
                    // the update loop below.
                    if (info.Oid < 0)
                    {
                        ThemeInfo t = new ThemeInfo(uow);
                        t.LongPath = info.Path;
                        t.ThemeName = info.ThemeName;
                    }
                }

                foreach (DetachedThemeInfo info in _themesCollection)
                {
                    if (info.IsDirty && info.Oid > 0)
                    {
                        ThemeInfo t = uow.GetObjectByKey<ThemeInfo>(info.Oid);
                        t.LongPath = info.Path;
                        t.ThemeName = info.ThemeName;
                    }
                }

                // A single commit stores all new and edited themes together.
                uow.CommitChanges();
            }

            // Runs after the commit so the mappings presenter can find the new ThemeInfo records
            // by name.
            _assetCategoryMappingsPresenter.Save();

            return true;
        }

        public void Dispose()
        {
            _themesCollection.CollectionChanged -= ThemesCollectionChanged;
        }
    }
}

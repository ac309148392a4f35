/*
 * Holds theme records for editing and checks theme names before they are accepted. The presenter
 * adds and removes records in the collection passed to its constructor. Validate rejects names
 * that are empty or already used, either in the GIS database or in that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using MyData.Components;

namespace MyData.GIS.ArcGISEngine
{  
    public class GlobalThemesPresenter
    {
        public ThemesCollection GlobalThemesCollection { get; set; }

        /// <summary>
        /// Add, Remove and both validations work on this field; only the constructor sets it, so
        /// reassigning GlobalThemesCollection does not change it.
        /// </summary>
        private ThemesCollection _themeseCollection;

        public GlobalThemesPresenter(ThemesCollection themesCollection)
        {
           _themeseCollection = themesCollection;
           GlobalThemesCollection = themesCollection;
        }

        public void  Remove(DetachedThemeInfo localThemeInfo)
        {
            _themeseCollection.Remove(localThemeInfo);
        }

        public void Add(DetachedThemeInfo localThemeInfo)
        {
            _themeseCollection.Add(localThemeInfo);
        }

        public bool Validate(DetachedThemeInfo localThemeInfo)
        {
            // Marks the record dirty before any check, so it ends up dirty whether or not
            // validation passes.
            localThemeInfo.IsDirty = true;

            if (string.IsNullOrEmpty(localThemeInfo.ThemeName)) return false; //no empty names
        
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                try
                {
                    // Looks for a stored ThemeInfo with exactly this name, through a unit of work
                    // that is disposed at the end of the using block.
                    var tInfo = uow.FindObject<ThemeInfo>(new DevExpress.Data.Filtering.BinaryOperator("ThemeName", localThemeInfo.ThemeName, DevExpress.Data.Filtering.BinaryOperatorType.Equal));
                    // Also checks names already in the local collection; a match in either place
                    // fails.
                    var items = _themeseCollection.ToList().FindAll(foo => foo.ThemeName.Equals(localThemeInfo.ThemeName));
                    if (tInfo != null || items.Count >= 1) return false; //no duplicate names
                }
                catch (Exception )
                {
                    // Any exception, whether from the database lookup or from a record with a null
                    // name, gives false instead of propagating.
                    return false;
               }
            }
            return true;
        }

        /// <summary>
        /// Passes only when no record in the collection has a null or empty name; an empty
        /// collection passes.
        /// </summary>
        internal bool ValidateThemes()
        {
            foreach (DetachedThemeInfo item in _themeseCollection)
            {
                if (string.IsNullOrEmpty(item.ThemeName)) return false;
            }
            return true;
        }
    }

    public class DetachedThemeInfo
    {                        
        public string Path { get { return path; } set { path = value; } }
        string friendlyName = "";
        string layerName = "";
        string path = "";

        public string LayerName
        {
            // Derived from Path on each read, e.g. C:\data\roads.shp gives roads.
            get { return System.IO.Path.GetFileNameWithoutExtension(path); }
        }
        public string ThemeName { get { return friendlyName; } set { IsDirty = true; friendlyName = value; } }
        /// <summary>
        /// Alias of ThemeName; both setters mark the record dirty.
        /// </summary>
        public string Theme { get { return ThemeName; } set { IsDirty = true; ThemeName = value; } }
        public bool IsSelectable { get; set; }
        public bool Enabled { get; set; }
        bool visible = true;
        public bool Visible { get { return visible;} set { visible = value; } }
        
        /// <summary>
        /// New records start dirty.
        /// </summary>
        bool _isDirty = true;
        public bool IsDirty { get { return _isDirty; } set { _isDirty = value; } }

        /// <summary>
        /// Defaults to -1.
        /// </summary>
        int _oid = -1;
        public int Oid
        {
            get { return _oid; }
            set { _oid = value; }
        }
        
    }   
}

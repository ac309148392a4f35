/*
 * Holds one map theme as an XPO persistent object: its file path, display name and selectable,
 * enabled and visible flags. It is linked to ArcGISProductInstance through a named association.
 * Through IDXDataErrorInfo, a DevExpress error provider can flag a LongPath whose file is missing.
 * CreatePocoCopy copies the persistent values into a DetachedThemeInfo that keeps the same Oid.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

using System.Windows.Forms;
using MyData.Components;
using System.IO;
using DevExpress.XtraEditors.DXErrorProvider;


namespace MyData.GIS.ArcGISEngine
{
    /// <summary>
    /// Summary description for ThemeInfo.
    /// </summary>
    public class ThemeInfo : DevExpress.Xpo.XPObject, DevExpress.XtraEditors.DXErrorProvider.IDXDataErrorInfo
    {

        private string _alias = "";
        private bool _enabled = true;
        private string _friendlyName = "";

        private bool _isSelectable = false;
        private string _layerName = "";
        private string _longPath = "";
        private string _path = "";

        private bool _visible;


        /// <summary>
        /// XPO pairs the two sides of an association by this name, and the collection is loaded
        /// lazily through GetCollection.
        /// </summary>
        [Association("ArcGISProductInstance-Theme", typeof(ArcGISProductInstance))]
        public XPCollection<ArcGISProductInstance> InstanceCollection
        {
            get { return GetCollection<ArcGISProductInstance>("InstanceCollection"); }
        }

        
        public ThemeInfo()
        {
        }

        public ThemeInfo(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Stored in a column sized for up to 32767 characters, which leaves room for long file
        /// paths.
        /// </summary>
        [Size(32767)]
        public string Path
        {
            get
            {
                return this._path;
            }
            set
            {
                this.SetPropertyValue("Path", ref _path, value);
            }
        }

        /// <summary>
        /// Reads and writes the same _path field under the same "Path" property name as Path, so
        /// the two properties always hold one value.
        /// </summary>
        [Size(32767)]
        public string LongPath
        {
            get
            {
                return this._path;
            }
            set
            {
                this.SetPropertyValue("Path", ref _path, value);
            }
        }



        [NonPersistent]
        public string LayerName
        {
            get
            {
                // Derived from the path on each read; C:\data\roads.shp gives roads.
                return System.IO.Path.GetFileNameWithoutExtension(this.LongPath);
            }
        }

      
        /// <summary>
        /// Kept only in memory; a plain field assignment with no change tracking.
        /// </summary>
        [NonPersistent]
        public string Alias
        {
            get { return this._alias; }
            set { this._alias = value; }
        }


        public string ThemeName
        {
            get
            {
                return this._friendlyName;
            }
            set
            {
                // ThemeName is backed by the _friendlyName field.
                this.SetPropertyValue("ThemeName", ref this._friendlyName, value);
            }
        }

        /// <summary>
        /// Non-persistent second name for ThemeName; writing it goes through ThemeName's tracked
        /// setter.
        /// </summary>
        [NonPersistent]
        public string Theme
        {
            get
            {
                return this.ThemeName;
            }
            set
            {
                this.ThemeName= value;
            }
        }       


        public bool IsSelectable
        {
            get
            {
                return this._isSelectable;
            }
            set
            {
                this.SetPropertyValue("IsSelectable", ref this._isSelectable, value);
            }
        }

        public bool Enabled
        {
            get
            {
                return this._enabled;
            }
            set
            {
                this.SetPropertyValue("Enabled", ref this._enabled, value);
            }
        }

        public bool Visible
        {
            get
            {
                return this._visible;
            }
            set
            {
                this.SetPropertyValue("Visible", ref this._visible, value);
            }
        }

        
        /// <summary>
        /// Runs only for newly created objects and resets both path fields to empty strings.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            _path = "";
            _longPath = "";
        }

        #region  DXErrorProvider implementation

        /// <summary>
        /// Reports no object-level error; only the property-level check below is used.
        /// </summary>
        public void GetError(DevExpress.XtraEditors.DXErrorProvider.ErrorInfo info)
        {
            
        }

        /// <summary>
        /// Only LongPath is checked: if no file exists at the stored path, the error text names
        /// that path. Other properties never get an error.
        /// </summary>
        public void GetPropertyError(string propertyName, DevExpress.XtraEditors.DXErrorProvider.ErrorInfo info)
        {
            if (propertyName == "LongPath")
            {
                if (!File.Exists(this._path))
                {
                    info.ErrorText = string.Format("This file does not exists at '{0}'",this._path);
                }
            }
        }
        #endregion

        /// <summary>
        /// Copies name, Enabled, path, IsSelectable and Oid into a detached object marked not
        /// dirty. Visible and Alias are not copied.
        /// </summary>
        public DetachedThemeInfo CreatePocoCopy()
        {
            DetachedThemeInfo detachedThemeInfo = new DetachedThemeInfo
            {
                ThemeName = this.ThemeName,
                Enabled = this.Enabled,
                Path = this.LongPath,
                IsSelectable = this.IsSelectable,
                IsDirty = false,
                Oid = base.Oid
            };
            return detachedThemeInfo;
        }
    }
}

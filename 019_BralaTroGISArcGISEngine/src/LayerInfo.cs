/*
 * Keeps the names and settings of one map layer as an XPO persistent object with four string
 * properties: layer name, friendly name, style file and coordinate system. Each setter goes
 * through SetPropertyValue, so XPO sees the change and saves it on the next commit.
 */
using DevExpress.Xpo;

namespace MyData.GIS.ArcGISEngine
{
    public class LayerInfo : DevExpress.Xpo.XPObject
    {
        /// <summary>
        /// All four backing fields start as empty strings, so a new LayerInfo never returns null
        /// from its getters until a caller assigns null.
        /// </summary>
        private string coordinateSystem = "";
        private string friendlyName = "";
        private string layerName = "";
        private string styleFile = "";

        public LayerInfo()
        {
        }

        /// <summary>
        /// Binds the new object to the given XPO session, which loads and saves it.
        /// </summary>
        public LayerInfo(Session session)
            : base(session)
        {
        }

        public string LayerName
        {
            get
            {
                return this.layerName;
            }
            set
            {
                // The name passed to SetPropertyValue must match the property name, so XPO can
                // raise change notifications and track the value for saving.
                this.SetPropertyValue("LayerName", ref this.layerName, value);
            }
        }

        public string FriendlyName
        {
            get
            {
                return this.friendlyName;
            }
            set
            {
                this.SetPropertyValue("FriendlyName", ref this.friendlyName, value);
            }
        }

        public string StyleFile
        {
            get
            {
                return this.styleFile;
            }
            set
            {
                this.SetPropertyValue("StyleFile", ref this.styleFile, value);
            }
        }

        public string CoordinateSystem
        {
            get
            {
                return this.coordinateSystem;
            }
            set
            {
                this.SetPropertyValue("CoordinateSystem", ref this.coordinateSystem, value);
            }
        }
        /// <summary>
        /// XPO calls this only for newly created objects, not for ones loaded from the database; it
        /// adds nothing to the base behaviour.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }
}

/*
 * Maps spatial_ref_sys rows through XPO, keyed by srid. Each row holds an authority name and
 * authority srid plus the srtext and proj4text definitions. Every setter goes through
 * SetPropertyValue, so the owning session tracks each change and saves it on commit.
 */
using DevExpress.Xpo;

namespace MyData.Components.CategorySpatial.XPO
{
    public class spatial_ref_sys : XPBaseObject
    {
        public spatial_ref_sys(Session session)
            : base(session)
        { }

        #region "Privates"
        private int _srid;
        private string _auth_name;
        private int _auth_srid;
        private string _srtext;
        private string _proj4text;
        #endregion

        #region "Publics"
        /// <summary>
        /// Key without AutoGenerate means XPO does not produce srid; it has to be assigned before
        /// the object is saved.
        /// </summary>
        [Persistent]
        [Key]
        public int srid
        {
            get
            {
                return _srid;
            }
            set
            {
                SetPropertyValue("srid", ref _srid, value);
            }
        }

        /// <summary>
        /// auth_name is limited to 256 characters.
        /// </summary>
        [Size(256)]
        public string auth_name
        {
            get
            {
                return _auth_name;
            }
            set
            {
                SetPropertyValue("auth_name", ref _auth_name, value);
            }
        }

        public int auth_srid
        {
            get
            {
                return _auth_srid;
            }
            set
            {
                SetPropertyValue("auth_srid", ref _auth_srid, value);
            }
        }

        /// <summary>
        /// srtext and proj4text are each limited to 2048 characters.
        /// </summary>
        [Size(2048)]
        public string srtext
        {
            get
            {
                return _srtext;
            }
            set
            {
                SetPropertyValue("srtext", ref _srtext, value);
            }
        }

        [Size(2048)]
        public string proj4text
        {
            get
            {
                return _proj4text;
            }
            set
            {
                SetPropertyValue("proj4text", ref _proj4text, value);
            }
        }

        #endregion
    }
}

/*
 * Maps geometry_columns rows through XPO. Each row links a table and geometry column, held in the
 * composite key f_, to a geometry type, coordinate dimension and srid. The presenter finds rows by
 * f_.table_name and geometry_type and writes srid.
 */
using System.ComponentModel;
using DevExpress.Xpo;

namespace MyData.Components.CategorySpatial.XPO
{
    public class geometry_columns : XPBaseObject
    {
        public geometry_columns(Session session)
            : base(session)
        { }

        #region "Privates"
        private int _coord_dimension;
        private int _srid;
        private string _geometry_type;
        #endregion

        #region "Publics"
        /// <summary>
        /// Key(false) makes the struct f_ a key that XPO does not generate. Its four fields
        /// together identify the row.
        /// </summary>
        [Browsable(false)]
        [Key(false)]
        [Persistent]
        public geometry_columns_pk f_ { get; set; }
        public int coord_dimension
        {
            get
            {
                return _coord_dimension;
            }
            set
            {
                SetPropertyValue("coord_dimension", ref _coord_dimension, value);
            }
        }

        public int srid
        {
            get
            {
                return _srid;
            }
            set
            {
                // SetPropertyValue records the change, so the session saves it on commit.
                // Assigning _srid directly would bypass that tracking.
                SetPropertyValue("srid", ref _srid, value);
            }
        }

        public string geometry_type
        {
            get
            {
                return _geometry_type;
            }
            set
            {
                SetPropertyValue("geometry_type", ref _geometry_type, value);
            }
        }

        #endregion

        /// <summary>
        /// Size limits the lengths: 128 for catalog and schema, 256 for table and column names.
        /// </summary>
        public struct geometry_columns_pk
        {
            [Size(128)]
            public string table_catalog { get; set; }
            [Size(128)]
            public string table_schema { get; set; }
            [Size(256)]
            public string table_name { get; set; }
            [Size(256)]
            public string geometry_column { get; set; }
        }
    }




}

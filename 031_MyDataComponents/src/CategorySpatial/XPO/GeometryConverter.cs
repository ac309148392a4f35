/*
 * Lets XPO store SqlGeometry as text. Strings read from storage are parsed into SqlGeometry, and
 * values are written back in their text form.
 */
using DevExpress.Xpo.Metadata;
using Microsoft.SqlServer.Types;

namespace MyData.Components.CategorySpatial.XPO
{
    public class GeometryConverter : ValueConverter
    {
        public override object ConvertFromStorageType(object value)
        {
            //geometry column maybe null
            if (value is string)
            {
                return SqlGeometry.Parse((string)value);
            }

            // Non-string values, null included, pass through unchanged.
            return value;
        }

        public override object ConvertToStorageType(object value)
        {
            // Null stays null instead of being cast.
            return value != null ? ((SqlGeometry)value).ToString() : null;
        }

        public override System.Type StorageType
        {
            get
            {
                return typeof(string);
            }
        }
    }
}

/*
 * Declares two sets of numeric codes: FieldType values numbered explicitly from 1 to 7, and
 * FeatureType values numbered implicitly from 0, starting at TABFC_NoGeom.
 */
namespace Cysalix.DataExchange.Provider.MapInfo
{
    enum FieldType
    {
        TABFT_Char = 1,
            TABFT_Integer = 2,
            TABFT_SmallInt = 3,
            TABFT_Decimal = 4,
            TABFT_Float = 5,
            TABFT_Date = 6,
            TABFT_Logical = 7
    }

    enum FeatureType
    {
        TABFC_NoGeom = 0,
        TABFC_Point,
        TABFC_FontPoint,
        TABFC_CustomPoint,
        TABFC_Text,
        TABFC_Polyline,
        TABFC_Arc,
        TABFC_Region,
        TABFC_Rectangle,
        TABFC_Ellipse,
        TABFC_MultiPoint
    }
}

/*
 * Classifies tables into three kinds: asset, other and GIS.
 */
namespace MyData.Admin
{
    public enum TableType
    {
        Asset,
        Other,
        GIS
    }
}

/*
 * Separates preventive maintenance templates from standard ones; PreventitiveMaintenance is 0.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using MyData.MyWork.Entity;
using MyData.Util;


namespace MyData.MyWork.Entity
{
    public enum TemplateType
    {
        PreventitiveMaintenance,
        Standard
    }
}

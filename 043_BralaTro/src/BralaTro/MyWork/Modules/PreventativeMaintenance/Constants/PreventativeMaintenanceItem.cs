/*
 * Declares an empty PreventativeMaintenanceItem class in the Constants namespace, with no fields,
 * properties or methods.
 */
using Cysalix.Data.Database.XPO.Entity;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules.PreventativeMaintenance.Constants;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Data;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Constants
{
    public class PreventativeMaintenanceItem
    {
    }
}

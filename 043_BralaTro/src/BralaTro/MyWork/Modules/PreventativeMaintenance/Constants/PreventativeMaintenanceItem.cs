using Cysalix.Data.Database.XPO.Entity;
using Cysalix.Data.Enum;
using BralaTro.MyWork.Entity.ChartData;
using BralaTro.MyWork.Entity.XPO;
using BralaTro.MyWork.Modules.PreventativeMaintenance.Constants;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Data;

namespace BralaTro.MyWork.Modules.PreventativeMaintenance.Constants
{
    /// <summary>
    /// Has no members; the entity of this name is in the Entity.Xpo namespace.
    /// </summary>
    public class PreventativeMaintenanceItem
    {
    }
}

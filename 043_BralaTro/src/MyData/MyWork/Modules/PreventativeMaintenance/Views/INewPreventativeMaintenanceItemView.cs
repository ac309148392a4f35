/*
 * View contract for new PM items: it takes wrapped items and exposes a dictionary from asset to PM
 * item.
 */
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using MyData.Data;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views
{
    public interface INewPreventativeMaintenanceItemView
    {
        IDictionary<IAsset, IPreventativeMaintenanceItem> PMItemList { get; }

        void SetData(IEnumerable<PreventativeMaintenanceItemWrapper> pmItems);
    }
}

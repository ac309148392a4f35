/*
 * View contract for PM due prediction: it receives PM items, exposes an internal ID and refreshes
 * one wrapped item.
 */
using System.Collections.Generic;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views.SelectPMItemDuePrediction
{
    public interface IPMDuePredictionReportView
    {
        void SetData(IEnumerable<IPreventativeMaintenanceItem> pmItems);
    
        int InternalID { get; }

        void Refresh(PMItemDuePredictionWrapper pmItem);
    }
}

/*
 * Contract for one entry in a PM program. It ties an asset category and unique ID to the program
 * and tracks the last meter reading and date. It creates, removes or closes the entry's current
 * work ticket, and optional arguments default to no activity and no meter push.
 */
using System;
using MyData.Data;
using MyData.MyWork.Entity;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Interface
{
    public interface IPreventativeMaintenanceItem
    {
        IPreventativeMaintenanceProgram PMProgram { get; }
        string AssetCategory { get; set; }
        int UniqueID { get; set; }
        int? MeterLastDone { get; set; }                
        DateTime? DateLastDone { get; set; }        
        WorkOrder CurrentWorkTicket { get; }
        WorkOrder PreviousWorkTicket { get; }

        WorkOrder CreateNewWorkTicket(WorkActivity appliedWorkActivity = null);

        WorkOrder CreateNewWorkTicketFromTemplate(WorkTicketTemplate template);

        void RemoveCurrentWorkTicket();

        void CloseWorkTicket(int? currentMeter, DateTime? lastDoneDate, bool pushMeterForward = false);

    }
}

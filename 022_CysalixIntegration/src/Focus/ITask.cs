using System;
using Cysalix.Integration.FocusWebService;

namespace Cysalix.Integration.Focus
{
    /// <summary>
    /// A task of a Focus case: the record sent with the case and its bill of quantities.
    /// </summary>
    public interface ITask
    {
        TaskRecord TaskRecord { get; }
        double CaseID { get; set; }
        string CreatedBy { get; set; }
        DateTime? DueDate { get; set; }
        DateTime? ScheduledDate { get; set; }
        string ExtAssetDesc { get; set; }
        string ExtAssetID { get; set; }
        string ExtAssetType { get; set; }
        string GISAssetID { get; set; }
        string GISAssetType { get; set; }
        string ExtCaseID { get; set; }
        string ExtTaskID { get; set; }
        string Source { get; set; }
        string TaskDesc { get; set; }
        string TaskType { get; set; }
        void AddBillOfQuantities(IBillOfQuantityItem[] billOfQuantityItems);
    }
}

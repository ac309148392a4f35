/*
 * Contract for contractor assignment: lists eligible contractor IDs for a work activity, asset
 * hierarchy, zone and date, updates a contractor's approved job count, and reads service rates.
 */
using System.Collections.Generic;
using MyData.MyWork.ViewModel;

namespace MyData.MyWork.WorkActivityContactConfig
{
    public interface IContractorAssignService
    {
        List<int> GetValidContractorIdList(int workActivityId, string assetHierarchy, string zone,System.DateTime dateOfToday);
        void UpdateContractorNoOfApprovedJobs(int contractorId, int workActivityId, int numofJobs);
        /// <summary>
        /// The contact ID is nullable.
        /// </summary>
        IEnumerable<WorkItemRate> GetContractorServiceRates(int? contactId, int workActivityId);
    }
}

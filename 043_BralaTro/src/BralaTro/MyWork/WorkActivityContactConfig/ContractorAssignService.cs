/*
 * Works out which contractors may be assigned to a work activity, draws down their remaining
 * approved-job counts, and lists the rates that apply to an assignment. Each public method first
 * loads the activity's configuration items from the work activity contact config service. It then
 * matches each item's trade type against a contractor's trade service entries from the contractor
 * service. The approved-job count that UpdateContractorNoOfApprovedJobs lowers is also what
 * GetValidContractorIdList checks: an approved contractor whose count reaches zero drops out of
 * the valid list.
 */
using System.Collections.Generic;
using MyData.Components.Contact.Contractor;
using MyData.Components.Contact.Contractor.ViewModel;
using System.Linq;
using System;
using MyData.MyWork.ViewModel;

namespace MyData.MyWork.WorkActivityContactConfig
{
    public class ContractorAssignService : IContractorAssignService
    {
        private readonly IWorkActivityContactConfigService _workActivityContactConfigService;
        private readonly IContractorService _contractorService;

        public ContractorAssignService(IWorkActivityContactConfigService workActivityContactConfigService, IContractorService contractorService)
        {
            _workActivityContactConfigService = workActivityContactConfigService;
            _contractorService = contractorService;
        }

        /// <summary>
        /// Get valid Contractor Id List which 
        /// Is Available for the given Work Activity
        /// </summary>
        /// <param name="workActivityId">Work Activity Id</param>
        /// <param name="assetHierarchy">Asset Hierarchy</param>
        /// <param name="zone">Zone can be NULL</param>
        /// <param name="dateOfToday">Today's date</param>
        /// <returns></returns>
        public List<int> GetValidContractorIdList(int workActivityId, string assetHierarchy, string zone, DateTime dateOfToday)
        {
            MyData.MyWork.ViewModel.WorkActivityContactConfig configAllItemsByWorkActivity = _workActivityContactConfigService.GetAllConfigsByWorkActivity(workActivityId);

            // With no configuration items the method returns null rather than an empty list, so
            // callers can tell "no rules for this activity" apart from "no contractor passed the
            // rules".
            if (configAllItemsByWorkActivity.WorkActivityContactConfigItems == null || configAllItemsByWorkActivity.WorkActivityContactConfigItems.Count == 0)
            {
                return null;
            }

            IEnumerable<ContractorViewModel> listOfContractor = _contractorService.GetContractorList();
            List<int> costomerIdList = new List<int>();

            foreach (ContractorViewModel contractorViewModel in listOfContractor)
            {
                // A contractor starts as valid. The first rule it fails sets this to false and
                // breaks out of the loop, so the remaining configuration items are not checked.
                bool isContractorValid = true;

                // A contractor whose TradeServiceInfoList is null never reaches the Add below, so
                // it is left out of the result.
                if (contractorViewModel.TradeServiceInfoList != null)
                {
                    foreach (WorkActivityContactConfigItem config in configAllItemsByWorkActivity.WorkActivityContactConfigItems)
                    {
                        string configTradeType = config.ServiceType.TradeType;

                        // Matching is exact string equality between the entry's TradeServiceType
                        // and the configured TradeType, and only the first matching entry is used.
                        TradeServiceInfoViewModel serviceInfo = contractorViewModel.TradeServiceInfoList.FirstOrDefault(tsi => tsi.TradeServiceType == configTradeType);
                        if (serviceInfo == null)
                        {
                            isContractorValid = false;
                            break;
                        }

                        // Only approved contractors are limited by their job count. For example,
                        // IsApprovedContractor true with NoOfApprovedJobs 0 is rejected, while a
                        // count of 3 passes this check; a non-approved contractor passes whatever
                        // its count.
                        if (serviceInfo.IsApprovedContractor && serviceInfo.NoOfApprovedJobs == 0)
                        {
                            isContractorValid = false;
                            break;
                        }

                        // A null or empty zone skips zone filtering entirely; otherwise the
                        // matched trade entry must list that exact zone.
                        if (!string.IsNullOrEmpty(zone))
                        {
                            if (serviceInfo.ServiceZones == null)
                            {
                                isContractorValid = false;
                                break;
                            }
                            bool isThereServiceZone = serviceInfo.ServiceZones.Any(z => z.ServiceZone == zone);
                            if (!isThereServiceZone)
                            {
                                isContractorValid = false;
                                break;
                            }

                        }
                        // The insurance rule applies only when the item's hierarchy string equals
                        // the given assetHierarchy exactly. An expiry date before dateOfToday
                        // fails, while expiry on dateOfToday itself still passes.
                        if (!string.IsNullOrEmpty(config.InsuranceCheckHierarchy) && config.InsuranceCheckHierarchy == assetHierarchy)
                        {
                            //Public Liability
                            if (contractorViewModel.InsuranceExpireDate == null || contractorViewModel.InsuranceExpireDate < dateOfToday)
                            {
                                isContractorValid = false;
                                break;
                            }
                        }

                        // When the police check applies, a missing issue date fails, and so does
                        // DateTime.MinValue, which counts as unset.
                        if (!string.IsNullOrEmpty(config.PoliceCheckHierarchy) && config.PoliceCheckHierarchy == assetHierarchy)
                        {
                            //Issue date
                            if (contractorViewModel.PoliceCheckIssueDate == null || contractorViewModel.PoliceCheckIssueDate == DateTime.MinValue)
                            {
                                isContractorValid = false;
                                break;
                            }
                        }

                        // An expiry that is null or DateTime.MinValue counts as no expiry and
                        // passes; only a real date earlier than dateOfToday fails.
                        if (!string.IsNullOrEmpty(config.PoliceCheckHierarchy) && config.PoliceCheckHierarchy == assetHierarchy)
                        {
                            //Expire date
                            if (contractorViewModel.PoliceCheckExpireDate != null &&
                                contractorViewModel.PoliceCheckExpireDate != DateTime.MinValue &&
                                contractorViewModel.PoliceCheckExpireDate < dateOfToday)
                            {
                                isContractorValid = false;
                                break;
                            }
                        }

                        //rating
                        if (config.MinimumRating > serviceInfo.Rating)
                        {
                            // A rating below the item's minimum rejects the contractor. For
                            // example, MinimumRating 4 with Rating 3 fails, and Rating 4 passes.
                            isContractorValid = false;
                            break;
                        }
                    }

                    if (isContractorValid)
                    {
                        // The list collects each contractor's ContactId.
                        costomerIdList.Add(contractorViewModel.ContactId);
                    }
                }
            }

            return costomerIdList;
        }

        /// <summary>
        /// For every configuration item whose trade type matches one of the contractor's approved
        /// trade entries, subtracts numofJobs from that entry's NoOfApprovedJobs; for example, 5
        /// approved jobs less 2 leaves 3.
        /// </summary>
        public void UpdateContractorNoOfApprovedJobs(int contractorId, int workActivityId, int numofJobs)
        {
            ContractorViewModel contractor = _contractorService.GetContractorById(contractorId);

            if (contractor == null)
            {
                // An unknown contractor id is ignored without error, and nothing is saved.
                return;
            }

            MyData.MyWork.ViewModel.WorkActivityContactConfig configAllItemsByWorkActivity = _workActivityContactConfigService.GetAllConfigsByWorkActivity(workActivityId);

            bool isTradeServiceInfoChangedManually = false;
            // If two configuration items share a trade type, FirstOrDefault returns the same entry
            // both times, so that entry is lowered once per item.
            foreach (WorkActivityContactConfigItem config in configAllItemsByWorkActivity.WorkActivityContactConfigItems)
            {
                string configTradeType = config.ServiceType.TradeType;
                if (contractor.TradeServiceInfoList != null)
                {
                    TradeServiceInfoViewModel serviceInfo = contractor.TradeServiceInfoList.FirstOrDefault(tsi => tsi.TradeServiceType == configTradeType);
                    if (serviceInfo != null && serviceInfo.IsApprovedContractor)
                    {
                        serviceInfo.NoOfApprovedJobs = serviceInfo.NoOfApprovedJobs - numofJobs;
                        isTradeServiceInfoChangedManually = true;
                    }
                }
            }

            if (isTradeServiceInfoChangedManually)
            {
                // The contractor is saved only when at least one entry changed, which avoids a
                // write when nothing matched.
                _contractorService.UpdateContractor(contractor);
            }
        }

        #region Rate

        /// <summary>
        /// The returned list always starts with the work activity's own rate. The contractor's
        /// matching trade rates follow in configuration order.
        /// </summary>
        public IEnumerable<WorkItemRate> GetContractorServiceRates(int? contactId, int workActivityId)
        {
            List<WorkItemRate> rates = new List<WorkItemRate>();
            WorkItemRate workItemRate = new WorkItemRate();
            workItemRate.Rate = _workActivityContactConfigService.GetWorkActivityRate(workActivityId);
            workItemRate.RateType = "Work activity rate";
            rates.Add(workItemRate);

            if (!contactId.HasValue)
            {
                // Without a contact id, only the work activity rate is returned.
                return rates;
            }

            ContractorViewModel contractorViewModel = _contractorService.GetContractorByContactId(contactId.Value);

            MyData.MyWork.ViewModel.WorkActivityContactConfig configAllItemsByWorkActivity = _workActivityContactConfigService.GetAllConfigsByWorkActivity(workActivityId);

            // A missing contractor, trade list, configuration or item list also leaves just the
            // work activity rate.
            if (contractorViewModel == null || contractorViewModel.TradeServiceInfoList == null || configAllItemsByWorkActivity == null || configAllItemsByWorkActivity.WorkActivityContactConfigItems == null)
                return rates;

            foreach (WorkActivityContactConfigItem config in configAllItemsByWorkActivity.WorkActivityContactConfigItems)
            {
                string configTradeType = config.ServiceType.TradeType;
                if (contractorViewModel.TradeServiceInfoList != null)
                {
                    TradeServiceInfoViewModel serviceInfo = contractorViewModel.TradeServiceInfoList.FirstOrDefault(tsi => tsi.TradeServiceType == configTradeType);
                    if (serviceInfo != null && serviceInfo.Rates != null)
                    {
                        // The helper appends to the same list it is given and returns it, and
                        // ToList copies the result. Each matching item therefore adds its trade's
                        // rates after those already collected.
                        rates = convertToWorkItemRates(serviceInfo.Rates, rates).ToList();
                    }
                }
            }

            return rates;
        }

        /// <summary>
        /// Adds one WorkItemRate per service rate to the passed-in list, labelled "Contractor rate
        /// - " followed by its RateType. The caller's list is changed in place and returned.
        /// </summary>
        private IEnumerable<WorkItemRate> convertToWorkItemRates(IEnumerable<ServiceRateViewModel> serviceRate, List<WorkItemRate> workitemRates)
        {
            foreach (ServiceRateViewModel rate in serviceRate)
            {
                WorkItemRate workItemRate = new WorkItemRate();
                workItemRate.Rate = rate.Rate;
                workItemRate.RateType = string.Format("Contractor rate - {0}", rate.RateType);
                workitemRates.Add(workItemRate);
            }
            return workitemRates;
        }

        #endregion
    }
}

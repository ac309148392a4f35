/*
 * Declares contractor operations keyed by either contractor id or contact id. Create, update and
 * delete by contractor id return a ContractorError, while DeleteContractorByContactId returns
 * nothing. Lookup lists for rate types, qualifications and service types come back as arrays, and
 * only qualifications are narrowed by asset category.
 */
using System.Collections.Generic;
using MyData.Components.Contact.Contractor.ViewModel;

namespace MyData.Components.Contact.Contractor
{
    public interface IContractorService
    {
        ContractorError CreateContractor(ContractorViewModel contractor);
        ContractorError DeleteContractor(int contractorId);
        ContractorError UpdateContractor(ContractorViewModel contractor);
        IEnumerable<ContractorViewModel> GetContractorList();
        ContractorViewModel GetContractorById(int contractorId);
        ContractorViewModel GetContractorByContactId(int contactId);
        void DeleteContractorByContactId(int contactId);
        string GetContactNameById(int contactId);
        bool IsValidTradeService(TradeServiceInfoViewModel tradeServiceModel, int contactId);
        RateTypeItemViewModel[] GetRateTypeItems();
        QualificationItemViewModel[] GetQualificationItems(string assetCategory);
        ServiceTypeItemViewModel[] GetServiceTypeItems();

    }
}

/*
 * Backs a contractor dialog whose mode IsEditDialog reports. SaveContractor and CreateContractor
 * return a ContractorError. Adding or editing a trade service entry hands back a trade-info
 * presenter for that entry.
 */
using System.Collections.Generic;
using MyData.Components.Contact.Contractor.ViewModel;

namespace MyData.Components.Contact.Contractor.View.Presenter
{
    public interface IContractorInfoPresenter
    {
        IEnumerable<TradeServiceInfoViewModel> TradeServiceInfoList { get; }
        int ContactId { get; }
        bool IsEditDialog { get; }
        ContractorViewModel Contractor { get; }
        ContractorError SaveContractor();
        ContractorError CreateContractor();
        IContractorTradeInfoPresenter AddNewTradeServiceInfo();
        IContractorTradeInfoPresenter EditTradeServiceInfo(TradeServiceInfoViewModel selectedTradeInfo);
        void RemoveTradeServiceInfo(TradeServiceInfoViewModel selectedTradeInfo);
    }
}

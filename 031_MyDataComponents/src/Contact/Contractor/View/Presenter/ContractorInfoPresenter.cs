/*
 * Holds one contractor view model and a flag telling whether the dialog edits an existing
 * contractor, and gives the dialog its trade services, id and save calls. Adding or editing a
 * trade service first sets the contractor's SelectedTradeServiceInfo, then builds a
 * ContractorTradeInfoPresenter over that same contractor, so the order of those two steps matters.
 * Saving goes through the contractor service: UpdateContractor for an existing contractor,
 * CreateContractor for a new one, each returning a ContractorError.
 */
namespace MyData.Components.Contact.Contractor.View.Presenter
{
    using System.Collections.Generic;
    using System.Linq;
    using Services;
    using ViewModel;

    /// <summary>
    /// Presenter of one contractor's dialog: its details, its trade services (each edited through
    /// its own presenter) and saving it as a new or an existing contractor.
    /// </summary>
    public class ContractorInfoPresenter : IContractorInfoPresenter
    {
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IContractorService _contractorService;
        private readonly ContractorViewModel _contractor;
        private readonly bool _isEditDialog;

        public ContractorInfoPresenter(IAssetRegisterService assetRegisterService, IContractorService contractorService, ContractorViewModel contractor, bool isEditDialog)
        {
            _assetRegisterService = assetRegisterService;
            _contractorService = contractorService;
            _contractor = contractor;
            _isEditDialog = isEditDialog;
        }

        public IEnumerable<TradeServiceInfoViewModel> TradeServiceInfoList
        {
            // A contractor with no list yields an empty array, so callers can enumerate without a
            // null check.
            get { return _contractor.TradeServiceInfoList ?? new TradeServiceInfoViewModel[0]; }
        }

        public int ContactId
        {
            get { return _contractor.ContactId; }
        }

        public bool IsEditDialog
        {
            get { return _isEditDialog; }
        }

        public ContractorViewModel Contractor
        {
            get { return _contractor; }
        }

        public ContractorError SaveContractor()
        {
            return _contractorService.UpdateContractor(_contractor);
        }

        public ContractorError CreateContractor()
        {
            return _contractorService.CreateContractor(_contractor);
        }

        /// <summary>
        /// The trade service presenter edits the contractor's selected trade service, here a new
        /// empty one.
        /// </summary>
        public IContractorTradeInfoPresenter AddNewTradeServiceInfo()
        {
            // Set before the presenter is built, because the new presenter is handed the
            // contractor, not the item. The item carries the contractor's id and name, and empty,
            // not null, qualification and rate arrays.
            _contractor.SelectedTradeServiceInfo = new TradeServiceInfoViewModel
            {
                ContractorId = _contractor.ContractorId,
                ContactFullName = _contractor.ContactFullName,
                Qualifications = new ServiceQualificationViewModel[0],
                Rates = new ServiceRateViewModel[0]
            };
            // False tells the trade presenter the item is new.
            return new ContractorTradeInfoPresenter(_assetRegisterService, _contractorService, _contractor, false);
        }

        public IContractorTradeInfoPresenter EditTradeServiceInfo(TradeServiceInfoViewModel selectedTradeInfo)
        {
            _contractor.SelectedTradeServiceInfo = selectedTradeInfo;
            // True marks an existing item; the passed instance itself becomes the selection, not a
            // copy.
            return new ContractorTradeInfoPresenter(_assetRegisterService, _contractorService, _contractor, true);
        }

        public void RemoveTradeServiceInfo(TradeServiceInfoViewModel selectedTradeInfo)
        {
            // The view model does the removal; this presenter keeps no list of its own.
            _contractor.RemoveTradeServiceInfoViewModel(selectedTradeInfo);
        }
    }
}

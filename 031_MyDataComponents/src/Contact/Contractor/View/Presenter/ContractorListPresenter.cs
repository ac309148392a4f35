/*
 * Builds info presenters for adding or editing contractors, each sharing the same two injected
 * services, and passes list and delete requests to the contractor service.
 */
namespace MyData.Components.Contact.Contractor.View.Presenter
{
    using System.Collections.Generic;

    using ViewModel;
    using Services;

    public class ContractorListPresenter:IContractorListPresenter
    {
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IContractorService _contractorService;

        public ContractorListPresenter(IAssetRegisterService assetRegisterService,IContractorService contractorService)
        {
            _assetRegisterService = assetRegisterService;
            _contractorService = contractorService;
        }

        public IContractorInfoPresenter AddNewContractor()
        {
            // An empty view model with false marks the new-contractor case; EditContractor instead
            // passes the existing model with true.
            return new ContractorInfoPresenter(_assetRegisterService, _contractorService, new ContractorViewModel(),false);
        }

        public IContractorInfoPresenter EditContractor(ContractorViewModel contractor)
        {
            return new ContractorInfoPresenter(_assetRegisterService, _contractorService, contractor, true);
        }

        public ContractorError RemoveContractor(ContractorViewModel contractor)
        {
            // Null means nothing was deleted: it is returned for a null argument or when no stored
            // contractor matches the id.
            if (contractor == null) return null;

            // Deletion uses the id of the record returned by the service, not the view model
            // directly.
            var contractorPartner = _contractorService.GetContractorById(contractor.ContractorId);

            if (contractorPartner == null) return null;

            return _contractorService.DeleteContractor(contractorPartner.ContractorId);
        }

        public IEnumerable<ContractorViewModel> GetContractorList()
        {
            return _contractorService.GetContractorList();
        }
    }
}

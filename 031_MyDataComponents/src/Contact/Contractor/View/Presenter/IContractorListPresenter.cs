/*
 * Lists contractors and removes one with a ContractorError result. Editing or adding a contractor
 * returns an info presenter for that dialog.
 */
using System.Collections.Generic;
using MyData.Components.Contact.Contractor.ViewModel;

namespace MyData.Components.Contact.Contractor.View.Presenter
{
    public interface IContractorListPresenter
    {
        IEnumerable<ContractorViewModel> GetContractorList();

        ContractorError RemoveContractor(ContractorViewModel contractor);

        IContractorInfoPresenter EditContractor(ContractorViewModel contractor);
        IContractorInfoPresenter AddNewContractor();
    }
}

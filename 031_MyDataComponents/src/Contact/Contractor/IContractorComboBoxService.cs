/*
 * Extends the contractor service with adding, deleting and updating combo-box items, each
 * returning a bool. Only adding takes an asset category.
 */
using MyData.Components.Contact.Contractor.ViewModel.ComboBoxItems;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace MyData.Components.Contact.Contractor
{
    public interface IContractorComboBoxService : IContractorService
    {
        bool AddComboBoxItem(string newValue, string assetCategory);
        bool DeleteComboBoxItem(IContractorComboBox item);
        bool UpdateComboBoxItem(IContractorComboBox item, string newValue);
    }
}

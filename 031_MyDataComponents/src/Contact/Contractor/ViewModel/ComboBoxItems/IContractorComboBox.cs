/*
 * Holds one combo-box entry: a numeric ItemID paired with its string ItemValue.
 */
namespace MyData.Components.Contact.Contractor.ViewModel.ComboBoxItems
{
    public interface IContractorComboBox
    {
        int ItemID { get; }
        string ItemValue { get; }
    }
}

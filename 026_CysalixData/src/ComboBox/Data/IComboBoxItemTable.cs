/*
 * Declares the row store behind a collection: add, delete or edit one value for an identifier,
 * with UpdateTable as the separate persist step.
 */
namespace Cysalix.Data.ComboBox.Data
{
	public interface IComboBoxItemTable
	{
		ComboBoxRowItem AddItem(ComboBoxCollectionIdentifier id, string value);
		ComboBoxRowItem DeleteItem(ComboBoxCollectionIdentifier id, string value);
		ComboBoxRowItem EditItem(ComboBoxCollectionIdentifier id, string oldValue, string newValue);

		void UpdateTable();
	}
}

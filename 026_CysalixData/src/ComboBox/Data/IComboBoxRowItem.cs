/*
 * Exposes one read-only combobox entry: its value, collection name and owning form name.
 */
namespace Cysalix.Data.ComboBox.Data
{
	public interface IComboBoxRowItem
	{
		string CollectionName { get; }

		string ParentFormName { get; }

		string Value { get; }
	}
}

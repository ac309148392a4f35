/*
 * Builds an item collection for one identifier, backed by a supplied item table.
 */
using Cysalix.Data.Database;

namespace Cysalix.Data.ComboBox.Data
{
	public interface IComboBoxItemCollectionCreator
	{
		IComboBoxItemCollection CreateCollection(ComboBoxCollectionIdentifier collectionIdentifier, IComboBoxItemTable dataTable);
	}
}

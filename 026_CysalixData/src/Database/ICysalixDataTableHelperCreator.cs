/*
 * Builds a data table helper over a DataTable and database service, optionally with a column
 * selector.
 */
using System.Data;

namespace Cysalix.Data.Database
{
	public interface ICysalixDataTableHelperCreator
	{
		ICysalixDataTableHelper CreateDataTableHelper(DataTable dataTable, IDatabaseService objectFactory);

		ICysalixDataTableHelper CreateDataTableHelper(DataTable dataTable, DataColumnSelectorDelegate columnSelectorSelector, IDatabaseService objectFactory);
	}

}

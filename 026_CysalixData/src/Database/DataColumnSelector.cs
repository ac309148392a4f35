using System.Data;

namespace Cysalix.Data.Database
{
	/// <summary>
	/// Returns true when a column should be included.
	/// </summary>
	public delegate bool DataColumnSelectorDelegate(DataColumn column);
}

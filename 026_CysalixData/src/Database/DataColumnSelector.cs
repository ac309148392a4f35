/*
 * Declares a predicate that picks DataColumns, returning true for each column selected.
 */
using System.Data;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace Cysalix.Data.Database
{
	public delegate bool DataColumnSelectorDelegate(DataColumn column);
}

/*
 * Callback type taking a row, a column and a ValidationResults collection, returning nothing.
 */
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Cysalix.DataExchange.Core
{
    public delegate void RowValidationDelegate(IRow row, IColumn column, ValidationResults results);
}

/*
 * Declares a column-filter delegate and the supported financial year start conventions.
 */
using System.Data;

namespace MyData.Admin
{
    public delegate bool FieldChooser(DataColumn column);
    public enum FinancialRangeOption
    {
        Australia,
        Canada_Government,
        Canada_Corporation,
        Custom
    }
}

/*
 * Pairs a column name with the validation error message reported for it.
 */
namespace MyData.Components.AssetSplit
{
    public class ColumnValidataionError
    {
        public string ColumnName { get; set; }

        public string ErrorMessage { get; set; }
    }
}

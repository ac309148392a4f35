/*
 * Marks a valuation as standard depreciation, acquired or revalued.
 */
namespace MyData.Components.Financials
{
    public enum AssetValuationStatus
    {
        StandardDep,
        Acquired,
        ReValuated
    }
}

/*
 * Two rules, RUL and WDV, that select which result a valuation pattern indexer returns.
 */
namespace MyData.Components.ValuationPatterns.Data.Constants
{
    public enum PatternRules
    {
        RUL,
        WDV
    }
}

/*
 * Names the two age-based methods: prime cost and diminishing value.
 */
namespace MyData.Components.Financials
{
    public enum AgeBasedType
    {
        PrimeCost,
        DiminishingValue
    }
}

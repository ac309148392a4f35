/*
 * Marks a scale rule as either a range (0) or raw (1).
 */
namespace MyData.Components.Scaling.Data
{
    public enum ScaleRuleType
    {
        Range = 0,
        Raw = 1
    }
}

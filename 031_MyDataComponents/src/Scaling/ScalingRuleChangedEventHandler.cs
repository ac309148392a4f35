using MyData.Components.XmlCalculations.Calculators;

namespace MyData.Components.Scaling
{
    /// <summary>
    /// Event tell subscriber that the scaling rule has been changed through some view.  
    /// </summary>
    public delegate void ScalingRuleChangedEventHandler(ScalingCalculator calculator);
}

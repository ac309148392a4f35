using System;

namespace MyData.Components.Scaling.Data
{
    /// <summary>
    /// Provides a way to determine if a value is scalable with the scaling rule objects
    /// to be used for scaling xml fields.
    /// </summary>
    public interface IScaleRule
    {
        /// <summary>
        /// Index of the rule, held as a string.
        /// </summary>
        string Index { get; }

        string DisplayString { get;}

        ScaleRuleType Type { get;}

        /// <summary>
        /// Returns whether the input value falls under this rule.
        /// </summary>
        bool Scalable(object input);

        /// <summary>
        /// Removes the rule.
        /// </summary>
        void Delete();
    }

    /// <summary>
    /// Provides a way to determine the data type of input rule.
    /// </summary>
    internal interface IScaleRuleRow
    {
        ScaleRuleType Type { get; }

        ScalingDataSet.ScalingRulesRow ParentRule { get; }
    }
}

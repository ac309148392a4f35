/*
 * Builds a scaling rule object from a stored rule row, choosing the kind by the type of the row's
 * child row.
 */
using System;
using Cysalix.Data.ComboBox.Data;

namespace MyData.Components.Scaling.Data
{
    internal class ScaleRuleFactory
    {
        public static ScaleRule CreateScaleRule(ScalingDataSet.ScalingRulesRow ruleRow)
        {
            // Stays null when the type matches neither case; each case reads only the first linked
            // range or raw row, and indexing [0] fails if none is linked.
            ScaleRule rule = null;

            switch (ruleRow.ChildRow.Type)
            {
                case ScaleRuleType.Range:
                    ScalingDataSet.ScalingRangesRow rangeRow = ruleRow.GetScalingRangesRows()[0];
                    rule = new Range(ruleRow, rangeRow.min, rangeRow.max);
                    break;
                case ScaleRuleType.Raw:
                    ScalingDataSet.ScalingRawsRow rawRow = ruleRow.GetScalingRawsRows()[0];
                    rule = new RawValue(ruleRow, rawRow.rawValue);
                    break;
            }

            return rule;
        }
    }
}

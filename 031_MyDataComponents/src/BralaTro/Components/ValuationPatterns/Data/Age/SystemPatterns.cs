/*
 * Maps pattern-code strings to the built-in pattern classes. The membership checks use exact,
 * case-sensitive string equality, and GetNewSystemValuationPattern builds a fresh instance for a
 * recognised code.
 */
using System.Collections.Generic;
using MyData.Components.ValuationPatterns.Data.Interfaces;

namespace MyData.Components.ValuationPatterns.Data.Age
{
    public static class SystemPatterns
    {
        /// <summary>
        /// These equal the PatternCode strings returned by DiminishingValuePattern200 and
        /// DiminishingValuePattern150, so a code read from either instance is recognised here.
        /// </summary>
        private static readonly List<string> DiminishingValuePatternCodes = new List<string> { "Age Based (Diminishing Value method 200)", "Age Based (Diminishing Value method 150)" };
        /// <summary>
        /// Any difference in spelling, spacing or case makes IsSystemPattern return false.
        /// </summary>
        private static readonly List<string> SystemPatternCodes = new List<string> { "Age Based (Straight line method)", "Units of Production", "Age Based (Diminishing Value method 200)", "Age Based (Diminishing Value method 150)", "Age Based (Long Life method)", "Age Based (Short Life method)" };

        public static bool IsSystemPattern(string patternCode)
        {
            return SystemPatternCodes.Contains(patternCode);
        }

        public static bool IsDiminishingValuePattern(string patternCode)
        {
            return DiminishingValuePatternCodes.Contains(patternCode);
        }

        public static bool IsUnitsofProductionPattern(string patternCode)
        {
            if (patternCode == "Units of Production")
                return true;

            return false;
        }

        /// <summary>
        /// Each call returns a new instance with its own UL and state, and null or an unlisted code
        /// gives null. The diminishing, long, short and units patterns come back with UL at -1 and
        /// must have it set before their results are read.
        /// </summary>
        public static IValuationPattern GetNewSystemValuationPattern(string patternCode)
        {
            if (patternCode == null)
                return null;
            if (patternCode == "Age Based (Diminishing Value method 200)")
                return new DiminishingValuePattern200();
            if (patternCode == "Age Based (Diminishing Value method 150)")
                return new DiminishingValuePattern150();
            if (patternCode == "Units of Production")
                return new UnitsofProduction();
            if (patternCode == "Age Based (Straight line method)")
                return new StraightLinePattern();
            if (patternCode == "Age Based (Long Life method)")
                return new LongLifePattern();
            if (patternCode == "Age Based (Short Life method)")
                return new ShortLifeMePattern();
           
            return null;
        }
    }
}

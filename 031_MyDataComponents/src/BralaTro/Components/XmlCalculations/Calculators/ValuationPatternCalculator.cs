/*
 * Base for calculators that read one result from a valuation pattern. The pattern is chosen by an
 * id held in one of the parameter values. The constructor registers four parameter references, and
 * Calculate reads all four from the supplied values. Calculate fetches the pattern from
 * ValuationPatternManager, sets its UL and picks the condition value according to the kind of
 * pattern code, and then hands off to the subclass's GetReturnValue. The three nested subclasses
 * return a consumption gradient, a RUL lookup or a WDV lookup. A null or empty result becomes
 * null.
 */
using System.Collections.Generic;
using log4net;
using MyData.Components.ValuationPatterns;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using MyData.Metadata;
using MyData.Util;

namespace MyData.Components.XmlCalculations.Calculators
{
    public abstract class ValuationPatternCalculator : MDCalculationBase
    {

        /// <summary>
        /// These four fields hold the keys under which Calculate reads its inputs from the
        /// parameter dictionary.
        /// </summary>
        private readonly string conditionRef;
        private readonly string patternSelectorRef;
        private readonly string ulRef;
        private readonly string ageAtValDateRef;
        private static readonly ILog logger = LogManager.GetLogger(typeof(ValuationPatternCalculator));

        protected ValuationPatternCalculator(string resultRef, string patternSelectorRef, string conditionRef,
            string ulRef, string ageAtValDateRef)
            : base(resultRef)
        {
            this.patternSelectorRef = patternSelectorRef;
            this.conditionRef = conditionRef;
            this.ulRef = ulRef;
            this.ageAtValDateRef = ageAtValDateRef;
            // All four keys are registered with the flag true.
            AddParameter(conditionRef, true);
            AddParameter(patternSelectorRef, true);
            AddParameter(ulRef, true);
            AddParameter(ageAtValDateRef, true);
        }

        public override object Calculate(IDictionary<string, object> parameterValues)
        {
            // The selector's value, turned into text, is the pattern id. Empty text means no
            // pattern is selected, so the result is null.
            var patternId = parameterValues[patternSelectorRef].ToString();
            if (string.IsNullOrEmpty(patternId))
            {
                logger.Debug($"Valuation Matrix is empty for component identifier: {patternSelectorRef}");
                return null;
            }
            // An id that the manager cannot resolve also yields null.
            var valuationMatrix = ValuationPatternManager.Manager.GetValuationPattern(patternId);
            if (valuationMatrix == null) return null;

            double? condition;

            // For units-of-production patterns, UL comes from ulRef (default 0) and the condition
            // comes from conditionRef.
            if (MyData.Components.ValuationPatterns.Data.Age.SystemPatterns.IsUnitsofProductionPattern(valuationMatrix.PatternCode))
            {
                // UL is written onto the pattern object returned by the manager before
                // GetReturnValue runs.
                valuationMatrix.UL = MDUtilities.ConvertToDouble(parameterValues[ulRef], 0);
                // The default is null, not 0, so a value that cannot be converted is passed on as
                // a missing condition.
                condition = MDUtilities.ConvertToDouble(parameterValues[conditionRef], null);
            }
            else if (MyData.Components.ValuationPatterns.Data.Age.SystemPatterns.IsSystemPattern(valuationMatrix.PatternCode))
            {
                valuationMatrix.UL = MDUtilities.ConvertToDouble(parameterValues[ulRef], 0); 
                condition = MDUtilities.ConvertToDouble(parameterValues[ageAtValDateRef], null);
            }
            else
            {
                condition = MDUtilities.ConvertToDouble(parameterValues[conditionRef], null);
            }

            var returnValue = GetReturnValue(valuationMatrix, condition);
            // Both a null and an empty string from the subclass become null.
            return !string.IsNullOrEmpty(returnValue) ? returnValue : null;
        }

        /// <summary>
        /// Receives the resolved pattern and the condition value chosen above, which may be null,
        /// and returns the result as text.
        /// </summary>
        protected abstract string GetReturnValue(IValuationPattern valuationPattern, double? conditionValue);

        public class ConsumptionCalculator : ValuationPatternCalculator
        {
            public ConsumptionCalculator(string resultRef, string patternSelectorRef, string conditionRef, string ulRef,
                string ageAtValDateRef)
                : base(resultRef, patternSelectorRef, conditionRef, ulRef, ageAtValDateRef)
            {
            }

            protected override string GetReturnValue(IValuationPattern valuationPattern, double? conditionValue)
            {
                // Turns the pattern's consumption gradient at the condition value into text.
                return valuationPattern.ConsumptionGradient(conditionValue).ToString();
            }
        }

        public class RULCalculator : ValuationPatternCalculator
        {
            public RULCalculator(string resultRef, string patternSelectorRef, string conditionRef, string ulRef,
                string ageAtValDateRef)
                : base(resultRef, patternSelectorRef, conditionRef, ulRef, ageAtValDateRef)
            {
            }

            protected override string GetReturnValue(IValuationPattern valuationPattern, double? conditionValue)
            {
                // Looks up the pattern's RUL rule at the condition value.
                return valuationPattern[conditionValue, MyData.Components.ValuationPatterns.Data.Constants.PatternRules.RUL];
            }
        }

        public class WDVCalculator : ValuationPatternCalculator
        {
            public WDVCalculator(string resultRef, string patternSelectorRef, string conditionRef, string ulRef,
                string ageAtValDateRef)
                : base(resultRef, patternSelectorRef, conditionRef, ulRef, ageAtValDateRef)
            {
            }

            protected override string GetReturnValue(IValuationPattern valuationPattern, double? conditionValue)
            {
                // Looks up the pattern's WDV rule at the condition value.
                return valuationPattern[conditionValue, MyData.Components.ValuationPatterns.Data.Constants.PatternRules.WDV];
            }
        }
    }
}

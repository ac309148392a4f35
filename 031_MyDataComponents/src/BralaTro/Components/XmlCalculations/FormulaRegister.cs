/*
 * Static lookup from formula alias names to public static methods found by reflection. The methods
 * live in five function classes: calculation, valuation, age-based, depreciation schedule and
 * Lvl2. The static constructor fills the dictionary once, before the class is first used, and
 * callers then fetch the MethodInfo for an alias. Each alias is bound to exactly one method name,
 * and several aliases can share one method.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using log4net;
using MyData.Components.Financials;
using MyData.Components.XmlCalculations.Calculators;

namespace MyData.Components.XmlCalculations
{
    public static class FormulaRegister
    {
        /// <summary>
        /// Keyed by alias. It is a public, writable field, so code outside this class can also
        /// change its contents.
        /// </summary>
        public static Dictionary<string, MethodInfo> CalculationDictionary;

        static FormulaRegister()
        {
            CalculationDictionary = new Dictionary<string, MethodInfo>();
            addFunction("MDCalcArea", typeof(CalculationFunctions), "Area");
            // MDCalcMultiply runs the same Area method as MDCalcArea.
            addFunction("MDCalcMultiply", typeof(CalculationFunctions), "Area");
            addFunction("MDCalcAreaTR", typeof(CalculationFunctions), "AreaTR");
            addFunction("MDCalcLength", typeof(CalculationFunctions), "Length");
            addFunction("MDAverage", typeof(CalculationFunctions), "Average");
            addFunction("MDSum", typeof(CalculationFunctions), "Sum");
            addFunction("MDAddYears", typeof(CalculationFunctions), "AddYears");
            addFunction("MDHealthIndex", typeof(CalculationFunctions), "HealthIndex");
            addFunction("MDGetFormattedDate", typeof(CalculationFunctions), "GetFormattedDate");
            addFunction("MDGetFormattedValue", typeof(CalculationFunctions), "GetFormattedValue");

            // The alias names and method names differ here, for example MDCalcWDVNow maps to
            // CurrentWDV. A lookup must use the alias.
            addFunction("MDCalcDailyDep", typeof(ValuationFunctions), "DailyDepreciation2");
            addFunction("MDCalcConsumptionRate", typeof(ValuationFunctions), "ConsumptionRate");
            addFunction("MDCalcAnnDep", typeof(ValuationFunctions), "AnnDep");
            addFunction("MDCalcAge", typeof(ValuationFunctions), "Age");
            addFunction("MDCalcResidualValue", typeof(ValuationFunctions), "ResidualValue");
            addFunction("MDCalcRUL", typeof(ValuationFunctions), "RUL");
            addFunction("MDCalcRV", typeof(ValuationFunctions), "RV");
            addFunction("MDCalcDepricationYTDNow", typeof(ValuationFunctions), "DepricationYTDNow");
            addFunction("MDCalcWDVNow", typeof(ValuationFunctions), "CurrentWDV");
            addFunction("MDCalcWDVToDate", typeof(ValuationFunctions), "WDVAtGivenDate");
            addFunction("MDSelectValuationStart", typeof(ValuationFunctions), "DepStartDate");
            addFunction("MDSelectStartDepreciationWDV", typeof(ValuationFunctions), "StartDepWDV");
            addFunction("MDGetLatestValDate", typeof(ValuationFunctions), "GetLatestValDate");

            addFunction("MDCalcAgeBasedDailyDep", typeof(AgeBasedXmlFunctions), "CurrentDailyDepreciation");
            addFunction("MDCalcAgeBasedWDVNow", typeof(AgeBasedXmlFunctions), "CurrentValue");
            addFunction("MDCalcAgeBasedWDVAtDate", typeof(AgeBasedXmlFunctions), "WDVAtDate");
            addFunction("MDCalcAgeBasedDepricationYTDNow", typeof(AgeBasedXmlFunctions), "DepreciationYTDNow");

            addFunction("MDDepScheduleCalcWritenOffWDV", typeof(DepScheduleFunctions), "WritenOffWDV");
            addFunction("MDDepScheduleCalcAccDep", typeof(DepScheduleFunctions), "AccumlateDepreciation");

            addFunction("MDGetCondRulPercentage", typeof(Lvl2Functions), "GetCondRulPercentage");
            addFunction("MDCalcCondRul", typeof(Lvl2Functions), "CalcCondRul");
            addFunction("MDCalcReplacementCost", typeof(Lvl2Functions), "CalcReplacementCost");
            addFunction("MDGetBridgeCondRulPercentage", typeof(Lvl2Functions), "GetBridgeCondRulPercentage");

        }

        /// <summary>
        /// An alias that is already present makes Dictionary.Add throw ArgumentException. Inside
        /// the static constructor this surfaces as a TypeInitializationException on first use of
        /// the class.
        /// </summary>
        private static void addFunction(string mdAlias, Type classType, string functionName)
        {
            // Only public static methods are found. If no method has the name, GetMethod returns
            // null and null is stored under the alias. If the name is overloaded, GetMethod throws
            // AmbiguousMatchException.
            var function = classType.GetMethod(functionName, BindingFlags.Public | BindingFlags.Static);
            CalculationDictionary.Add(mdAlias, function);
        }
    }
}

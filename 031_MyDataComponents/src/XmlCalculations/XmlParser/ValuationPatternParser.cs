/*
 * Turns one valuationPattern element into three calculators: RUL, WDV and consumption. All three
 * read the same pattern, condition, useful-life and age-at-valuation-date references. Each one
 * writes to its own result reference taken from the "rul", "wdv" and "consumption" attributes. A
 * single ShowHint value is applied to all three.
 */
using System.Collections.Generic;
using System.Xml;
using Cysalix.Common.Xml;
using MyData.Components.XmlCalculations.Calculators;
using static MyData.Components.XmlCalculations.Calculators.ValuationPatternCalculator;
using MyData.Metadata;
using MyData.Util;

namespace MyData.Components.XmlCalculations.XmlParser
{
    /// <summary>
    /// A parser that understands the |valuationPattern| element, and
    /// converts it into a <see cref="RULCalculator"/>.
    /// </summary>
    public class ValuationPatternParser : ICalculationXmlParser
    {
        #region ICalculationXmlParser Members

        /// <summary>
        /// Parses the |valuationPattern| and converts it into a <see cref="RULCalculator"/>.
        /// </summary>
        /// <param name="node">The |valuationPattern| element to parse.</param>
        /// <returns></returns>
        public IEnumerable<MDCalculationBase> ParseNode( XmlNode node )
        {
            // Both null and a non-matching element name return null.
            if( node == null ) return null;
            if( node.Name != "valuationPattern" ) return null;

            // The array length matches the three assignments below, so no slot stays null.
            MDCalculationBase[] calcs = new MDCalculationBase[3];
            // Attributes are read as strings and passed on without checks.
            string ulRef = XmlHelper.GetAttributeValue( node, "ulRef" );
            string ageAtValDateRef = XmlHelper.GetAttributeValue( node, "ageAtValDateRef" );
            string conditionRef = XmlHelper.GetAttributeValue( node, "conditionControlRef" );
            string consumption = XmlHelper.GetAttributeValue( node, "consumption" );
            string patternRef = XmlHelper.GetAttributeValue( node, "patternControlRef" );
            string rul = XmlHelper.GetAttributeValue( node, "rul" );
            string wdv = XmlHelper.GetAttributeValue( node, "wdv" );
            string showHint = XmlHelper.GetAttributeValue(node, "showHint");

            // All three constructors take the same argument order: the result ref, then the
            // pattern, condition, useful-life and age refs.
            var rulCalc = new RULCalculator( rul, patternRef, conditionRef, ulRef, ageAtValDateRef );
            var wdvCalc = new WDVCalculator( wdv, patternRef, conditionRef, ulRef, ageAtValDateRef );
            var consumptionCalc = new ConsumptionCalculator( consumption, patternRef, conditionRef, ulRef, ageAtValDateRef );

            // The array order is fixed: index 0 holds RUL, 1 holds WDV and 2 holds consumption.
            calcs[ 0 ] = rulCalc;
            calcs[ 1 ] = wdvCalc;
            calcs[ 2 ] = consumptionCalc;

            // "showHint" is parsed once with true as the fallback, so the three calculators always
            // share the same hint setting.
            bool sh = MDUtilities.ConvertToBoolean(showHint, true);
            rulCalc.ShowHint = sh;
            wdvCalc.ShowHint = sh;
            consumptionCalc.ShowHint = sh;

            return calcs;
        }

        #endregion
    }
}

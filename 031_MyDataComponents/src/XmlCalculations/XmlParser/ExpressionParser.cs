using System.Collections.Generic;
using System.Xml;
using Cysalix.Common.Xml;
using MyData.Components.XmlCalculations.Calculators;
using MyData.Metadata;
using MyData.Util;

namespace MyData.Components.XmlCalculations.XmlParser
{
    /// <summary>
    /// A parser that understands the |calculation| element, and
    /// converts it into an <see cref="ExpressionCalculator"/>.
    /// </summary>
    public class ExpressionParser : ICalculationXmlParser
    {
        #region ICalculationXmlParser Members

        /// <summary>
        /// Parses the |calculation| and converts it into an <see cref="ExpressionCalculator"/>.
        /// </summary>
        /// <param name="node">The |calculation| node to parse.</param>
        /// <returns></returns>
        public IEnumerable<MDCalculationBase> ParseNode( XmlNode node )
        {
            // A null node yields null rather than an exception, unlike CombinationParser.
            if( node == null ) return null;
            if( node.Name != "calculation" ) return null;

            string resultItemElementValue = XmlHelper.GetAttributeValue( node, "result" );
            string evalAttributeValue = XmlHelper.GetAttributeValue( node, "eval" );
            string allowNegativeAttributeValue = XmlHelper.GetAttributeValue( node, "allowNegative" );
            string showHint = XmlHelper.GetAttributeValue(node, "showHint");

            // Result and eval are passed as raw strings; field lookup is left to the calculator.
            var calc = new ExpressionCalculator( resultItemElementValue, evalAttributeValue );

            bool result;
            // AllowNegative is only set when the attribute parses as a boolean, otherwise the
            // calculator default stays in place.
            bool parsedResult = bool.TryParse( allowNegativeAttributeValue, out result );
            if( parsedResult )
            {
                calc.AllowNegative = result;
            }

            calc.ShowHint = MDUtilities.ConvertToBoolean(showHint, true);

            return new[] { calc };
        }

        #endregion
    }
}

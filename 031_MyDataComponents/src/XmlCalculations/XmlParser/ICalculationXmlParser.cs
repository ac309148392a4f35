using System.Collections.Generic;
using System.Xml;
using MyData.Metadata;

namespace MyData.Components.XmlCalculations.XmlParser
{
    /// <summary>
    /// Parses calculation XML into metadata calculations.
    /// </summary>
    public interface ICalculationXmlParser
    {
        /// <summary>
        /// Parse the Xml and return a list of Metadata calculations (MDCalculation or MDFunctionCalculation)
        /// </summary>
        /// <param name="node">The configuration Xml node</param>
        /// <returns>List of metadata calculations</returns>
        IEnumerable<MDCalculationBase> ParseNode(XmlNode node);
    }
}

using System.Collections.Generic;
using System.Xml;
using log4net;
using MyData.Metadata;

namespace MyData.Components.XmlCalculations.XmlParser
{
    /// <summary>
    /// A placeholder used to transform certain elements into calculators.
    /// At current the following elements will be read by this
    /// parser:
    /// -aggregation
    /// </summary>
    internal class ParserPlaceHolder : ICalculationXmlParser
    {
        private static readonly ILog log = LogManager.GetLogger( typeof( ParserPlaceHolder ) );

        #region ICalculationXmlParser Members

        /// <summary>
        /// Logs that the element is not supported and returns no calculators.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public IEnumerable<MDCalculationBase> ParseNode( XmlNode node )
        {
            // Called with any node routed here; it warns and returns an empty array so callers can
            // enumerate without a null check.
            log.WarnFormat( "Parse for calculation type '{0}' is not supported yet.", node.Name );
            return new MDCalculationBase[] { };
        }

        #endregion
    }
}

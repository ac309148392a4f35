/*
 * Turns a combination element into one CombinationCalculator. The "result" attribute and each
 * parameter child's "ref" attribute are resolved to field items through the injected metadata. The
 * calculator also receives the metadata identifier and the ShowHint flag.
 */
using System.Collections.Generic;
using System.Xml;
using Cysalix.Common.Xml;
using MyData.Components.Component;
using MyData.Components.XmlCalculations.Calculators;
using MyData.Metadata;
using MyData.Util;

namespace MyData.Components.XmlCalculations.XmlParser
{
    /// <summary>
    /// A parser that understands the |combination| element, and
    /// converts it into a <see cref="CombinationCalculator"/>.
    /// </summary>
    public class CombinationParser : ICalculationXmlParser
    {
        /// <summary>
        /// Supplies both the field lookup (DataMetadata) and the identifier passed to the
        /// calculator.
        /// </summary>
        private readonly IMetadata _metadata;

        public CombinationParser( IMetadata metadata )
        {
            _metadata = metadata;
        }

        #region ICalculationXmlParser Members

        /// <summary>
        /// Parses the |combination| and transforms it into a <see cref="CombinationCalculator"/>.
        /// </summary>
        /// <param name="node">The combination node to parse.</param>
        /// <returns></returns>
        public IEnumerable<MDCalculationBase> ParseNode( XmlNode node )
        {
            // The name match is exact and case-sensitive; any other element yields null rather
            // than an empty list.
            if( node.Name != "combination" ) return null;

            string resultXPath = XmlHelper.GetAttributeValue( node, "result" );
            string showHint = XmlHelper.GetAttributeValue( node, "showHint" );

            // The looked-up field is passed to the calculator unchecked.
            IFieldItem resultField = _metadata.DataMetadata.GetFieldItem( resultXPath );

            List<IFieldItem> parameters = new List<IFieldItem>( );

            XmlNodeList paramNodeList = node.ChildNodes;
            // Only direct children are scanned, and anything not named "parameter" is skipped.
            // Parameters keep document order, and repeated refs are added again.
            for( int i = 0; i < paramNodeList.Count; i++ )
            {
                XmlNode paramNode = paramNodeList[ i ];
                if( paramNode.Name == "parameter" )
                {
                    string paramRef = XmlHelper.GetAttributeValue( paramNode, "ref" );
                    IFieldItem field = _metadata.DataMetadata.GetFieldItem( paramRef );
                    // The lookup result is added as returned, with no check.
                    parameters.Add( field );
                }
            }

            var calc = new CombinationCalculator( _metadata.Identifier, resultField, parameters );
            // The missing or unparsable "showHint" case is handled by passing true as the
            // fallback.
            calc.ShowHint = MDUtilities.ConvertToBoolean( showHint, true );

            // The result is always a single-element array on a successful parse.
            return new[] { calc };
        }

        #endregion
    }
}

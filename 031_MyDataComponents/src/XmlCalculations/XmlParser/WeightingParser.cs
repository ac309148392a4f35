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
    /// A parser that understands the |weighting| element (a result and its |parameter| children,
    /// as the |combination| element), and converts it into a <see cref="WeigthedAverageCalculator"/>
    /// whose weights the weighting manager keeps under the metadata's identifier (the form name,
    /// e.g. the category) and the result.
    /// </summary>
    public class WeightingParser : ICalculationXmlParser
    {
        private readonly IMetadata _metadata;

        public WeightingParser( IMetadata metadata )
        {
            _metadata = metadata;
        }

        public IEnumerable<MDCalculationBase> ParseNode( XmlNode node )
        {
            if( node == null ) return null;
            if( node.Name != "weighting" ) return null;

            string resultRef = XmlHelper.GetAttributeValue( node, "result" );
            string showHint = XmlHelper.GetAttributeValue( node, "showHint" );

            var calc = new WeigthedAverageCalculator( _metadata.Identifier, resultRef );
            foreach( XmlNode paramNode in node.ChildNodes )
            {
                if( paramNode.Name == "parameter" )
                {
                    calc.AddParameter( XmlHelper.GetAttributeValue( paramNode, "ref" ), true );
                }
            }
            calc.ShowHint = MDUtilities.ConvertToBoolean( showHint, true );

            return new[] { calc };
        }
    }
}

/*
 * Turns a scaling element into one ScalingCalculator. The "indexRef" attribute is looked up in the
 * metadata; a found field supplies its combo box collection identifier and the description is
 * passed along. An unknown field falls back to a default identifier with no description.
 */
using System.Collections.Generic;
using System.Xml;
using Cysalix.Common.Xml;
using Cysalix.Data.ComboBox.Data;
using MyData.Components.Component;
using MyData.Components.XmlCalculations.Calculators;
using MyData.Metadata;
using MyData.Util;

namespace MyData.Components.XmlCalculations.XmlParser
{
    /// <summary>
    /// A parser that understands the |scaling| element, and
    /// converts it into a Scaling Calculator
    /// </summary>
    public class ScalingParser : ICalculationXmlParser
    {
        /// <summary>
        /// Used only to resolve the index reference to a field item.
        /// </summary>
        private readonly IMetadata metadata;

        public ScalingParser( IMetadata metadata )
        {
            this.metadata = metadata;
        }

        /// <summary>
        /// Parses the |scaling| and transforms it into a Scaling Calculator.
        /// </summary>
        public IEnumerable<MDCalculationBase> ParseNode( XmlNode node )
        {
            // Both a null node and an element with any other name return null.
            if( node == null ) return null;
            if( node.Name != "scaling" ) return null;

            string indexReference = XmlHelper.GetAttributeValue( node, "indexRef" );
            string rawReference = XmlHelper.GetAttributeValue( node, "rawRef" );
            string description = XmlHelper.GetAttributeValue( node, "description" );
            string showHint = XmlHelper.GetAttributeValue( node, "showHint" );

            ScalingCalculator calc;

            // A null result selects the fallback constructor below.
            IFieldItem item = metadata.DataMetadata.GetFieldItem( indexReference );
            if( item != null )
            {
                // The raw index reference string is passed, not the resolved field item.
                calc = new ScalingCalculator( indexReference, item.ComboBoxCollectionIdentifier, rawReference, description );
            }
            else
            {
                // The default ComboBoxCollectionIdentifier is used here, and the description
                // attribute is dropped even when present.
                calc = new ScalingCalculator( indexReference, default( ComboBoxCollectionIdentifier ), rawReference );
            }

            // ShowHint falls back to true when "showHint" is missing or unparsable.
            calc.ShowHint = MDUtilities.ConvertToBoolean( showHint, true );

            return new[] { calc };
        }
    }
}

/*
 * Copies the component node's helpString attribute onto the field after the same argument checks
 * the other decorators use. The value is stored as returned, so any earlier help string on the
 * field is replaced.
 */
using System;
using Cysalix.Common.Xml;
using System.Xml;
using MyData.Metadata;

namespace MyData.Components.Component.FieldDecorators
{
    internal class HelpStringDecorator
    {
        public void DecorateField(IMutableFieldItem field, XmlNode node)
        {
            if (field == null)
            {
                throw new ArgumentException("Field can not be null.", "field");
            }
            if (node == null)
            {
                throw new ArgumentException("Xml node can not be null.", "node");
            }
            if (node.Name != "component")
            {
                var message = string.Format("Unsupported node '{0}'", node.Name);
                throw new ArgumentException(message, "node");
            }
            var helpString = XmlHelper.GetAttributeValue(node, "helpString");
            field.SetHelpString(helpString);
        }
    }
}

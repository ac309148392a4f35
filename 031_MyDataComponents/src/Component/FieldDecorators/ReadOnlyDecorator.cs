/*
 * Makes a field read-only when the component node's readOnly attribute parses as true.
 */
using System;
using Cysalix.Common.Xml;
using System.Xml;
using MyData.Metadata;

namespace MyData.Components.Component.FieldDecorators
{
    internal class ReadOnlyDecorator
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
            var readOnly = XmlHelper.GetAttributeValue(node, "readOnly");
            var isReadOnly = false;
            if (!string.IsNullOrEmpty(readOnly))
            {
                bool.TryParse(readOnly, out isReadOnly);
            }
            // Read-only is only ever switched on here. A missing, false or unparsable attribute
            // leaves the field's current state as it is.
            if (isReadOnly)
            {
                field.SetIsReadOnly(true);
            }
        }
    }
}

/*
 * Marks a field internal when its component node's visible attribute is not "true". A missing or
 * empty attribute leaves the field visible.
 */
using System;
using Cysalix.Common.Xml;
using System.Xml;
using MyData.Metadata;

namespace MyData.Components.Component.FieldDecorators
{
    internal class IsInternalDecorator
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
            var visible = XmlHelper.GetAttributeValue(node, "visible");
            var isInternal = field.IsInternal;
            var isVisible = true;
            if (!string.IsNullOrEmpty(visible))
            {
                // On failure TryParse sets isVisible to false, so an unparsable value such as "no"
                // also makes the field internal.
                bool.TryParse(visible, out isVisible);
            }
            // The flag is ORed with the existing value, so this decorator can hide a field but
            // never make it visible again.
            field.SetIsInternal(isInternal || (!isVisible));
        }
    }
}

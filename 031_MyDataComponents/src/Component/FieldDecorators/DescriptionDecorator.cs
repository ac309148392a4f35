/*
 * Sets a field's description and field source from a component node. For fields that are not
 * internal, it also requires descriptions to be unique across all nodes handled by the same
 * instance. categoryIdentifier appears only in the duplicate-description error message.
 */
using System;
using System.Collections.Generic;
using Cysalix.Common.Xml;
using System.Xml;
using MyData.Metadata;

namespace MyData.Components.Component.FieldDecorators
{
    internal class DescriptionDecorator
    {
        private readonly string categoryIdentifier;
        /// <summary>
        /// Maps each description already seen to the ref name of the first field that used it. Only
        /// the keys are checked.
        /// </summary>
        private readonly Dictionary<string, object> uniqueDescriptions;

        public DescriptionDecorator(string categoryIdentifier)
        {
            this.categoryIdentifier = categoryIdentifier;
            uniqueDescriptions = new Dictionary<string, object>();
        }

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
            var description = getDescription(node);
            field.SetDescription(description);
            var fieldSource = getFieldSource(node);
            field.SetFieldSource(fieldSource);
            // Internal fields still get their description and source but are left out of the
            // uniqueness check.
            if (field.IsInternal)
            {
                return;
            }
            // Keys use the default case-sensitive string comparison, so "Name" and "name" do not
            // clash.
            if (uniqueDescriptions.ContainsKey(description))
            {
                var message = string.Format(
                    "Duplicate description '{0}' for field with ref '{1}' in category '{2}'",
                    description,
                    field.RefName,
                    categoryIdentifier);
                throw new ArgumentException(message);
            }
            uniqueDescriptions.Add(description, field.RefName);
        }

        /// <summary>
        /// A non-empty description attribute wins over the label. For example, label "Owner:" with
        /// no description gives "Owner", while description "Asset owner" gives "Asset owner". Only
        /// one trailing colon is removed, so "A::" becomes "A:".
        /// </summary>
        private string getDescription(XmlNode node)
        {
            var label = XmlHelper.GetAttributeValue(node, "label");
            var xmlDescription = XmlHelper.GetAttributeValue(node, "description");
            var description = string.IsNullOrEmpty(xmlDescription) ? label : xmlDescription;
            if (!string.IsNullOrEmpty(description) && description[description.Length - 1] == ':')
            {
                description = description.Remove(description.Length - 1, 1);
            }
            return description;
        }

        /// <summary>
        /// Null and empty both become "", so the field source set on the field is never null.
        /// </summary>
        private string getFieldSource(XmlNode node)
        {
            var fieldSource = XmlHelper.GetAttributeValue(node, "fieldSource");
            if (!string.IsNullOrEmpty(fieldSource))
            {
                return fieldSource;
            }
            return "";
        }
    }
}

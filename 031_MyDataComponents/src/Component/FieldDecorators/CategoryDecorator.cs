/*
 * Adds a field to each category listed in the semicolon-separated category attribute of a
 * component node. DecorateField checks that the node is a component node, splits the attribute
 * with ProcessCategoryXmlValue, and calls AddFieldItemToCategory on the data metadata once per
 * distinct identifier. ProcessCategoryXmlValue is static and public, so it can be used without an
 * instance.
 */
using System;
using System.Collections.Generic;
using Cysalix.Common.Xml;
using System.Xml;
using MyData.Metadata;

namespace MyData.Components.Component.FieldDecorators
{
    public class CategoryDecorator
    {
        private const char CATEGORY_SEPARATOR = ';';

        private readonly IDataMetadata metadata;


        public CategoryDecorator(IDataMetadata metadata)
        {
            if (metadata == null)
            {
                throw new ArgumentNullException("metadata");
            }
            this.metadata = metadata;
        }


        public void DecorateField(IFieldItem field, XmlNode node)
        {
            if (node == null)
            {
                throw new ArgumentException("Xml node can not be null.", "node");
            }
            if (node.Name != "component")
            {
                var message = string.Format("Unsupported node '{0}'", node.Name);
                throw new ArgumentException(message, "node");
            }
            var categoryValue = XmlHelper.GetAttributeValue(node, "category");
            // A missing or empty category attribute leaves the field's category membership
            // unchanged.
            if (!string.IsNullOrEmpty(categoryValue))
            {
                var categoryIdentifierArray = ProcessCategoryXmlValue(categoryValue);
                foreach (var categoryIdentifier in categoryIdentifierArray)
                {
                    metadata.AddFieldItemToCategory(categoryIdentifier, field);
                }
            }
        }


        /// <summary>
        /// Returns null for null input and an empty array for blank input. Otherwise it returns
        /// trimmed, non-empty, distinct identifiers in first-seen order. For example, " A; B ;A;; "
        /// trims to "A; B ;A;;", loses one trailing ';' and splits into "A", " B ", "A", "". The
        /// result is ["A", "B"].
        /// </summary>
        public static IEnumerable<string> ProcessCategoryXmlValue(string xmlValue)
        {
            if (xmlValue == null)
            {
                return null;
            }
            xmlValue = xmlValue.Trim();
            if (string.IsNullOrEmpty(xmlValue))
            {
                return new string[0];
            }
            // Only one trailing separator is removed. Any empty pieces left after the split are
            // dropped by the loop.
            if (xmlValue[xmlValue.Length - 1] == CATEGORY_SEPARATOR)
            {
                xmlValue = xmlValue.Remove(xmlValue.Length - 1, 1);
            }
            var array = xmlValue.Split(CATEGORY_SEPARATOR);
            var list = new List<string>();
            foreach (var item in array)
            {
                var element = item.Trim();
                // List.Contains uses case-sensitive string equality, so "A" and "a" are both kept.
                if (!string.IsNullOrEmpty(element) && !list.Contains(element))
                {
                    list.Add(element);
                }
            }
            return list;
        }


        private class XmlTags
        {
        }
    }
}

/*
 * Makes sure each component node's ref names a field in the data metadata, creating a
 * non-persistent field item when there is none. Existing fields are left untouched. The new
 * field's type comes from the control attribute, and its string length and default value depend on
 * that type.
 */
using System;
using Cysalix.Common.Xml;
using Cysalix.Common.Util;
using System.Xml;
using MyData.Metadata;

namespace MyData.Components.Component.FieldDecorators
{
    public class NonPersistentFieldParser
    {
        private readonly IDataMetadata metadata;


        public NonPersistentFieldParser(IDataMetadata metadata)
        {
            if (metadata == null)
            {
                throw new ArgumentNullException("metadata");
            }
            this.metadata = metadata;
        }


        public void ParseNode(System.Xml.XmlNode node)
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
            var refValue = XmlHelper.GetAttributeValue(node, "ref");
            // An empty ref is rejected before any lookup, so a field is never created without a
            // name.
            if (string.IsNullOrEmpty(refValue))
            {
                throw new ArgumentException("Ref value is empty for the given xml node.", "node");
            }
            if (!metadata.ContainsField(refValue))
            {
                metadata.AddField(createField(node));
            }
        }

        private static IFieldItem createField(System.Xml.XmlNode node)
        {
            var refName = XmlHelper.GetAttributeValue(node, "ref");
            var type = getInferredType(node);
            // -1 is passed for every non-string type; only string fields get the length 254.
            var stringLength = -1;
            if (type == typeof(string))
            {
                stringLength = 254;
            }
            var defaultValue = CysalixUtilities.GetDefaultValue(type);
            if (type == typeof(DateTime))
            {
                // Date fields start with a null default instead of whatever GetDefaultValue
                // returns for DateTime.
                defaultValue = null;
            }
            return new FieldItem(refName, type, false, defaultValue, stringLength, false, false, false, true);
        }

        /// <summary>
        /// datePicker gives DateTime. numericTextbox gives int when decimalPlaces is missing or "0"
        /// or less, and double for "2". Any other control gives string. The switch is
        /// case-sensitive, and a non-integer decimalPlaces makes int.Parse throw FormatException.
        /// </summary>
        private static Type getInferredType(XmlNode node)
        {
            var controlValue = XmlHelper.GetAttributeValue(node, "control");
            switch (controlValue)
            {
                case "datePicker":
                    return typeof(DateTime);
                case "numericTextbox":
                    var xmlDecimalPlaces = XmlHelper.GetAttributeValue(node, "decimalPlaces");
                    if (string.IsNullOrEmpty(xmlDecimalPlaces))
                    {
                        return typeof(int);
                    }
                    else
                    {
                        if (int.Parse(xmlDecimalPlaces) <= 0)
                        {
                            return typeof(int);
                        }
                        return typeof(double);
                    }
            }
            return typeof(string);
        }


        private class XmlTags
        {
        }
    }
}

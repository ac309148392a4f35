using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Cysalix.Common.Xml
{
    /// <summary>
    /// Reads and edits XML documents and stores objects as XML files.
    /// </summary>
    public static class XmlHelper
    {
        public static XmlDocument GetXmlDocument(string path)
        {
            var document = new XmlDocument();
            document.Load(path);
            return document;
        }

        /// <summary>
        /// Returns null when the node or the attribute is missing.
        /// </summary>
        public static string GetAttributeValue(XmlNode node, string attributeName)
        {
            if (node == null || node.Attributes == null) return null;
            XmlAttribute attribute = node.Attributes[attributeName];
            return attribute == null ? null : attribute.Value;
        }

        /// <summary>
        /// The text of the named child node, or defaultValue when it is missing, or empty while
        /// defaultWhenEmpty is set.
        /// </summary>
        public static string ReadSingleNodeValue(XmlNode parentNode, string nodeName, string defaultValue, bool defaultWhenEmpty = false)
        {
            XmlNode node = parentNode == null ? null : parentNode.SelectSingleNode(nodeName);
            if (node == null) return defaultValue;
            if (defaultWhenEmpty && string.IsNullOrEmpty(node.InnerText)) return defaultValue;
            return node.InnerText;
        }

        /// <summary>
        /// Sets the attribute on the node, replacing one of the same name.
        /// </summary>
        public static XmlAttribute AddAttribute(string name, string value, XmlNode node)
        {
            XmlAttribute attribute = node.OwnerDocument.CreateAttribute(name);
            attribute.Value = value;
            node.Attributes.SetNamedItem(attribute);
            return attribute;
        }

        public static XmlComment AddComment(string text, XmlNode parentNode)
        {
            XmlComment comment = parentNode.OwnerDocument.CreateComment(text);
            parentNode.AppendChild(comment);
            return comment;
        }

        public static XmlNode AddElement(string name, string innerText, XmlNode parentNode)
        {
            XmlNode element = createElement(parentNode.OwnerDocument, name, innerText);
            return parentNode.AppendChild(element);
        }

        /// <summary>
        /// Inserts a new element into the parent of refNode, just before refNode.
        /// </summary>
        public static XmlNode InsertElementBefore(XmlNode refNode, string name, string innerText)
        {
            XmlNode element = createElement(refNode.OwnerDocument, name, innerText);
            return refNode.ParentNode.InsertBefore(element, refNode);
        }

        public static void Serialise(object value, string filePath)
        {
            var serializer = new XmlSerializer(value.GetType());
            using (var writer = new StreamWriter(filePath))
            {
                serializer.Serialize(writer, value);
            }
        }

        public static T Deserialise<T>(string filePath)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var reader = new StreamReader(filePath))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        private static XmlNode createElement(XmlDocument document, string name, string innerText)
        {
            XmlElement element = document.CreateElement(name);
            if (!string.IsNullOrEmpty(innerText)) element.InnerText = innerText;
            return element;
        }
    }
}

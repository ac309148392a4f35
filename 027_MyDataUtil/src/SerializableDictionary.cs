/*
 * Lets XmlSerializer store a dictionary by implementing IXmlSerializable: WriteXml emits one item
 * element per entry, each wrapping a key element and a value element, and ReadXml walks the same
 * layout back. Keys and values go through XmlSerializers made for TKey and TValue, so each carries
 * its own inner element. Both methods must agree on the element names held in the constants.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MyData.Util
{
    /// <summary>
    /// A dictionary that XmlSerializer can write and read, for profiles and mappings saved as XML.
    /// Each entry is written as an item element holding a key and a value element.
    /// </summary>
    [Serializable]
    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        private const string ItemElement = "item";
        private const string KeyElement = "key";
        private const string ValueElement = "value";

        public SerializableDictionary()
        {
        }

        /// <summary>
        /// Lets binary serialization of the Dictionary base work, since that serialization calls
        /// this constructor when deserializing.
        /// </summary>
        protected SerializableDictionary(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public XmlSchema GetSchema()
        {
            // No schema is given; IXmlSerializable allows null here.
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // An empty element such as <dictionary/> has no end tag, so reading stops right after
            // its start element.
            bool isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (isEmpty)
            {
                return;
            }

            reader.MoveToContent();
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement(ItemElement);
                reader.ReadStartElement(KeyElement);
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement(ValueElement);
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadEndElement();

                // Add throws on a key already present, including a key held before ReadXml,
                // because the dictionary is not cleared first.
                Add(key, value);
                reader.MoveToContent();
            }
            // Consumes the wrapper's end tag so the caller's reader continues after it.
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // Only the entries are written here; XmlSerializer writes the surrounding root element
            // itself.
            foreach (KeyValuePair<TKey, TValue> pair in this)
            {
                writer.WriteStartElement(ItemElement);
                writer.WriteStartElement(KeyElement);
                keySerializer.Serialize(writer, pair.Key);
                writer.WriteEndElement();
                writer.WriteStartElement(ValueElement);
                valueSerializer.Serialize(writer, pair.Value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}

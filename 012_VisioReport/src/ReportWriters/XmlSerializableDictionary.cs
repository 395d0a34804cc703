/*
 * A Dictionary that XmlSerializer can handle. WriteXml writes each entry as an item element
 * holding a key element and a value element, and an XmlSerializer for each type fills them.
 * ReadXml reads that same layout back and adds the entries. The two methods must keep the same
 * element names and order, because ReadXml expects item, key and value in exactly that sequence.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ReportWriters
{
    [XmlRoot("Dictionary")]
    public class XmlSerializableDictionary<TKey, TValue>
        : Dictionary<TKey, TValue>, IXmlSerializable
    {

        public XmlSerializableDictionary(IDictionary<TKey, TValue> dictionary)
            : base(dictionary)
        {
        }

        public XmlSerializableDictionary()
        {
        }
        public XmlSchema GetSchema()
        {
            return (null);
        }

        public void ReadXml(XmlReader reader)
        {
            // The empty flag must be read before Read moves past the start element. An empty
            // Dictionary element has no end tag to consume, so the method returns at once.
            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();

            if (wasEmpty)
                return;

            XmlSerializer xmlSerializerTKey = new XmlSerializer(typeof(TKey));
            XmlSerializer xmlSerializerTValue = new XmlSerializer(typeof(TValue));

            // Loops until the wrapper's end tag. A key that appears twice makes Add throw.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");

                reader.ReadStartElement("key");
                TKey k = (TKey)xmlSerializerTKey.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement("value");
                TValue t = (TValue)xmlSerializerTValue.Deserialize(reader);
                reader.ReadEndElement();

                this.Add(k, t);
                reader.ReadEndElement();
                // MoveToContent skips whitespace so the loop test sees the next item or the
                // closing tag.
                reader.MoveToContent();
            }

            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer xmlSerializerTKey = new XmlSerializer(typeof(TKey));

            XmlSerializer xmlSerializerTValue = new XmlSerializer(typeof(TValue));

            foreach (TKey key in this.Keys)
            {
                writer.WriteStartElement("item");

                writer.WriteStartElement("key");
                xmlSerializerTKey.Serialize(writer, key);
                writer.WriteEndElement();

                writer.WriteStartElement("value");
                TValue value = this[key];
                xmlSerializerTValue.Serialize(writer, value);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
        }
    }
}

/*
 * A dictionary that serialises to XML as one Property element per entry, with the key and value
 * written as Name and Value attributes through ToString.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Common.Models
{
    public class XmlSerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // A self-closing element holds no entries; only its own tag is consumed.
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }

            reader.Read();
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                // Attributes come back as strings and are cast directly, so reading works only
                // when TKey and TValue are string. Each node before the end tag is taken as one
                // entry, and a repeated Name makes Add throw.
                object key = reader.GetAttribute("Name");
                object value = reader.GetAttribute("Value");
                Add((TKey)key, (TValue)value);
                reader.Read();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (var key in Keys)
            {
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", key.ToString());
                writer.WriteAttributeString("Value", this[key].ToString());
                writer.WriteEndElement();
            }
        }
    }
}

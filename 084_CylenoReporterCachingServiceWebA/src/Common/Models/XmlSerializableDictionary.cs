using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Common.Models
{
    /// <summary>
    /// Written as Property elements with Name and Value attributes, both in text form.
    /// </summary>
    public class XmlSerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // A self-closing element holds no entries; reading past it would go beyond the
            // element.
            if (reader.IsEmptyElement)
            {
                return;
            }

            reader.Read();
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                // Attributes are read as strings and cast, so only string keys and values work;
                // other types throw on the cast.
                object key = reader.GetAttribute("Name");
                object value = reader.GetAttribute("Value");
                // Add throws when the same Name appears twice.
                Add((TKey)key, (TValue)value);
                reader.Read();
            }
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

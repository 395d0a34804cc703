/*
 * Provides a Dictionary that plugs into XmlSerializer through IXmlSerializable, writing each pair
 * as item, key and value elements and reading the same layout back. Keys and values go through
 * XmlSerializer instances created for TKey and TValue on each call, so both types must be
 * XML-serializable.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Utilities
{
	// Represents a dictionary that can be serialized to XML
	[XmlRoot("Dictionary")]
	public class XmlSerializableDictionary<TKey, TValue>: 
		Dictionary<TKey, TValue>, System.Xml.Serialization.IXmlSerializable
	{
		// Required overload
		public System.Xml.Schema.XmlSchema GetSchema() { return null; }

		public XmlSerializableDictionary(IDictionary<TKey, TValue> dictionary) : base(dictionary)
		{

		}

		public XmlSerializableDictionary() : base() 
		{
			
		}
		
		public void ReadXml(System.Xml.XmlReader reader)
		{
			bool wasEmpty = reader.IsEmptyElement;
			// The start element is consumed before the empty check, so an empty Dictionary element
			// reads as no entries and leaves the reader past it.
			reader.Read();
            
			if (wasEmpty)
				return;
            
			var keySerializer = new
				System.Xml.Serialization.XmlSerializer(typeof(TKey));
			var valueSerializer = new
				System.Xml.Serialization.XmlSerializer(typeof(TValue));
            
			while (reader.NodeType != System.Xml.XmlNodeType.EndElement)
			{
				reader.ReadStartElement("item");
                
				reader.ReadStartElement("key");
				TKey key = (TKey) keySerializer.Deserialize(reader);
				reader.ReadEndElement();
                
				reader.ReadStartElement("value");
				TValue value = (TValue) valueSerializer.Deserialize(reader);
				reader.ReadEndElement();
                
				// Dictionary.Add throws on a repeated key, so input that lists the same key twice
				// fails to load.
				this.Add(key, value);
				reader.ReadEndElement();
				// MoveToContent skips whitespace, so the loop test sees either the next item or
				// the closing element.
				reader.MoveToContent();
			}
			reader.ReadEndElement();
		}

		/// <summary>
		/// Writes only the items; the serializer writes the enclosing Dictionary element itself.
		/// </summary>
		public void WriteXml(System.Xml.XmlWriter writer)
		{
			var keySerializer = new
				System.Xml.Serialization.XmlSerializer(typeof(TKey));
			var valueSerializer = new
				System.Xml.Serialization.XmlSerializer(typeof(TValue));
            
			foreach (TKey key in this.Keys)
			{
				writer.WriteStartElement("item");
                
				writer.WriteStartElement("key");
				keySerializer.Serialize(writer, key);
				writer.WriteEndElement();
                
				writer.WriteStartElement("value");
				TValue value = this[key];
				valueSerializer.Serialize(writer, value);
				writer.WriteEndElement();
                
				writer.WriteEndElement();
			}
		}
	}
}

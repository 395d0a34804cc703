using System.IO;
using System.Xml.Serialization;

namespace Utilities
{
	// Represents a basic class for represting an XML-based class trough string
	public abstract class XmlStringSerializable<T>
	{
		// Get a serialized string
		public string Serialize()
		{
			string xmlCode;
			using(StringWriter stringWriter = new StringWriter())
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
				// Serializes as typeof(T), so T must be the concrete derived type or the
				// serializer throws.
				xmlSerializer.Serialize(stringWriter, this);
				xmlCode = stringWriter.ToString();				

				stringWriter.Close();
			}
			return xmlCode;
		}

		// Deserialize xml-code to a class instance
		public static T Deserealize(string xmlCode)
		{
			T obj;
			using(StringReader stringReader = new StringReader(xmlCode))
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
				obj = (T)xmlSerializer.Deserialize(stringReader);

				stringReader.Close();
			}
			return obj;
		}
	}
}

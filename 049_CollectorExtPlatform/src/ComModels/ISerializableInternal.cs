/*
 * Lets a type write its own content to a supplied XmlWriter.
 */
using System.Xml;

namespace Collector.ExtPlatform.ComModels
{
	public interface ISerializableInternal
	{
		void SerializeInternal(XmlWriter writer);
	}
}

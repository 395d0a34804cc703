using System.Text;
using System.Xml;
using Collector.ExtPlatform.ComModels;

namespace Collector.ExtPlatform.Utils
{
    /// <summary>
    /// The XML text of a field or an object (what ISerializable.Serialize gives its callers).
    /// </summary>
    public static class ObjectXmlSerializer
    {
        public static string Serialize(ISerializableInternal obj)
        {
            var sb = new StringBuilder();
            using (var writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                obj.SerializeInternal(writer);
            }
            return sb.ToString();
        }
    }
}

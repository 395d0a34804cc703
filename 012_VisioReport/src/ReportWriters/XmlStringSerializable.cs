/*
 * Base class that turns an object into an XML string and back through XmlSerializer. T is meant to
 * be the deriving class, because Serialize builds the serializer for T and passes it this.
 */
namespace ReportWriters
{
    #region Usings

    using System.Xml.Serialization;
    using System.IO;

    #endregion

    public abstract class XmlStringSerializable<T>
    {
        public string Serialize()
        {
            string xmlCode;

            using (StringWriter stringWriter = new StringWriter())
            {
                var xmlSerializer = new XmlSerializer(typeof(T));
                xmlSerializer.Serialize(stringWriter, this);
                xmlCode = stringWriter.ToString();
                stringWriter.Close();
            }

            return xmlCode;
        }

        public static T Deserealize(string xmlCode)
        {
            T returnObject;

            using (StringReader stringReader = new StringReader(xmlCode))
            {

                var xmlSerializer = new XmlSerializer(typeof(T));
                // The text must match T's XML shape; malformed input makes
                // XmlSerializer.Deserialize throw InvalidOperationException.
                returnObject = (T)xmlSerializer.Deserialize(stringReader);
                stringReader.Close();
            }
            return returnObject;
        }
    }
}

/*
 * Converts key objects of one type, usually a key type emitted by TypePool for a class guid, to
 * and from compact XML text. The XmlSerializer, namespaces and writer settings are built once in
 * the constructor and reused by every call.
 */
using System;
using System.Xml;
using System.IO;
using System.Reflection.Emit;
using System.Xml.Serialization;

namespace MelneRio.Collector.Flesh.WMI
{
    public class KeySerializer
    {
        private Type                              m_key_type   = null;
        private XmlSerializerNamespaces           m_ns         = null;
        private XmlWriterSettings                 m_settings   = null;
        private XmlSerializer                     m_serializer = null;

        public
        KeySerializer(Type type)
        {
            m_key_type = type;
            // An empty namespace set keeps the serializer from writing xsi and xsd namespace
            // declarations on the root element.
            m_ns       = new XmlSerializerNamespaces(new[] {XmlQualifiedName.Empty});

            // No indentation and no XML declaration, so the output is a single line holding only
            // the element tree.
            m_settings = new XmlWriterSettings()
            {
                Indent               = false,
                OmitXmlDeclaration   = true
            };

            m_serializer = new XmlSerializer(m_key_type, null, extraTypes: null, root: null, defaultNamespace: null, location: "");
        }

        public
        KeySerializer(Guid @class)
            : this(TypePool.Instance.Key(@class)) { }

        /// <summary>
        /// The XmlWriter writes into the StringWriter, whose accumulated text is the returned XML.
        /// </summary>
        public  String                     ToXML(Object key)
        {
            using (StringWriter stream = new StringWriter())
            {
                using (XmlWriter xml = XmlWriter.Create(stream, m_settings))
                {
                    m_serializer.Serialize(xml, key, m_ns);

                    return stream.ToString();
                }
            }
        }

        /// <summary>
        /// XML whose root does not match the key type makes Deserialize throw
        /// InvalidOperationException.
        /// </summary>
        public Object ToObject(String xml)
        {
            Object result = null;

            using (StringReader reader = new StringReader(xml))
            {
                result = m_serializer.Deserialize(reader);
            }

            return result;
        }

    }
}

/*
 * Helpers for WCF SOAP clients. One builds a SOAP 1.1 binding over HTTP or HTTPS. The other turns
 * an untyped FaultException into a typed FaultException<T> by finding the detail type by name in a
 * given assembly. It then deserializes the fault detail with an XmlSerializer from a lock-guarded
 * cache keyed by type, root name and namespace.
 */
namespace MelneRio.NetSec.Wcf.Evteto
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using System.ServiceModel.Channels;
    using System.ServiceModel;

    public static class WcfUtilities
    {
        public static CustomBinding CreateWcfBinding(Uri url,
            bool keepAlive, bool useSystemWebProxy, TransferMode wcfTransferMode)
        {
            // The scheme check ignores case, so "HTTPS" also selects the HTTPS transport.
            bool useHttps = url.Scheme.Equals("https", StringComparison.OrdinalIgnoreCase);

            // Max reader quotas lift the limits on depth, string length and array size for
            // incoming XML.
            TextMessageEncodingBindingElement txtMsgEncBnd =
                new TextMessageEncodingBindingElement(MessageVersion.Soap11, Encoding.UTF8)
                    { ReaderQuotas = XmlDictionaryReaderQuotas.Max };

            CustomBinding binding = new CustomBinding();
            binding.Elements.Add(txtMsgEncBnd);
            HttpTransportBindingElement httpTransBnd =
                useHttps
                    ? new HttpsTransportBindingElement()
                    : new HttpTransportBindingElement();
            httpTransBnd.AllowCookies = false;
            httpTransBnd.MaxReceivedMessageSize = Int32.MaxValue;
            httpTransBnd.KeepAliveEnabled = keepAlive;
            httpTransBnd.UseDefaultWebProxy = useSystemWebProxy;
            httpTransBnd.TransferMode = wcfTransferMode;
            // WCF requires the transport to be the last element of a custom binding, so it is
            // added after the encoder.
            binding.Elements.Add(httpTransBnd);

            return binding;
        }

        /// <summary>
        /// Creating an XmlSerializer with a root override generates a new serialization assembly
        /// each time. The lock and dictionary make sure each (type, name, namespace) key builds
        /// only one serializer.
        /// </summary>
        private static XmlSerializer GetFaultSerializer(
            Type type, string name, string ns)
        {
            lock (FaultSerializers)
            {
                (Type Type, string Name, string Namespace) key =
                    (type, name, ns);
                if (!FaultSerializers.TryGetValue(key, out var serializer))
                {
                    serializer = new XmlSerializer(type, null,
                        Array.Empty<Type>(), new XmlRootAttribute(name), ns);
                    FaultSerializers[key] = serializer;
                }

                return serializer;
            }
        }

        /// <summary>
        /// Shared across all callers and read or written only inside the lock in
        /// GetFaultSerializer.
        /// </summary>
        private static readonly Dictionary<(Type, string, string), XmlSerializer> FaultSerializers = new Dictionary<(Type, string, string), XmlSerializer>();

        public static FaultException DeserializeFaultException(
            System.Reflection.Assembly assembly, FaultException exception)
        {
            MessageFault mf = exception.CreateMessageFault();
            XmlReader reader = mf.GetReaderAtDetailContents();
            string xmlFaultName = reader.LocalName;
            // The type name is the detail element's local name minus its last five characters. For
            // example, "NotFoundFault" gives "NotFound". First throws if no type matches, and
            // Substring throws for names shorter than five characters.
            Type type = assembly
                .GetTypes()
                .First(t => t.Name ==
                            xmlFaultName.Substring(0, xmlFaultName.Length - 5));
            string data = reader.ReadOuterXml();
            // The detail is reparsed on its own, away from the envelope. Any xsd or xsi
            // declaration missing from the string is added to the root start tag.
            if (!data.Contains("xmlns:xsd"))
            {
                // we need to inject this due to a bug
                data = data.Replace(
                    "<" + xmlFaultName,
                    "<" + xmlFaultName + " xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"");
            }
            if (!data.Contains("xmlns:xsi"))
            {
                // we need to inject this due to a bug
                data = data.Replace(
                    "<" + xmlFaultName,
                    "<" + xmlFaultName + " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"");
            }

            reader = XmlReader.Create(new StringReader(data));
            // Read moves to the root element, so NamespaceURI becomes the detail's namespace for
            // the serializer's root.
            reader.Read();
            object obj = GetFaultSerializer(type, xmlFaultName, reader.NamespaceURI)
                .Deserialize(reader);
            // The generic argument is the detail's runtime type. Reason, code and action are
            // copied from the original fault.
            return (FaultException)Activator.CreateInstance(
                typeof(FaultException<>).MakeGenericType(obj.GetType()),
                obj, mf.Reason, mf.Code, exception.Action);
        }
    }
}

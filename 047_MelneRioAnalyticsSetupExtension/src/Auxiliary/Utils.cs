/*
 * Helpers shared by setup functions: XML round-tripping of objects with XmlSerializer, building a
 * SQL Server connection string from DbConnectionParams, and resolving a host name or literal
 * address to IP addresses.
 */
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using Microsoft.Data.SqlClient;

namespace MelneRio.Analytics.SetupExtension.Auxiliary
{
    public static class Utils
    {
        /// <summary>
        /// The serializer is built for the static type T, and because the writer is a StringWriter
        /// the XML declaration names utf-16.
        /// </summary>
        public static string SerializeToXml<T>(this T obj)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            using StringWriter writer = new StringWriter();
            serializer.Serialize(writer, obj);
            return writer.ToString();
        }

        /// <summary>
        /// Throws if the XML does not match what XmlSerializer expects for T.
        /// </summary>
        public static T DeserializeFromXml<T>(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using StringReader reader = new StringReader(xml);
            var deserialized = serializer.Deserialize(reader);
            return (T)deserialized;
        }

        public static string BuildSqlConnectionString(DbConnectionParams dbParams)
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = dbParams.Server,
                InitialCatalog = dbParams.Database,
                IntegratedSecurity = dbParams.Type == DbConnectionType.WindowsAuthentication,
                UserID = dbParams.UserName,
                Password = dbParams.Password,
                TrustServerCertificate = dbParams.TrustCertificate
            };

            return builder.ToString();
        }

        public static bool TryGetHostIps(string hostname, Action<Exception> onError, out IPAddress[] ips)
        {
            try
            {
                // A literal address skips DNS, while any other name is looked up. Any failure goes
                // to onError and yields false with an empty array.
                ips = IPAddress.TryParse(hostname, out var ipAddress) ? new[] { ipAddress }
                    : Dns.GetHostEntry(hostname).AddressList;
            }
            catch (Exception e)
            {
                onError(e);
                ips = Array.Empty<IPAddress>();
                return false;
            }

            return true;
        }
    }
}

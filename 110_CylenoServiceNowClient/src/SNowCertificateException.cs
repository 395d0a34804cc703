/*
 * Describes a server certificate that failed validation. It keeps the host, port, certificate hash
 * and exported certificate bytes in the exception's Data dictionary, so they appear in
 * SNowException.ToString output, and sets the error type to CertificateValidationError.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace Cyleno.ServiceNow.Client
{
    public class SNowCertificateException : SNowException
    {
        private const string DefaultTextTemplate = "[TBD]Failed to connect to ServiceNow. Untrusted server certificate \"{0}\" is used. Check the ServiceNow settings.";

        public string Hostname
        {
            get => Data["Hostname"] as string;
            protected set => Data["Hostname"] = value;
        }

        public int? Port
        {
            get => Data["Port"] as int?;
            protected set => Data["Port"] = value;
        }

        public byte[] CertHash
        {
            get => Data["CertHash"] as byte[];
            protected set => Data["CertHash"] = value;
        }

        public byte[] CertBlob
        {
            get => Data["CertBlob"] as byte[];
            protected set => Data["CertBlob"] = value;
        }

        /// <summary>
        /// certName fills the {0} placeholder of the default text when no message is given; cert
        /// must be non-null, because both calls below dereference it.
        /// </summary>
        public SNowCertificateException(X509Certificate cert, string certName, string host, int port,
            string message = null, Exception innerException = null, int? httpCode = null)
            : base(message ?? string.Format(DefaultTextTemplate, certName), innerException, httpCode, SNowErrorTypes.CertificateValidationError)
        {
            Hostname = host;
            Port = port;
            // GetCertHash returns the certificate's SHA-1 hash bytes, and Export with
            // X509ContentType.Cert gives its DER encoding.
            CertHash = cert.GetCertHash();
            CertBlob = cert.Export(X509ContentType.Cert);
        }
    }
}

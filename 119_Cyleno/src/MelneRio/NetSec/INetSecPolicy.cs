/*
 * Declares a network-security policy contract that COM sees as an IUnknown-based interface with a
 * fixed GUID. It covers TLS protocol and revocation settings, switches for ignoring certificate
 * errors, proxy and connection settings, a store of trusted thumbprints keyed by host and port,
 * and lookup of untrusted certificates and failure details. Members whose signatures use .NET-only
 * types such as SslProtocols, X509RevocationMode or HttpClientHandler are hidden from COM.
 */
namespace MelneRio.NetSec
{
    using System;
    using System.Security.Authentication;
    using System.Security.Cryptography.X509Certificates;
    using System.Runtime.InteropServices;
    using System.Net.Http;
    using System.Net.Security;

    [Guid("929FA8D1-2E50-4C51-8B32-57C3831701ED")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface INetSecPolicy
    {
        bool AlwaysCollectInfo { get; set; }
        /// <summary>
        /// These enum-typed properties are hidden from COM, while the SetSslProtocols and
        /// Set...RevocationMode methods that take an int stay visible.
        /// </summary>
        [ComVisible(false)]
        SslProtocols SslProtocols { get; set; }
        [ComVisible(false)]
        X509RevocationMode SslRevocationMode { get; set; }
        [ComVisible(false)]
        X509RevocationMode CylenoSslRevocationMode { get; set; }
        int ServicePointConnectionLimit { get; set; }
        bool IgnoreSslErrors { get; set; }
        bool IgnoreCylenoSslErrors { get; set; }
        bool Expect100Continue { get; set; }
        bool UseSystemWebProxy { get; set; }

        [ComVisible(false)]
        [Obsolete("Use Configure")]
        void ConfigureServicePointManager();

        [ComVisible(false)]
        void Configure(HttpClientHandler httpClientHandler, bool forCyleno);

        /// <summary>
        /// Both validators have the RemoteCertificateValidationCallback signature, so either can be
        /// passed where that delegate is expected.
        /// </summary>
        [ComVisible(false)]
        bool CylenoServerCertificateValidator(
            object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors);

        [ComVisible(false)]
        bool ServerCertificateValidator(
            object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors);

        void Clear();
        void SetSslProtocols(int value);
        void SetSslRevocationMode(int value);
        void SetCylenoSslRevocationMode(int value);
        /// <summary>
        /// A thumbprint is a raw byte array scoped to a hostname and port pair, the same key shape
        /// that ISslCert carries.
        /// </summary>
        void AddTrustedSslThumbprint(string hostname, int port, byte[] thumbprint);
        bool IsTrustedSslThumbprint(string hostname, int port, byte[] thumbprint);
        ISslCert[] GetUntrustedSslCertificates();
        string GetFailureInfo();
        string GetFailureInfo(string hostname, int port);
        void SwapTrustedSslCerts(INetSecPolicy source);
    }
}

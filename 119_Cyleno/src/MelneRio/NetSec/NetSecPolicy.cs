/*
 * Holds TLS and HTTP connection settings and validates server certificates against them. Configure
 * copies the settings onto an HttpClientHandler and ServicePointManager and installs one of three
 * validator callbacks. The validators read host and port from the sender, check the explicitly
 * trusted thumbprints and the certificate chain, and record what they find. Trusted thumbprints
 * live in a lock-guarded dictionary of sorted sets. Rejected certificates and per-endpoint failure
 * text go to concurrent dictionaries that callers read back. Trusted and untrusted entries are
 * keyed by normalized hostname, while failure text is keyed by the hostname exactly as the sender
 * gave it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace MelneRio.NetSec
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5391B074-DB5A-4BEE-97DF-CB67071D173C")]
    [ComVisible(true)]
    public class NetSecPolicy : INetSecPolicy
    {
        /// <summary>
        /// Configure writes this to the process-wide ServicePointManager.DefaultConnectionLimit, so
        /// it affects every connection in the process.
        /// </summary>
        public int ServicePointConnectionLimit { get; set; } = 2; // see https://msdn.microsoft.com/en-us/library/system.net.servicepointmanager.defaultconnectionlimit.aspx
        public bool Expect100Continue { get; set; } = true;
        /// <summary>
        /// When true, CertificateValidator records failure text even for certificates that pass.
        /// </summary>
        public bool AlwaysCollectInfo { get; set; }
        /// <summary>
        /// Installs the accept-all validator for non-Cyleno handlers and makes
        /// IsTrustedSslThumbprint return true for any input.
        /// </summary>
        public bool IgnoreSslErrors { get; set; }
        public bool IgnoreCylenoSslErrors { get; set; }
        public bool UseSystemWebProxy { get; set; }
        /// <summary>
        /// Has no initializer, so it is SslProtocols.None (zero) until set here or through
        /// SetSslProtocols.
        /// </summary>
        public SslProtocols SslProtocols { get; set; }
        /// <summary>
        /// Revocation for normal servers is offline by default, while servers validated with the
        /// Cyleno flag are checked online.
        /// </summary>
        public X509RevocationMode SslRevocationMode { get; set; } = X509RevocationMode.Offline;
        public X509RevocationMode CylenoSslRevocationMode { get; set; } = X509RevocationMode.Online;

        /// <summary>
        /// Guards _trustedSslThumbprints and the SortedSet instances inside it, which are not
        /// thread-safe by themselves.
        /// </summary>
        private readonly object _trustedSslThumbprintsLock = new object();
        private static readonly object SwapTrustedSslCertsLock = new object();
        /// <summary>
        /// Maps each host/port to a set of raw thumbprint bytes ordered by ArrayComparer, so
        /// membership compares byte contents rather than array references. SwapTrustedSslCerts
        /// reassigns this field.
        /// </summary>
        private Dictionary<(string Hostname, int Port), SortedSet<byte[]>> _trustedSslThumbprints = new Dictionary<(string Hostname, int Port), SortedSet<byte[]>>();
        /// <summary>
        /// Holds the latest rejected certificate per normalized host/port; a later rejection for
        /// the same endpoint overwrites the earlier one.
        /// </summary>
        private ConcurrentDictionary<(string Hostname, int Port), ISslCert> _untrustedSslCertificates = new ConcurrentDictionary<(string Hostname, int Port), ISslCert>();
        /// <summary>
        /// Holds diagnostic text per host/port as parsed from the sender, without normalization;
        /// CertificateValidator clears the entry at the start of each validation.
        /// </summary>
        private ConcurrentDictionary<(string Hostname, int Port), string> _failureInfo = new ConcurrentDictionary<(string Hostname, int Port), string>();

        /// <summary>
        /// The object identifier of the X.509 subjectAltName extension, used to pick SAN entries
        /// out of a certificate.
        /// </summary>
        private const string SubjectAlternativeNameOid = "2.5.29.17";

        /// <summary>
        /// Empties the trusted thumbprints and the untrusted certificates but leaves failure info
        /// in place.
        /// </summary>
        public void Clear()
        {
            lock (this._trustedSslThumbprintsLock)
            {
                this._trustedSslThumbprints.Clear();
            }

            this._untrustedSslCertificates.Clear();
        }

        /// <summary>
        /// The integer is cast without range checking, so any value, including undefined flag
        /// combinations, is stored as is.
        /// </summary>
        public void SetSslProtocols(int value)
        {
            this.SslProtocols = (SslProtocols)value;
        }

        public void SetSslRevocationMode(int value)
        {
            this.SslRevocationMode = (X509RevocationMode)value;
        }

        public void SetCylenoSslRevocationMode(int value)
        {
            this.CylenoSslRevocationMode = (X509RevocationMode)value;
        }

        /// <summary>
        /// Throws InvalidCastException for any other INetSecPolicy implementation. Swaps are
        /// serialised through one shared lock, so concurrent swaps never hold each other's locks.
        /// </summary>
        public void SwapTrustedSslCerts(INetSecPolicy source)
        {
            var casted = (NetSecPolicy)source;
            lock (SwapTrustedSslCertsLock)
            lock (this._trustedSslThumbprintsLock)
            {
                // Only the dictionary references are exchanged, so each instance keeps its own
                // lock while taking over the other's entries. Passing this instance as the source
                // also works, because Monitor locks are re-entrant.
                lock (casted._trustedSslThumbprintsLock)
                {
                    (this._trustedSslThumbprints, casted._trustedSslThumbprints) = (casted._trustedSslThumbprints, this._trustedSslThumbprints);
                }
            }
        }

        /// <summary>
        /// An empty hostname is rejected with ArgumentNullException just like a null one. Adding a
        /// thumbprint that is already present leaves the set unchanged.
        /// </summary>
        public void AddTrustedSslThumbprint(string hostname, int port, byte[] thumbprint)
        {
            if (string.IsNullOrEmpty(hostname))
            {
                throw new ArgumentNullException(nameof(hostname));
            }

            if (thumbprint == null)
            {
                throw new ArgumentNullException(nameof(thumbprint));
            }

            // IsTrustedSslThumbprint normalizes the same way, so "Host.Example" added here matches
            // a lookup for "host.example".
            hostname = NormalizeHostname(hostname);

            var key = (hostname, port);
            lock (this._trustedSslThumbprintsLock)
            {
                if (!this._trustedSslThumbprints.TryGetValue(key, out var sortedSet))
                {
                    sortedSet = new SortedSet<byte[]>(ArrayComparer<byte>.Default);
                    this._trustedSslThumbprints.Add(key, sortedSet);
                }

                // The set keeps the caller's array itself, so the caller must not modify it after
                // adding.
                sortedSet.Add(thumbprint);
            }
        }

        /// <summary>
        /// IP literals are reparsed and printed by IPAddress, and IPv6 addresses get square
        /// brackets: for example, "::1" becomes "[::1]". Other names are lower-cased with the
        /// invariant culture, so "Server.Local" becomes "server.local" whatever the current culture
        /// is.
        /// </summary>
        public static string NormalizeHostname(string hostname)
        {
            if (IPAddress.TryParse(hostname, out var ipAddress))
            {
                if (ipAddress.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    // surround with square brackets
                    hostname = $"[{ipAddress}]";
                }
                else
                {
                    hostname = ipAddress.ToString();
                }
            }
            else
            {
                hostname = hostname.ToLower(CultureInfo.InvariantCulture);
            }
            return hostname;
        }

        public ISslCert[] GetUntrustedSslCertificates()
        {
            return this._untrustedSslCertificates.Values.ToArray();
        }

        /// <summary>
        /// Produces one line per endpoint as "host:port: text", though the text itself can span
        /// several lines. Enumerating a ConcurrentDictionary is not a point-in-time snapshot, and
        /// its order is unspecified.
        /// </summary>
        public string GetFailureInfo()
        {
            var stringBuilder = new StringBuilder();
            foreach (var kvp in this._failureInfo)
            {
                stringBuilder.Append($"{kvp.Key.Hostname}:{kvp.Key.Port}: {kvp.Value}{'\n'}");
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Takes the hostname as the sender supplied it, since failure keys are not normalized, and
        /// returns an empty string when nothing is recorded.
        /// </summary>
        public string GetFailureInfo(string hostname, int port)
        {
            if (this._failureInfo.TryGetValue((hostname, port), out var failureInfo))
            {
                return failureInfo;
            }
            return string.Empty;
        }

        public void ResetFailureInfo(string hostname, int port)
        {
            this._failureInfo.TryRemove((hostname, port), out _);
        }

        /// <summary>
        /// Sets only process-wide ServicePointManager state. Unlike Configure, it ignores
        /// UseSystemWebProxy and the Cyleno settings, and it casts SslProtocols to
        /// SecurityProtocolType by numeric value.
        /// </summary>
        [ComVisible(false)]
        [Obsolete("Use Configure")]
        public void ConfigureServicePointManager()
        {
            ServicePointManager.DefaultConnectionLimit = this.ServicePointConnectionLimit;
            ServicePointManager.Expect100Continue = this.Expect100Continue;
            ServicePointManager.SecurityProtocol = (SecurityProtocolType)this.SslProtocols;
            ServicePointManager.CheckCertificateRevocationList = false; // HttpWebRequest doesn't allow CRL policy to be set explicitly
            // ServerCertificateValidator needs the sender to be an HttpWebRequest or one of the
            // other shapes ParseSender accepts.
            if (this.IgnoreSslErrors)
            {
                ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, errors) =>
                {
                    return true;
                };
            }
            else
            {
                ServicePointManager.ServerCertificateValidationCallback = this.ServerCertificateValidator;
            }
        }

        /// <summary>
        /// Writes the connection limit and Expect100Continue to the process-wide
        /// ServicePointManager and the other settings to this handler only. forCyleno selects which
        /// ignore flag and which validator apply. For example, forCyleno true with
        /// IgnoreCylenoSslErrors false installs CylenoServerCertificateValidator, which skips the
        /// trusted thumbprints and uses CylenoSslRevocationMode.
        /// </summary>
        [ComVisible(false)]
        public void Configure(HttpClientHandler httpClientHandler, bool forCyleno)
        {
            ServicePointManager.DefaultConnectionLimit = this.ServicePointConnectionLimit;
            ServicePointManager.Expect100Continue = this.Expect100Continue;

            httpClientHandler.UseProxy = this.UseSystemWebProxy;
            httpClientHandler.SslProtocols = this.SslProtocols;
            httpClientHandler.CheckCertificateRevocationList = false; // will be managed by our code

            if (forCyleno)
            {
                if (this.IgnoreCylenoSslErrors)
                {
                    httpClientHandler.ServerCertificateCustomValidationCallback = this.DangerousAcceptAnyServerCertificateValidator;
                }
                else
                {
                    httpClientHandler.ServerCertificateCustomValidationCallback = this.CylenoServerCertificateValidator;
                }
            }
            else
            {
                if (this.IgnoreSslErrors)
                {
                    httpClientHandler.ServerCertificateCustomValidationCallback = this.DangerousAcceptAnyServerCertificateValidator;
                }
                else
                {
                    httpClientHandler.ServerCertificateCustomValidationCallback = this.ServerCertificateValidator;
                }
            }

        }

        /// <summary>
        /// HttpClientHandler callbacks pass an HttpRequestMessage, ServicePointManager callbacks
        /// pass the HttpWebRequest, and Tuple or KeyValuePair let other callers name the host and
        /// port directly. Any other type throws ArgumentException.
        /// </summary>
        [ComVisible(false)]
        private void ParseSender(object sender, out string hostname, out int port)
        {
            switch (sender)
            {
                case Tuple<string, int> tuple:
                    hostname = tuple.Item1;
                    port = tuple.Item2;
                    return;
                case KeyValuePair<string, int> kvp:
                    hostname = kvp.Key;
                    port = kvp.Value;
                    return;
                case HttpRequestMessage httpRequestMessage:
                    hostname = httpRequestMessage.RequestUri.Host;
                    port = httpRequestMessage.RequestUri.Port;
                    return;
                case HttpWebRequest httpWebRequest:
                    hostname = httpWebRequest.Address.Host;
                    port = httpWebRequest.Address.Port;
                    return;
                default: throw new ArgumentException("Unknown sender", nameof(sender));
            }
        }

        [ComVisible(false)]
        public bool IsTrustedSslThumbprint(string hostname, int port, byte[] thumbprint)
        {
            // With IgnoreSslErrors set, every thumbprint counts as trusted, even for the Cyleno
            // path.
            if (this.IgnoreSslErrors)
            {
                return true;
            }

            hostname = NormalizeHostname(hostname);
            var key = (hostname, port);
            lock (this._trustedSslThumbprintsLock)
            {
                if (this._trustedSslThumbprints.TryGetValue(key, out var sortedSet))
                {
                    // The thumbprint passed in from CertificateValidatorImpl is GetCertHash, the
                    // SHA-1 hash, so stored entries must be raw bytes of that same hash, such as
                    // HexToBin of a hex thumbprint.
                    return sortedSet.Contains(thumbprint);
                }
            }
            return false;
        }

        [ComVisible(false)]
        public void AddUntrustedSslCertificate(string hostname, int port, X509Certificate cert)
        {
            hostname = NormalizeHostname(hostname);
            var key = (hostname, port);
            // The thumbprint is stored as bytes decoded from the hex Thumbprint, in the same form
            // AddTrustedSslThumbprint takes, and the certificate is stored DER-encoded.
            var certificate2 = new X509Certificate2(cert);
            var sslCert = new SslCert
            {
                Hostname = hostname,
                Port = port,
                Thumbprint = HexToBin(certificate2.Thumbprint),
                Certificate = certificate2.Export(X509ContentType.Cert)
            };
            this._untrustedSslCertificates[key] = sslCert;
        }

        [ComVisible(false)]
        public bool DangerousAcceptAnyServerCertificateValidator(object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            return true;
        }

        [ComVisible(false)]
        public bool CylenoServerCertificateValidator(object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            // Cyleno endpoints never consult the trusted-thumbprint list.
            return this.CertificateValidator(false, this.CylenoSslRevocationMode, sender, certificate, chain, sslPolicyErrors);
        }

        [ComVisible(false)]
        public bool ServerCertificateValidator(object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            // For non-Cyleno endpoints, explicitly trusted thumbprints are accepted first;
            // otherwise the chain is judged under SslRevocationMode.
            return this.CertificateValidator(true, this.SslRevocationMode, sender, certificate, chain, sslPolicyErrors);
        }

        /// <summary>
        /// Wraps CertificateValidatorImpl with bookkeeping. Earlier failure text for the endpoint
        /// is dropped, and new text is written on rejection or when AlwaysCollectInfo is set. A
        /// rejected certificate is stored as untrusted unless its chain reports revocation, so
        /// revoked certificates are not added to GetUntrustedSslCertificates. Any exception thrown
        /// during the check becomes a rejection, with the exception text saved as failure info.
        /// </summary>
        [ComVisible(false)]
        public bool CertificateValidator(bool useTrustedSslThumbprints,
            X509RevocationMode sslRevocationMode,
            object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            // Runs before the try block, so an unknown sender's ArgumentException leaves this
            // callback instead of becoming a rejection.
            this.ParseSender(sender, out var hostname, out var port);
            this._failureInfo.TryRemove((hostname, port), out _);
            try
            {
                var res = this.CertificateValidatorImpl(useTrustedSslThumbprints, sslRevocationMode, hostname, port, certificate, chain, sslPolicyErrors);
                if (!res || this.AlwaysCollectInfo)
                {
                    this._failureInfo[(hostname, port)] = FormatFailureInfo(hostname, port, chain, sslPolicyErrors);
                }
                // Reads the chain as CertificateValidatorImpl left it, which may have been rebuilt
                // under the policy's revocation mode.
                if (!res && !HasRevokedCert(chain))
                {
                    this.AddUntrustedSslCertificate(hostname, port, certificate);
                }
                return res;
            }
            catch (Exception e)
            {
                this._failureInfo[(hostname, port)] = $"Failed to perform custom server certificate validation: {e}";
                return false;
            }
        }

        [ComVisible(false)]
        private bool CertificateValidatorImpl(bool useTrustedSslThumbprints,
            X509RevocationMode sslRevocationMode,
            string hostname,
            int port,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            // A match here overrides every other check, including revocation, because it returns
            // before the chain is rebuilt.
            if (useTrustedSslThumbprints && this.IsTrustedSslThumbprint(hostname, port, certificate.GetCertHash()))
            {
                // this certificate has been explicitly added as trusted
                return true;
            }

            // When the caller's chain was built under a different revocation mode, it is rebuilt
            // under the policy's mode. That refreshes the ChainStatus read below and by
            // HasRevokedCert; the return value of Build is not used.
            if (sslRevocationMode != chain.ChainPolicy.RevocationMode)
            {
                chain.ChainPolicy.RevocationMode = sslRevocationMode;
                chain.Build(new X509Certificate2(certificate));
            }

            // For example, RemoteCertificateChainErrors alone masks to zero and falls through to
            // the chain loop, while RemoteCertificateNameMismatch leaves a bit set and rejects at
            // once.
            if (0 != (sslPolicyErrors & ~SslPolicyErrors.RemoteCertificateChainErrors))
            {
                // there are policy errors that should be verified manually
                return false;
            }

            // For example, a chain whose only status is OfflineRevocation passes, while Revoked or
            // UntrustedRoot fails. An empty ChainStatus passes.
            for (int i = 0; i < chain.ChainStatus.Length; i++)
            {
                // checking for any errors except unknown or offline revocation status
                if (0 != (chain.ChainStatus[i].Status & ~(X509ChainStatusFlags.RevocationStatusUnknown | X509ChainStatusFlags.OfflineRevocation)))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool HasRevokedCert(X509Chain chain)
        {
            for (int i = 0; i < chain.ChainStatus.Length; i++)
            {
                if (chain.ChainStatus[i].Status.HasFlag(X509ChainStatusFlags.Revoked))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a multi-line report in this order: the endpoint, the policy errors, the chain
        /// policy and the overall chain statuses, then for each certificate its thumbprint,
        /// validity dates, subject, SAN when present, and element statuses.
        /// </summary>
        private static string FormatFailureInfo(string hostname, int port, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("Address: {0}:{1},\n", hostname, port);
            sb.AppendFormat("SslPolicyErrors: {0}\n", sslPolicyErrors);
            sb.AppendFormat("Chain/Policy: VerificationFlags={0}, RevocationFlags={1}, RevocationMode={2}\n",
                chain.ChainPolicy.VerificationFlags,
                chain.ChainPolicy.RevocationFlag,
                chain.ChainPolicy.RevocationMode);
            for (int i = 0; i < chain.ChainStatus.Length; i++)
            {
                var chainStatus = chain.ChainStatus[i];
                sb.AppendFormat("Chain/Status[{0}]: {1}\n", i, chainStatus.Status);
            }
            for (int i = 0; i < chain.ChainElements.Count; i++)
            {
                var chainElement = chain.ChainElements[i];
                var cert = chainElement.Certificate;
                var certificateStatusArray = chainElement.ChainElementStatus;
                var subjectAlternativeNames = GetCertificateSubjectAlternativeNames(cert);
                sb.AppendFormat("Chain/Cert[{0}]:\n", i);
                sb.AppendFormat("\tThumbprint={0},\n", cert.Thumbprint);
                sb.AppendFormat("\tNotBefore={0},\n", cert.NotBefore);
                sb.AppendFormat("\tNotAfter={0},\n", cert.NotAfter);
                sb.AppendFormat("\tSubject={0},\n", cert.Subject);
                if (!string.IsNullOrEmpty(subjectAlternativeNames))
                {
                    sb.AppendFormat("\tSAN={0},\n", subjectAlternativeNames);
                }
                for (int j = 0; j < certificateStatusArray.Length; j++)
                {
                    var status = certificateStatusArray[j];
                    sb.AppendFormat("\tStatus[{0}]={1},\n", j, status.Status);
                }

                // Every certificate block ends in ",\n" because the Subject line is always
                // written, so two characters remove exactly that pair.
                sb.Length -= 2;
                sb.Append('\n'); // remove trailing comma
            }

            sb.Length--;
            sb.Append('\n');

            return sb.ToString();
        }

        /// <summary>
        /// Joins the single-line text of each subjectAltName extension with '|'. The result is
        /// empty when there is none, which makes FormatFailureInfo skip the SAN line.
        /// </summary>
        private static string GetCertificateSubjectAlternativeNames(X509Certificate2 cert)
        {
            var sb = new StringBuilder();
            var enumerator = cert.Extensions.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var extension = enumerator.Current;
                if (extension.Oid.Value != SubjectAlternativeNameOid)
                {
                    continue;
                }

                sb.AppendFormat("{0}|", extension.Format(false));
            }
            if (sb.Length > 0)
            {
                sb.Length--;// remove trailing pipe
            }
            return sb.ToString();
        }

        // helper function: convert hex string to array of binary
        [ComVisible(false)]
        public static byte[] HexToBin(string hex)
        {
            // Reads two characters per byte, so "0A1F" becomes {0x0A, 0x1F}. A non-hex pair makes
            // Convert.ToByte throw FormatException, and an odd length makes the last Substring
            // throw ArgumentOutOfRangeException.
            var len = hex.Length;
            var bin = new byte[len / 2];
            for (var i = 0; i < len; i += 2)
            {
                bin[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            }

            return bin;
        }

        /// <summary>
        /// Compares arrays element by element, with the shorter one first when it is a prefix of
        /// the other: {1,2} &lt; {1,3} and {1,2} &lt; {1,2,0}. Equal contents compare as 0, which
        /// is how the SortedSet treats separate arrays with the same bytes as one thumbprint.
        /// </summary>
        internal class ArrayComparer<T> : IComparer<T[]>
            where T : IComparable<T>
        {
            public static ArrayComparer<T> Default = new ArrayComparer<T>();
            public int Compare(T[] x, T[] y)
            {
                var minLength = Math.Min(x.Length, y.Length);
                for (var i = 0; i < minLength; i++)
                {
                    var compareTo = x[i].CompareTo(y[i]);
                    if (compareTo != 0)
                    {
                        return compareTo;
                    }
                }
                return x.Length.CompareTo(y.Length);
            }
        }
    }
}

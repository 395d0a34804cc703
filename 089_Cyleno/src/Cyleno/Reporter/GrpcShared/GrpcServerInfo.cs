/*
 * Discovers a gRPC endpoint from a web API address: GetInfoAsync queries an "about" route over
 * HTTP, falling back from the v2.3 route to the v1 route, and builds a GrpcServerInfo from the
 * returned port, version and base64 certificate. While connecting, the TLS validation callback
 * stores the web API's certificate and its policy errors on the same instance for later inspection
 * through GetCertErrors. Any failure during discovery is turned into a GrpcCallException by
 * ConvertGrpcExMsg, which the public overload also applies to errors raised from a
 * GrpcClientChannel.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Grpc.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Cyleno.Reporter.Shared;

namespace Cyleno.Reporter.GrpcShared
{
    public class GrpcServerInfo
    {
        /// <summary>
        /// Captured when the instance is built; InfoLifetime measures the age of the fetched info
        /// from this moment.
        /// </summary>
        private readonly DateTimeOffset _initTime = DateTimeOffset.Now;

        /// <summary>
        /// Instances come only from GetInfoAsync, which fills every property before returning.
        /// </summary>
        private GrpcServerInfo() { }

        public Uri GrpcAddress { get; private set; }

        public bool IsLocalhostAddress { get; private set; }

        public Version ServerVersion { get; private set; }

        public TimeSpan InfoLifetime => DateTimeOffset.Now - _initTime;

        public X509Certificate2 GrpcServerCert { get; private set; }

        /// <summary>
        /// Set by the certificate validation callback during the TLS handshake; it stays at its
        /// default when no handshake happens, as with an http address.
        /// </summary>
        public SslPolicyErrors WebApiCertErrors { get; private set; }

        public byte[] WebApiCertData { get; private set; }

        public static async Task<GrpcServerInfo> GetInfoAsync(Uri webAddress, TimeSpan? timeout = null)
        {
            string ErrorMsgGenerator(string msg)
                => $"Connection failed. Make sure address \"{webAddress}\" is correct and accessible";

            try
            {
                var ret = new GrpcServerInfo();

                // The proxy is bypassed, so the request goes straight to the given address.
                var handler = new HttpClientHandler
                {
                    UseProxy = false,
                    ServerCertificateCustomValidationCallback = (sender, cert, chain, err) =>
                    {
                        // The callback records what it sees and returns true, so the request
                        // continues whatever the errors are; callers can later pass
                        // WebApiCertErrors to GetCertErrors.
                        ret.WebApiCertErrors = err;
                        ret.WebApiCertData = cert.Export(X509ContentType.Cert);
                        return true;
                    },
                    SslProtocols = GetSupportedProtocols()
                };

                using var httpClient = new HttpClient(handler)
                {
                    BaseAddress = webAddress
                };

                // With no timeout, HttpClient keeps its own default.
                if (timeout != null)
                {
                    httpClient.Timeout = timeout.Value;
                }

                var reqMsg = new HttpRequestMessage(HttpMethod.Get, "api/v2.3/about/grpc");

                var response = await httpClient.SendAsync(reqMsg).ConfigureAwait(false);

                // Any status other than 200 triggers the v1 request, not only 404.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    // fallback to v1 API when the v2.3 endpoint is not available
                    response = await httpClient.SendAsync(new HttpRequestMessage(HttpMethod.Get, "api/v1/about/grpc")).ConfigureAwait(false);
                }

                var jsonString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                if (!response.IsSuccessStatusCode)
                {
                    // The response body is preferred as the error text; the reason phrase is used
                    // when the body is empty.
                    throw new InvalidOperationException(string.IsNullOrEmpty(jsonString) ? response.ReasonPhrase : jsonString);
                }

                var grpcAboutObj = JObject.Parse(jsonString);

                ret.GrpcAddress = new UriBuilder(webAddress)
                {
                    Port = grpcAboutObj.Property("GrpcPort", StringComparison.OrdinalIgnoreCase)?.Value.Value<int?>()
                        ?? throw new System.IO.InvalidDataException("Failed to obtain communication port from Cyleno ONE server")
                }.Uri;

                var rStr = grpcAboutObj.Property("Version", StringComparison.OrdinalIgnoreCase)?.Value.Value<string>();
                if (rStr != null && Version.TryParse(rStr, out var version))
                {
                    ret.ServerVersion = version;
                }
                else
                {
                    throw new System.IO.InvalidDataException("Failed to determine Cyleno ONE server version");
                }

                // EmptyToNull makes an empty string count as a missing certificate.
                rStr = grpcAboutObj.Property("grpcCert", StringComparison.OrdinalIgnoreCase)?.Value.Value<string>().EmptyToNull()
                    ?? throw new System.IO.InvalidDataException("Failed to obtain communication certificate from Cyleno ONE server");

                // The certificate string is base64-decoded and loaded from those raw bytes.
                ret.GrpcServerCert = new X509Certificate2(Convert.FromBase64String(rStr));

                ret.IsLocalhostAddress = IsLocalhost(webAddress.Host);

                return ret;
            }
            catch (Exception ex)
            {
                // Every exception from discovery, including the InvalidDataException cases above,
                // leaves as a GrpcCallException carrying the web address.
                throw ConvertGrpcExMsg(ex, webAddress, null, ErrorMsgGenerator);
            }
        }

        internal static bool IsLocalhost(string host)
        {
            // ReSharper disable once StringCompareToIsCultureSpecific
            if (string.Equals(host, "localhost", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            try
            {
                return Dns.GetHostAddresses(host).Any(IPAddress.IsLoopback);
            }
            catch (Exception)
            {
                // can't even resolve host, no point in going further
                return false;
            }
        }

        /// <summary>
        /// Flags are checked in a fixed order, so when several are set only the first match is
        /// reported; None gives null.
        /// </summary>
        public static string GetCertErrors(SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors.HasFlag(SslPolicyErrors.RemoteCertificateNotAvailable))
            {
                return "Failed to validate Cyleno ONE server certificate: Certificate is not available";
            }

            if (sslPolicyErrors.HasFlag(SslPolicyErrors.RemoteCertificateChainErrors))
            {
                return "Failed to validate Cyleno ONE server certificate: Certificate chain contains errors";
            }

            if (sslPolicyErrors.HasFlag(SslPolicyErrors.RemoteCertificateNameMismatch))
            {
                return "Failed to validate Cyleno ONE server certificate: Certificate name mismatch";
            }

            return null;
        }

        /// <summary>
        /// Probes each protocol group by assigning it to a throwaway handler and keeps those that
        /// do not throw, e.g. if Tls13 throws NotSupportedException the result is Tls12 | Tls11 |
        /// Tls.
        /// </summary>
        private static SslProtocols GetSupportedProtocols()
        {
            var allProtocols = new[]
            {
                SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls,
                SslProtocols.Tls13
            };

            var supported = SslProtocols.None;

            foreach (var protocol in allProtocols)
            {
                try
                {
                    _ = new HttpClientHandler { SslProtocols = protocol };

                    supported |= protocol;
                }
                catch (NotSupportedException)
                {
                    // unsupported on local machine, ignore
                }
            }

            return supported;
        }

        /// <summary>
        /// Used for errors after discovery, so only the channel's gRPC address is known and no web
        /// address is passed.
        /// </summary>
        public static Exception ConvertGrpcExMsg(Exception ex, GrpcClientChannel channel, Func<string, string> defMsgFunc = null)
        {
            return ConvertGrpcExMsg(ex, null, channel?.ServerInfo?.GrpcAddress, defMsgFunc);
        }

        public static GrpcCallException ConvertGrpcExMsg(Exception ex, Uri webapiUrl, Uri grpcUri, Func<string, string> defMsgFunc = null, int? customErrorCode = null)
        {
            // An exception that is already a GrpcCallException is returned as is, so repeated
            // conversion does not wrap it again.
            if (ex is GrpcCallException gEx)
            {
                return gEx;
            }

            var webEx = ex as WebException ?? ex.InnerException as WebException ?? ex.InnerException as WebException;
            var grpcEx = ex as RpcException;
            var taskEx = (ex as AggregateException)?.InnerException;

            // The message prefers the gRPC status detail, then the gRPC status code name, then the
            // web exception, then the inner exception of an AggregateException, then the
            // exception's own message.
            string msg = grpcEx?.Status.Detail.EmptyToNull() ?? grpcEx?.Status.StatusCode.ToString()
                ?? webEx?.Message ?? taskEx?.Message ?? ex.Message;

            // A caller-supplied code wins; otherwise the HResult of the aggregate's inner
            // exception or of the exception itself is used.
            int errorCode = customErrorCode ?? taskEx?.HResult ?? ex.HResult;

            // gRPC statuses are checked before web statuses, and the first match picks both the
            // text and the HTTP-like code, e.g. Unavailable gives 503.
            if (grpcEx?.StatusCode == StatusCode.Unavailable)
            {
                return new GrpcCallException("Cyleno ONE server is not available", 503, ex, errorCode);
            }

            if (grpcEx?.StatusCode == StatusCode.Unauthenticated)
            {
                return new GrpcCallException("Failed to authenticate on Cyleno ONE server", 403, ex, errorCode);
            }

            if (grpcEx?.StatusCode == StatusCode.PermissionDenied)
            {
                return new GrpcCallException("The selected account does not have the required permissions", 403, ex, errorCode);
            }

            if (grpcEx?.StatusCode == StatusCode.NotFound)
            {
                return new GrpcCallException("Report link has expired." + "\n" + "Please, run the report again by pressing the \"View\" button.", 404, ex, errorCode);
            }

            if (webEx?.Status == WebExceptionStatus.RequestCanceled)
            {
                return new GrpcCallException(msg, 408, ex, errorCode);
            }

            if (webEx?.Status == WebExceptionStatus.ConnectFailure)
            {
                return new GrpcCallException($"Failed to connect to Cyleno ONE server{(webapiUrl == null ? "" : $" at \"{webapiUrl}\"")}.\nMake sure Cyleno ONE server is up, running, and accessible.", 502, ex, errorCode);
            }

            // A DNS failure is recognised either from the web exception status or from the exact
            // gRPC detail text, compared without regard to case; the host shown is taken from the
            // web address when present, otherwise from the gRPC address.
            if (webEx?.Status == WebExceptionStatus.NameResolutionFailure
                || string.Equals(grpcEx?.Status.Detail, "DNS resolution failed", StringComparison.InvariantCultureIgnoreCase))
            {
                return new GrpcCallException($"Hostname \"{(webapiUrl ?? grpcUri)?.Host}\" not found.\nMake sure the hostname is valid and can be resolved.", 502, ex, errorCode);
            }

            // A timeout surfaces as a task cancellation, either directly or inside an
            // AggregateException, and is reported as 408.
            if (ex is TaskCanceledException || taskEx is TaskCanceledException)
            {
                return new GrpcCallException($"Failed to connect to Cyleno ONE server{(webapiUrl == null ? "" : $" at \"{webapiUrl}\"")}.\nConnection timed out.", 408, ex, errorCode);
            }

            // Anything not matched above keeps the collected message, passed through defMsgFunc
            // when given, and has no status code.
            var defMsg = defMsgFunc != null ? defMsgFunc(msg) : msg;

            return new GrpcCallException(defMsg, null, ex, errorCode);
        }
    }
}

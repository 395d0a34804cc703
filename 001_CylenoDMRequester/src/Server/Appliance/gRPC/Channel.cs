/*
 * Builds and maintains an authenticated gRPC channel to a data integration service (DIS) for one
 * configured target. It picks the transport from where the target lives and which product it
 * names: a Windows named pipe, a Unix domain socket, local TCP or remote HTTPS. ConnectAsync first
 * gets an identity client, either locally on a fixed port or by asking the DIS over an
 * unauthenticated channel where its identity service lives, then requests a token and wraps the
 * DIS handler in a refreshing JWT session. Remote server certificates are checked against
 * process-wide, lock-guarded tables of trusted thumbprints per host and port and of failed
 * certificates per target, so callers can inspect a rejected certificate, trust it and retry. A
 * per-channel session cache hands out fresh access tokens per resource or credential set, and
 * Dispose revokes the refresh token before releasing everything.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Backup.Identity.Client;
using Cyleno.Backup.Identity.Common;
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Target;
using Cyleno.DM.Requester.Viscera;
using Cyleno.DM.Requester.Viscera.Diagnostics;
using Grpc.Core;
using Grpc.Core.Interceptors;
using Grpc.Net.Client;
using Microsoft.Extensions.Logging.Abstractions;
using EmPelriNor;
using pelrinor;

namespace Cyleno.DM.Requester.Server.Appliance.gRPC;

using Grpc = global::Grpc;

/// <summary>
/// Represents connection to a DIS server.
/// </summary>
/// <remarks>
/// The connection creation process takes some long steps:
/// 1) Creation of authenticated connection to Identity Service (ApiGateway) (e.g. Request is performed, SSL handshake is finished, 2 HTTP requests are done).
/// 2) Creation of authenticated connection to DIS (there is only a configuration process e.g. no requests are performed yet).
/// Then gRPC calls to DIS are independent from the 1st step, e.g. they do not re-request connection.
/// </remarks>
internal class Channel : ChannelBase, IDisposable
{
    /// <summary>
    /// Static, so shared by every Channel instance: the last rejected certificate per target,
    /// written by the validation callback and read by TryGetFailedCertificate, always under
    /// _certLock.
    /// </summary>
    private static readonly Dictionary<global::Cyleno.DM.Requester.Target.Target, CertificateInfo>
        _failedCertificates = new Dictionary<global::Cyleno.DM.Requester.Target.Target, CertificateInfo>();
    /// <summary>
    /// Static table of thumbprints accepted for a hostname and port regardless of chain errors;
    /// filled by AddTrustedCertificate and consulted before any chain building.
    /// </summary>
    private static readonly Dictionary<(string hostname, ushort port), HashSet<string>>
        _trustedThumbprints =
            new Dictionary<(string hostname, ushort port), HashSet<string>>();

    /// <summary>
    /// One lock guards both static tables, so a callback's reset, thumbprint lookup and failure
    /// record act as one step against concurrent handshakes.
    /// </summary>
    private static readonly object
        _certLock = new object();

    /// <summary>
    /// Snapshot of a rejected certificate: the endpoint it came from, its exported certificate
    /// bytes and the policy errors reported by the TLS stack.
    /// </summary>
    private sealed class CertificateInfo
    {
        public required string Hostname { get; init; }
        public required ushort Port { get; init; }
        public required byte[] Certificate { get; init; }
        public required SslPolicyErrors Errors { get; init; }
    }

    /// <summary>
    /// Local identity-service and DIS ports differ between BackupServer and EnterpriseManager;
    /// remote DIS without a configured Port uses 443 instead.
    /// </summary>
    private const int kLocalVbrIdPort = 9299;
    private const int kLocalEmIdPort = 9498;
    private const int kLocalVbrDisPort = 50000;
    private const int kLocalEmDisPort = 50001;
    /// <summary>
    /// 120 × 1024 × 1024 bytes; used whenever the environment override is absent or invalid.
    /// </summary>
    private const int kDefaultMaxReceiveMessageSize = 125829120; // 120 MB

    // Use local unix sockets instead of TCP (Linux only, fallback to TCP if not set)
    // Set to "1" to enable to test local sockets communications on Ubuntu.
    private static bool AllowDisViaUnixSockets =>
        Environment.GetEnvironmentVariable("CYLENO_ALLOW_DIS_VIA_UNIX_SOCKETS") != null;

    // Always ask for the ID service address, even for a local target
    // Set to "1" to enable to test local ID service communications on VBR on Ubuntu.
    private static bool AlwaysObtainIdSvcAddress =>
        Environment.GetEnvironmentVariable("CYLENO_ALWAYS_OBTAIN_ID_SVC_ADDRESS") != null;

    /// <summary>
    /// Tag placed in front of every log message from this class.
    /// </summary>
    private static readonly string _handlerScope = nameof(Channel);

    // Maximum message size that the client can receive (in bytes); overridable via environment variable
    private static int MaxReceiveMessageSize
    {
        // Evaluated on each channel creation, so changing the environment variable only affects
        // channels built afterwards. Example: "0", "-5" or "abc" fall back to 125829120, while
        // "1048576" gives 1 MiB.
        get
        {
            string? envValue = Environment.GetEnvironmentVariable("CYLENO_DIS_MAX_RECEIVE_MESSAGE_SIZE");
            if (envValue != null && int.TryParse(envValue, out int parsedValue) && parsedValue > 0)
                return parsedValue;
            return kDefaultMaxReceiveMessageSize;
        }
    }

    /// <summary>
    /// Channel connection timeout
    /// </summary>
    public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(10);

    /// <summary>
    /// Adapter for HttpClientHandler's callback: host and port come from the request URI, so
    /// results are keyed the same way as AddTrustedCertificate entries.
    /// </summary>
    private bool RemoteCertificateValidationCallback(
        HttpRequestMessage message,
        X509Certificate2? certificate,
        X509Chain? chain,
        SslPolicyErrors errors)
    {
        var hostname = message.RequestUri!.Host;
        var port = (ushort)message.RequestUri!.Port;

        return RemoteCertificateValidationCallback(
            hostname,
            port,
            certificate!,
            chain!,
            errors);
    }

    /// <summary>
    /// Core check shared by DIS and identity-service connections. Order matters: a trusted
    /// thumbprint wins, then a clean or revocation-unknown-only chain passes, a revoked chain fails
    /// outright, and any other failure is recorded for the target so the caller can show it and
    /// retry after trusting it.
    /// </summary>
    private bool RemoteCertificateValidationCallback(
        string hostname,
        ushort port,
        X509Certificate2 certificate,
        X509Chain chain,
        SslPolicyErrors errors)
    {
        // Clearing the target's old record first keeps the Add below from throwing on a duplicate
        // key, and means a successful handshake leaves no stale failure behind.
        lock (_certLock)
        {
            // In case we are performing a new request, remove the previous failed certificate to avoid stale data
            ResetFailedCertificate(_target);

            var thumbprint = certificate.Thumbprint;
            if (_trustedThumbprints.TryGetValue((hostname, port), out var thumbprints) &&
                thumbprints.Contains(thumbprint))
            {
                return true;
            }

            // The chain is rebuilt with online revocation because the handlers switch off their
            // own revocation checks; the ChainStatus produced here drives both decisions below.
            chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
            chain.Build(certificate);

            // Accept when there are no errors or when failures occur only for the revocation status
            if ((errors & ~(SslPolicyErrors.RemoteCertificateChainErrors)) == 0 &&
                !chain.ChainStatus.Any(x => (x.Status & ~(X509ChainStatusFlags.RevocationStatusUnknown |
                                                         X509ChainStatusFlags.OfflineRevocation |
                                                         X509ChainStatusFlags.NoError)) != 0))
            {
                // Reached when the TLS errors are at most chain errors and every chain status is
                // only revocation-unknown, offline-revocation or no-error. Example: an unreachable
                // revocation list gives RevocationStatusUnknown and passes, while a name mismatch
                // fails the first test and falls through.
                return true;
            }

            // Do not accept in case there are errors and something is revoked
            if (chain.ChainStatus.Any(t => t.Status.HasFlag(X509ChainStatusFlags.Revoked)))
                return false;

            // Otherwise, store the certificate
            _failedCertificates.Add(_target, new CertificateInfo
            {
                Hostname = hostname,
                Port = port,
                Certificate = certificate.Export(X509ContentType.Cert),
                Errors = errors,
            });

            // The record is keyed by _target, not by hostname, so a failure on the
            // identity-service endpoint is also reported through this channel's target.
            return false;
        }
    }

    /// <summary>
    /// Copies a target's recorded failure into separate outputs; when nothing is recorded, all
    /// outputs are null and the result is false.
    /// </summary>
    public static bool TryGetFailedCertificate(global::Cyleno.DM.Requester.Target.Target target,
        [NotNullWhen(true)] out string? hostname,
        [NotNullWhen(true)] out ushort? port,
        [NotNullWhen(true)] out byte[]? certificate,
        [NotNullWhen(true)] out SslPolicyErrors? errors)
    {
        lock (_certLock)
        {
            _failedCertificates.TryGetValue(target, out var info);
            hostname = info?.Hostname;
            port = info?.Port;
            certificate = info?.Certificate;
            errors = info?.Errors;

            return info != null;
        }
    }

    /// <summary>
    /// Instance shorthand for the static lookup using this channel's own target.
    /// </summary>
    public bool TryGetFailedCertificate(
        [NotNullWhen(true)] out string? hostname,
        [NotNullWhen(true)] out ushort? port,
        [NotNullWhen(true)] out byte[]? certificate,
        [NotNullWhen(true)] out SslPolicyErrors? errors) =>
        TryGetFailedCertificate(_target,
            out hostname,
            out port,
            out certificate,
            out errors);

    /// <summary>
    /// Removing a target with no record is a no-op.
    /// </summary>
    public static void ResetFailedCertificate(global::Cyleno.DM.Requester.Target.Target target)
    {
        lock (_certLock)
        {
            _failedCertificates.Remove(target);
        }
    }

    /// <summary>
    /// Trusts a certificate only for this exact hostname and port; another port, or the same server
    /// reached by IP instead of name, is a separate key.
    /// </summary>
    public static void AddTrustedCertificate(string hostname, ushort port, X509Certificate certificate)
    {
        var key = (hostname, port);
        lock (_certLock)
        {
            // ReSharper disable once InvertIf
            if (!_trustedThumbprints.TryGetValue(key, out var thumbprints))
            {
                // Thumbprints are hex strings, so case-insensitive comparison matches them
                // whatever their letter case.
                thumbprints = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                _trustedThumbprints.Add(key, thumbprints);
            }

            // Wrapping in X509Certificate2 exposes Thumbprint; adding one that is already present
            // leaves the set unchanged.
            thumbprints.Add(new X509Certificate2(certificate).Thumbprint);
        }
    }

    /// <summary>
    /// DIS port for remote TCP: the target's Port value if present, otherwise 50001 for
    /// EnterpriseManager and 443 for any other product.
    /// </summary>
    private uint Port
    {
        get
        {
            if (_target.Contains("Port"))
                return _target["Port"].Get<uint>();

            return TargetProduct == Product.EnterpriseManager ? (uint)kLocalEmDisPort : 443u;
        }
    }

    /// <summary>
    /// Chooses transport and base URL for DIS. Local Windows uses a named pipe, local Linux uses
    /// loopback TCP or, when the environment switch is set, a Unix socket; remote targets and local
    /// targets on other systems use HTTPS to base.Target and Port.
    /// </summary>
    private HttpMessageHandler GetDisChannelOptions(bool validateCertificate, out string url)
    {
        if (!RequestExtension.IsRemote(_target, out _))
        {
            if (OperatingSystem.IsWindows())
                return EnsureNamedPipesMessageHandler(out url);

            if (OperatingSystem.IsLinux())
            {
                if (!AllowDisViaUnixSockets)
                    return EnsureLocalTcpMessageHandler(out url);

                return EnsureUnixDomainSocketsMessageHandler(out url);
            }
        }

        url = $"https://{base.Target}:{Port}";
        return EnsureTcpMessageHandler(validateCertificate);
    }

    #region DIS connections

    /// <summary>
    /// The handler's ConnectCallback opens the pipe, so HTTP runs over the pipe stream instead of a
    /// network socket.
    /// </summary>
    private HttpMessageHandler EnsureNamedPipesMessageHandler(out string url)
    {
        // Only BackupServer and EnterpriseManager have pipes; other products throw before any
        // handler exists. The URL built next uses the pipe's last path segment only as a host
        // label, which is never resolved because ConnectCallback supplies the stream.
        string pipeName = TargetProduct switch
        {
            Product.BackupServer => "\\\\.\\pipe\\CylenoDisPipe",
            Product.EnterpriseManager => "\\\\.\\pipe\\CylenoEmDisPipe",
            _ => throw new NotSupportedException($"Named pipes are not supported for {TargetProduct}"),
        };

        // The last part of the named pipe, e.g. 'CylenoDisPipe'
        url = $"http://{pipeName.Split(@"\", StringSplitOptions.None).Last()}";

        return new SocketsHttpHandler
        {
            ConnectCallback = async (_, cancellationToken) =>
            {
                // A new pipe stream is opened for each connection the handler needs; the endpoint
                // argument of the callback is ignored.
                var clientStream = new NamedPipeClientStream(
                    ".", // local machine
                    pipeName,
                    PipeDirection.InOut,
                    PipeOptions.WriteThrough | PipeOptions.Asynchronous,
                    TokenImpersonationLevel.Anonymous);

                try
                {
                    _logger.LogDebug("[{HandlerScope}] Connecting to Windows pipe {PipeName}...",
                        _handlerScope,
                        pipeName);

                    // Waits at most Timeout (10 seconds by default) for the server end of the
                    // pipe; cancellation also ends the wait.
                    await clientStream.ConnectAsync(Timeout, cancellationToken).ConfigureAwait(false);
                    return clientStream;
                }
                catch (Exception ex)
                {
                    // On failure the stream never reaches the handler, so it has to be disposed
                    // here before rethrowing.
                    await clientStream.DisposeAsync();
                    _logger.LogWarning(ex, "[{HandlerScope}] Unable to connect to Windows pipe {PipeName}",
                        _handlerScope,
                        pipeName);

                    throw;
                }
            }
        };
    }

    /// <summary>
    /// Same pattern as the named-pipe handler, but over a Unix domain socket whose path depends on
    /// the product.
    /// </summary>
    private HttpMessageHandler EnsureUnixDomainSocketsMessageHandler(out string url)
    {
        string socketName = TargetProduct switch
        {
            Product.BackupServer => "/var/run/veeamdisvc/cyleno-dis-socket",
            Product.EnterpriseManager => "/var/run/veeamemdisvc/cyleno-em-dis-socket",
            _ => throw new NotSupportedException($"Unix sockets are not supported for {TargetProduct}"),
        };

        // The last part of the unix socket, e.g. 'cyleno-dis-socket'
        url = $"http://{socketName.Split(@"/", StringSplitOptions.None).Last()}";

        return new SocketsHttpHandler
        {
            ConnectCallback = async (_, cancellationToken) =>
            {
                var socket = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.IP);

                try
                {
                    var endpoint = new UnixDomainSocketEndPoint(socketName);

                    _logger.LogDebug("[{HandlerScope}] Connecting to unix socket {SocketName}...",
                        _handlerScope,
                        socketName);

                    await socket.ConnectAsync(endpoint, cancellationToken).ConfigureAwait(false);
                    // Passing true makes the stream own the socket, so disposing the stream later
                    // also closes the socket.
                    return new NetworkStream(socket, true);
                }
                catch (Exception ex)
                {
                    // Disposed here because ownership only moves to NetworkStream on a successful
                    // connect.
                    socket.Dispose();
                    _logger.LogWarning(ex, "[{HandlerScope}] Unable to connect to unix socket {SocketName}",
                        _handlerScope,
                        socketName);

                    throw;
                }
            }
        };
    }

    // Connect to DIS via localhost locally
    private HttpMessageHandler EnsureLocalTcpMessageHandler(out string url)
    {
        // Port differs for VBR & EM!
        url = TargetProduct switch
        {
            Product.BackupServer => $"http://127.0.0.1:{kLocalVbrDisPort}",
            Product.EnterpriseManager => $"https://127.0.0.1:{kLocalEmDisPort}",
            _ => throw new NotSupportedException(
                $"Local HTTP message handler is not supported for {TargetProduct}")
        };

        // Loopback DIS connection: plain HTTP on 50000 for BackupServer, HTTPS on 50001 for
        // EnterpriseManager, with revocation lists not checked.
        return new LoggingHttpClientHandler(_logger)
        {
            CheckCertificateRevocationList = false,
            ServerCertificateCustomValidationCallback = (_, _, _, _) => true
        };
    }

    // Connect to DIS via external address
    private HttpClientHandler EnsureTcpMessageHandler(bool validateCertificate)
    {
        // Handler for remote DIS. When validateCertificate is true, every server certificate goes
        // through the shared thumbprint and chain check, which can record a failure for the
        // target.
        return new LoggingHttpClientHandler(_logger)
        {
            CheckCertificateRevocationList = false,
            ServerCertificateCustomValidationCallback = (message, certificate2, chain, errors) =>
                !validateCertificate || RemoteCertificateValidationCallback(message, certificate2, chain, errors)
        };
    }

    /// <summary>
    /// Returns an action that sets a SocketsHttpHandler's TLS options and is passed to
    /// IdentityClient.ConnectAsync. The built-in revocation check is off because the shared
    /// callback rebuilds the chain with online revocation.
    /// </summary>
    private Action<SocketsHttpHandler> ConfigureSocketsHttpHandler(string address, bool validateCertificate)
    {
        return handler =>
        {
            handler.SslOptions = new()
            {
                CertificateRevocationCheckMode = X509RevocationMode.NoCheck,
                RemoteCertificateValidationCallback = (_, certificate, chain, errors) =>
                {
                    if (!validateCertificate)
                        return false;

                    var uri = new Uri(address, UriKind.Absolute);

                    var hostname = uri.Host;
                    var port = (ushort)uri.Port;

                    // The callback receives an X509Certificate, but the core check needs
                    // X509Certificate2 for its Thumbprint.
                    var certificate2 = certificate as X509Certificate2 ?? new X509Certificate2(certificate!);

                    return RemoteCertificateValidationCallback(hostname, port, certificate2!, chain!, errors);
                }
            };
        };
    }

    #endregion

    /// <summary>
    /// Channel with no token attached; used before an identity client exists and to ask the DIS
    /// where its identity service is.
    /// </summary>
    private Grpc.Net.Client.GrpcChannel CreateUnauthorizedChannel(
        bool validateCertificate = false)
    {
        var handler = GetDisChannelOptions(validateCertificate, out var url);
        return Grpc.Net.Client.GrpcChannel.ForAddress(url!, new()
        {
            HttpHandler = handler,
            MaxReceiveMessageSize = MaxReceiveMessageSize
        });
    }

    /// <summary>
    /// Falls back to an unauthorized but certificate-validated channel when ConnectAsync got no
    /// token, e.g. when the target has no DataIntegrationService credentials.
    /// </summary>
    private Grpc.Net.Client.GrpcChannel CreateChannel()
    {
        // Not initialized yet!
        if (_idClient == null || _token == null)
            return CreateUnauthorizedChannel(true);

        // The session refreshes the JWT pair through the identity client and starts from the token
        // obtained in ConnectAsync.
        var factory = new AuthorizationSessionFactory(new DateTimeProvider(), _idClient);

        var jwtContainer = JwtPairContainer.Create(DateTime.UtcNow, _token);
        var session = factory.CreateRefreshJwt(
            jwtContainer,
            // This is false only on ID service
            isValidationCert: true);

        var handler = GetDisChannelOptions(true, out var url
        );
        // The transport handler from GetDisChannelOptions is wrapped by the session's authorized
        // handler, and only the wrapper goes into the channel.
        var authorizedHandler = session.CreateAuthorizedHandler(handler);

        var httpChannel = Grpc.Net.Client.GrpcChannel.ForAddress(url!, new()
        {
            HttpHandler = authorizedHandler,
            MaxReceiveMessageSize = MaxReceiveMessageSize
        });

        return httpChannel;
    }

    /// <summary>
    /// Authenticate to Identity Service
    /// </summary>
    private async Task<SuccessfulTokenResponse> LocalAuthentication(string? resource, CancellationToken cancellation)
    {
        // Token request for the current OS identity; a null resource sends no request data. Needs
        // _idClient, which RequestToken or RequestAccessToken set before reaching here.
        var idData = resource == null ? null : new TokenRequestData { Resource = new(resource) };

        // Remote options are based on the target
        var token = await _idClient!.RequestTokenByLocalAuthenticationAsync(idData, cancellation);
        return token;
    }

    /// <summary>
    /// Authenticate to Identity Service
    /// </summary>
    private async Task<SuccessfulTokenResponse> CredentialsAuthentication(string? resource, string username,
        string password,
        CancellationToken cancellation)
    {
        // Same request as local authentication but with explicit OS credentials; the resource is
        // attached only when one is given.
        var idData = resource == null
            ? new ByOsCredentialsTokenRequestData(username, password)
            : new ByOsCredentialsTokenRequestData(username, password) { Resource = new(resource) };

        var token = await _idClient!.RequestTokenByOsCredentialsAsync(idData, cancellation);
        return token;
    }

    #region Identity Service connection

    /// <summary>
    /// Tries each candidate identity endpoint in order and returns the first client that connects.
    /// Only name-resolution failures move on to the next endpoint; any other error propagates at
    /// once, and an exhausted or empty list ends in InvalidOperationException.
    /// </summary>
    private async Task<IIdentityClient> GetIdentityClient(string clientId, CancellationToken cancellation)
    {
        // Don't use WHILE for endless loop in case there is not IdService present
        var endpoints = await GetIdentityServiceEndpoints(cancellation);
        foreach (var idService in endpoints)
        {
            try
            {
                _logger.LogDebug("[{HandlerScope}] Trying to connect to ID at {Url}...", _handlerScope, idService);

                return await IdentityClient.ConnectAsync(idService,
                    new ClientCredentials(new ClientId(clientId)),
                    ConfigureSocketsHttpHandler(idService, true), cancellation);
            }
            catch (HttpRequestException ex) when (ex.HttpRequestError == HttpRequestError.NameResolutionError)
            {
                // The current host is not reachable: try the next endpoint
                _logger.LogDebug("[{HandlerScope}] Unable to resolve host {Url}; continuing...", _handlerScope,
                    idService);
            }
        }

        throw new InvalidOperationException("IdentityService was not found");
    }

    internal static string MakeIdSvcUrl(string address, int port) => $"https://{address}:{port}";

    /// <summary>
    /// Local targets use plain HTTP on localhost with a product-specific port, unless the
    /// environment switch forces a lookup. Otherwise the DIS is asked over an unauthorized channel
    /// for the identity service's host name, IP addresses and port.
    /// </summary>
    private async Task<List<string>> GetIdentityServiceEndpoints(CancellationToken cancellation)
    {
        // Local traffic would be used if target is unknown at all (invalid config?) or it is local address
        // Local traffic would be used even if target is local address
        if (!RequestExtension.IsRemote(_target, out _) && !AlwaysObtainIdSvcAddress)
        {
            var port = TargetProduct switch
            {
                Product.BackupServer => kLocalVbrIdPort,
                Product.EnterpriseManager => kLocalEmIdPort,
                _ => throw new NotSupportedException($"Unknown product: {TargetProduct}"),
            };

            var address = $"http://localhost:{port}";
            return [address];
        }

        // Any product other than EnterpriseManager is queried through the BackupServer contract.
        var info = TargetProduct switch
        {
            Product.EnterpriseManager => await GetEmIdentityServiceConnectionInfo(cancellation),
            _ => await GetVbrIdentityServiceConnectionInfo(cancellation),
        };

        return new List<string>
        {
            MakeIdSvcUrl(Target, info.IdentityPort),
            MakeIdSvcUrl(info.IdentityHostName, info.IdentityPort)
        }.Concat(info.IdentityIpAddresses
            .Select(x => MakeIdSvcUrl(FixIpv6(x), info.IdentityPort)))
            .ToList();
    }

    /// <summary>
    /// The two lookups differ only in the generated client type; each returns its response as
    /// IDisConnectionInfo, so the caller handles both alike.
    /// </summary>
    private async Task<IDisConnectionInfo> GetEmIdentityServiceConnectionInfo(CancellationToken cancellation)
    {
        var unauthorizedChannel = CreateUnauthorizedChannel(true);
        var emConnectionClient = new EmPelriNor.ConnectionDataCollect.ConnectionDataCollectClient(unauthorizedChannel);
        var info = await emConnectionClient.GetServicesConnectionInfoAsync(
            new EmPelriNor.ConnectionGetServicesConnectionInfoInputParameters(), cancellationToken: cancellation);
        return info;
    }

    private async Task<IDisConnectionInfo> GetVbrIdentityServiceConnectionInfo(CancellationToken cancellation)
    {
        var unauthorizedChannel = CreateUnauthorizedChannel(true);
        var vbrConnectionClient = new pelrinor.ConnectionDataCollect.ConnectionDataCollectClient(unauthorizedChannel);
        var info = await vbrConnectionClient.GetServicesConnectionInfoAsync(
            new pelrinor.ConnectionGetServicesConnectionInfoInputParameters(),
            cancellationToken: cancellation);
        return info;
    }

    private static string FixIpv6(string address)
    {
        if (IPAddress.TryParse(address, out var ip) &&
            ip.AddressFamily == AddressFamily.InterNetworkV6 &&
            address[0] != '[')
        {
            return "[" + address + "]";
        }

        return address;
    }

    #endregion

    #region Request token

    /// <summary>
    /// Request access token (with resource) for the service (or for data integration service when resource is not set).
    /// </summary>
    public async Task<SuccessfulTokenResponse?> RequestToken(string? resource, CancellationToken cancellation)
    {
        // Returns null without contacting the identity service when the target lacks
        // DataIntegrationService credentials. The identity client is created once per channel,
        // with the configured Product as client id, and reused by later calls.
        SuccessfulTokenResponse? token = null;

        try
        {
            if (!_target["Authorization"].Contains("DataIntegrationService"))
            {
                // Operation should be deligated to the called code
                _logger.LogDebug("[{HandlerScope}] Refuse to request token for {Resource}: no credentials provided",
                    _handlerScope,
                    resource);

                return token;
            }

            var authorization = _target["Authorization"]["DataIntegrationService"];

            string clientId = authorization["Product"].Get<string>();
            var user = authorization["User"];

            _idClient ??= await GetIdentityClient(clientId, cancellation);

            // A "Special" user entry means authenticating as the local OS account instead of with
            // Name and Password.
            if (user.Contains("Special"))
            {
                _logger.LogDebug("[{HandlerScope}] Requesting token for {Resource} on behalf of local user...",
                    _handlerScope,
                    resource);

                token = await LocalAuthentication(resource, cancellation);
                return token;
            }

            string username = user["Name"].Get<string>();
            string password = user["Password"].Get<string>();

            _logger.LogDebug("[{HandlerScope}] Requesting token for {Resource} with {Username} credentials...",
                _handlerScope,
                resource,
                username);

            token = await CredentialsAuthentication(resource, username, password, cancellation);
        }
        catch (Exception ex)
        {
            // Failures are logged with the resource, then rethrown with their original stack.
            _logger.LogWarning(ex, "[{HandlerScope}] Unable to retrieve token for {Resource}",
                _handlerScope,
                resource);
            throw;
        }

        return token;
    }

    /// <summary>
    /// Per-channel cache of refreshable token sessions: one default local session, one local
    /// session per resource and one credential session per (resource, username, password). A single
    /// semaphore serializes creation and refresh, so concurrent callers for the same key share one
    /// session.
    /// </summary>
    private sealed class AuthorizationSession : IDisposable
    {
        private readonly Channel _Channel;
        private IAuthorizationSession? _DefaultLocalSession;
        private readonly Dictionary<string, IAuthorizationSession> _LocalSessions = [];
        private readonly Dictionary<(string Resource, string Username, string Password), IAuthorizationSession>
            _Sessions = new();
        private readonly SemaphoreSlim _Lock = new(1, 1);

        public AuthorizationSession(Channel channel)
        {
            _Channel = channel;
        }

        /// <summary>
        /// Takes the session's fresh token but forces a refresh if it expires within a minute.
        /// Example: a token valid for 30 more seconds gives now + 60 s &gt; ValidTo, so the session
        /// refreshes and the new current token is returned.
        /// </summary>
        private async Task<AccessToken> GetAccessTokenFromSession(IAuthorizationSession session,
            CancellationToken cancellation)
        {
            var accessToken = await session.GetFreshAccessTokenAsync(cancellation);
            if (DateTime.UtcNow + TimeSpan.FromMinutes(1.0) > accessToken.ValidTo)
            {
                await session.ForceRefreshAccessTokenAsync(cancellation);
                accessToken = session.GetCurrentAccessToken();
            }

            return accessToken;
        }

        public async Task<AccessToken> GetFreshToken(AuthorizationSessionFactory factory, string? resource,
            CancellationToken cancellation = default)
        {
            await _Lock.WaitAsync(cancellation);
            try
            {
                if (resource is not null)
                {
                    if (!_LocalSessions.ContainsKey(resource))
                    {
                        // The delegate handed to the factory captures this call's resource and
                        // cancellation token.
                        var session = await factory.CreateRefreshJwtAsync(_ =>
                            _Channel.LocalAuthentication(resource, cancellation));
                        _LocalSessions.Add(resource, session);
                    }

                    return await GetAccessTokenFromSession(_LocalSessions[resource], cancellation);
                }
                else
                {
                    // A null resource cannot be a key of _LocalSessions, so it has its own slot.
                    if (_DefaultLocalSession is null)
                    {
                        var session = await factory.CreateRefreshJwtAsync(_ =>
                            _Channel.LocalAuthentication(null, cancellation));
                        _DefaultLocalSession = session;
                    }

                    return await GetAccessTokenFromSession(_DefaultLocalSession, cancellation);
                }
            }
            finally
            {
                _Lock.Release();
            }
        }

        public async Task<AccessToken> GetFreshToken(AuthorizationSessionFactory factory, string? resource,
            string username, string password,
            CancellationToken cancellation = default)
        {
            await _Lock.WaitAsync(cancellation);
            try
            {
                // A changed password yields a new key and a new session; the earlier session stays
                // cached until Dispose.
                var Key = (resource, username, password);

                if (!_Sessions.ContainsKey(Key))
                {
                    var session = await factory.CreateRefreshJwtAsync(_ =>
                        _Channel.CredentialsAuthentication(resource, username, password, cancellation));
                    _Sessions.Add(Key, session);
                }

                var accessToken = await GetAccessTokenFromSession(_Sessions[Key], cancellation);
                return accessToken;
            }
            finally
            {
                _Lock.Release();
            }
        }


        /// <summary>
        /// Disposes every cached session and the semaphore, so GetFreshToken must not be called
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            _DefaultLocalSession?.Dispose();

            foreach (var session in _LocalSessions.Values)
            {
                session.Dispose();
            }
            _LocalSessions.Clear();

            foreach (var session in _Sessions.Values)
            {
                session.Dispose();
            }

            _Sessions.Clear();
            _Lock.Dispose();
        }
    }

    /// <summary>
    /// Created in the constructor and disposed together with the channel.
    /// </summary>
    private readonly AuthorizationSession _Authorization;


    /// <summary>
    /// Request access token (with resource) for the service (or for data integration service when resource is not set).
    /// </summary>
    public async Task<AccessToken?> RequestAccessToken(string? resource, CancellationToken cancellation)
    {
        // Session-based counterpart of RequestToken: same credential rules and null result, but
        // tokens come from cached, auto-refreshed sessions instead of a single request.
        AccessToken? token = null;

        try
        {
            if (!_target["Authorization"].Contains("DataIntegrationService"))
            {
                // Operation should be deligated to the called code
                _logger.LogDebug("[{HandlerScope}] Refuse to request token for {Resource}: no credentials provided",
                    _handlerScope,
                    resource);

                return token;
            }

            var authorization = _target["Authorization"]["DataIntegrationService"];

            string clientId = authorization["Product"].Get<string>();
            var user = authorization["User"];

            _idClient ??= await GetIdentityClient(clientId, cancellation);

            // Built from the identity client, so it has to follow the line above; it is created
            // once and reused.
            _SessionFactory ??= new AuthorizationSessionFactory(_idClient);

            if (user.Contains("Special"))
            {
                _logger.LogDebug("[{HandlerScope}] Requesting token for {Resource} on behalf of local user...",
                    _handlerScope,
                    resource);

                token = await _Authorization.GetFreshToken(_SessionFactory, resource, cancellation);
                return token;
            }

            string username = user["Name"].Get<string>();
            string password = user["Password"].Get<string>();

            _logger.LogDebug("[{HandlerScope}] Requesting token for {Resource} with {Username} credentials...",
                _handlerScope,
                resource,
                username);

            token = await _Authorization.GetFreshToken(_SessionFactory, resource, username, password,
                cancellation);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "[{HandlerScope}] Unable to retrieve token for {Resource}",
                _handlerScope,
                resource);
            throw;
        }

        return token;
    }

    private sealed class DateTimeProvider : IDateTimeProvider
    {
        public DateTime GetNowUtc() => DateTime.UtcNow;
    }

    #endregion

    /// <summary>
    /// Values are matched by name against the target's Section entry.
    /// </summary>
    public enum Product
    {
        BackupServer,
        EnterpriseManager
    }

    /// <summary>
    /// Parses the target's Section on every access and throws NotSupportedException for anything
    /// that is not a product. Enum.TryParse is case-sensitive here and also accepts numeric
    /// strings, e.g. "1" gives EnterpriseManager.
    /// </summary>
    public Product TargetProduct
    {
        get
        {
            if (!Enum.TryParse(_target["Section"].Get<string>(), out Product outProduct))
                throw new NotSupportedException("Not supported product");
            return outProduct;
        }
    }

    private readonly global::Cyleno.DM.Requester.Target.Target _target;
    private readonly ILogger _logger;

    /// <summary>
    /// Lazily cached hash of the target tree, so the target is expected not to change after first
    /// use.
    /// </summary>
    private int? _hash;

    /// <summary>
    /// Identity client, session factory, initial token and gRPC channel are all created lazily by
    /// ConnectAsync or the token methods and released in Dispose.
    /// </summary>
    private IIdentityClient? _idClient;
    private AuthorizationSessionFactory? _SessionFactory;
    private SuccessfulTokenResponse? _token;
    private GrpcChannel? _clientChannel;

    /// <summary>
    /// Address passed to ChannelBase: loopback for local targets, otherwise the remote address with
    /// IPv6 literals bracketed.
    /// </summary>
    static string TargetAddress(global::Cyleno.DM.Requester.Target.Target target)
    {
        if (!RequestExtension.IsRemote(target, out var address))
            return "127.0.0.1";

        return FixIpv6(address!);
    }

    public Channel(global::Cyleno.DM.Requester.Target.Target target, ILogger? logger = null) : base(TargetAddress(target))
    {
        // Actual target address should be specified in `base` constructor, otherwise `GrpcChannel` is not happy
        _target = target;
        // Falls back to a no-op logger, so logging calls never need null checks.
        _logger = logger ?? NullLogger.Instance;
        _Authorization = new AuthorizationSession(this);
    }

    private int Hash => _hash ??= _target.ToTree().GetHashCode();

    public bool Invalidated { get; set; }

    /// <summary>
    /// Host and port appear in the message only for remote targets.
    /// </summary>
    private void TryLogConnectAttempt()
    {
        if (RequestExtension.IsRemote(_target, out _))
        {
            _logger.LogDebug("[{HandlerScope}] Connecting to remote gRPC at '{Target}:{Port}'...",
                _handlerScope,
                Target,
                Port);
        }
        else
        {
            _logger.LogDebug("[{HandlerScope}] Connecting to local gRPC...",
                _handlerScope);
        }
    }

    private void LogExceptionMessage(Exception ex)
    {
        if (RequestExtension.IsRemote(_target, out _))
        {
            _logger.LogWarning(ex, "[{HandlerScope}] Unable to connect to remote gRPC at '{Target}:{Port}'",
                _handlerScope,
                Target,
                Port);
        }
        else
        {
            _logger.LogWarning(ex, "[{HandlerScope}] Unable to connect to local gRPC",
                _handlerScope);
        }
    }

    /// <summary>
    /// Authenticate to Identity service & perform starting request to the DIS server
    /// </summary>
    public async Task ConnectAsync(CancellationToken cancellation)
    {
        // Each of token and channel is created only while null. The token must come first, so
        // CreateChannel builds an authorized channel. If RequestToken returns null, the channel is
        // still created unauthorized, and later calls retry only the token while keeping that
        // channel.
        if (_token == null || _clientChannel == null)
        {
            TryLogConnectAttempt();
        }

        try
        {
            _token ??= await RequestToken(null, cancellation);

            _clientChannel ??= CreateChannel();
        }
        catch (Exception ex)
        {
            // Logs with remote or local context, then rethrows; any field set before the failure
            // stays set.
            LogExceptionMessage(ex);
            throw;
        }
    }

    [Obsolete("Transitional DIS is deprecated")]
    public virtual Metadata Headers => [];

    /// <summary>
    /// Two channels are equal when they are the same instance or their target trees match, with the
    /// cached hash checked first as a quick reject.
    /// </summary>
    public override bool Equals(object? obj)
    {
        if (obj is not Channel channel)
            return false;

        if (this == channel)
            return true;

        return Hash == channel.Hash && _target.ToTree() == channel._target.ToTree();
    }

    public override int GetHashCode()
    {
        return Hash;
    }

    /// <summary>
    /// ChannelBase entry point used by generated gRPC clients; it only works after ConnectAsync has
    /// created the channel.
    /// </summary>
    public override CallInvoker CreateCallInvoker()
    {
        if (_clientChannel == null)
            throw new InvalidOperationException("Channel is not connected");

        return _clientChannel.CreateCallInvoker();
    }

    /// <summary>
    /// Revokes the refresh token before disposing the identity client that performs the revocation.
    /// The wait is synchronous, and any error is swallowed so disposal always continues.
    /// </summary>
    public void Dispose()
    {
        // If ID client is available - revoke current token
        try
        {
            if (_idClient != null)
            {
                if (_token?.RefreshToken != null)
                {
                    _idClient.RevokeRefreshTokenAsync(_token.RefreshToken, CancellationToken.None).Wait();
                }
            }
        }
        catch
        {
            // Do not throw during disposing
        }

        _token = null;

        // Nulling each field after disposal leaves a later ConnectAsync to rebuild it instead of
        // reusing a disposed object.
        _idClient?.Dispose();
        _idClient = null;

        _clientChannel?.Dispose();
        _clientChannel = null;

        _Authorization.Dispose();
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;
using Grpc.Core;
using Grpc.Core.Interceptors;
using MelneRio.TokenProvider;
using Serilog;

namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor;

/// <summary>
/// The Monitor's gRPC service as its accessors reach it: its host, port and certificate are the
/// MonitorGrpcHostname, MonitorGrpcPort and MonitorGrpcCertificate settings of the database (the Monitor
/// writes them as this service writes its own ReporterGrpc* settings). The channel trusts only that
/// certificate and presents the communication certificate, by which the Monitor knows this service. One
/// channel is shared by all accessors while the settings stay the same. A call carries the access token of
/// the request it serves (or the one it is given) as a bearer token; a call made for the service itself, or
/// outside any request, is authorized by the certificate alone.
/// </summary>
public abstract class BaseMonitorGrpcAccessor
{
    private static readonly object ChannelLock = new();
    private static (string Key, Channel Channel) _channel;
    private static readonly AsyncLocal<string> CallToken = new();

    private readonly ICurrentRequestContext _currentRequestContext;
    private readonly ICertProviderService _certProviderService;

    protected BaseMonitorGrpcAccessor(ICurrentRequestContext currentRequestContext, ICertProviderService certProviderService,
        IAccessTokenProvider tokenProvider)
    {
        _currentRequestContext = currentRequestContext;
        _certProviderService = certProviderService;
        TokenProvider = tokenProvider;
        Logger = LogProvider.GetLogger(GetType().Name);
    }

    protected ILogger Logger { get; }

    protected IAccessTokenProvider TokenProvider { get; }

    /// <summary>
    /// The shared channel to the Monitor, with the bearer token of the running call added to each request.
    /// </summary>
    protected CallInvoker GrpcChannelInst => GetChannel().Intercept(metadata =>
    {
        if (!string.IsNullOrEmpty(CallToken.Value))
            metadata.Add("Authorization", $"Bearer {CallToken.Value}");
        return metadata;
    });

    /// <summary>
    /// Runs a Monitor call under the access token given, else under the current request's token (none when
    /// useServiceToken is set). A failed call is rethrown, or, when throwOnError is false, logged and
    /// answered with the default value.
    /// </summary>
    protected async Task<T> CallWithTokenAsync<T>(Func<Task<T>> call, string accessToken = null, bool throwOnError = true,
        bool useServiceToken = false)
    {
        var previous = CallToken.Value;
        CallToken.Value = accessToken ?? (useServiceToken ? null : TryGetRequestToken());
        try
        {
            return await call();
        }
        catch (Exception e) when (!throwOnError)
        {
            Logger.Warning(e, "Monitor call failed");
            return default;
        }
        finally
        {
            CallToken.Value = previous;
        }
    }

    private string TryGetRequestToken()
    {
        try
        {
            return _currentRequestContext.GetAccessToken();
        }
        catch (Exception e)
        {
            // Outside a web request there is no request to take a token from.
            Logger.Verbose(e, "No request access token");
            return null;
        }
    }

    private Channel GetChannel()
    {
        Dictionary<string, string> settings;
        using (var context = new ReporterDbContext(DbPriority.High))
        {
            var keys = new[] { "MonitorGrpcHostname", "MonitorGrpcPort", "MonitorGrpcCertificate" };
            settings = context.CommonSettings.Where(s => keys.Contains(s.Key)).ToDictionary(s => s.Key, s => s.Value);
        }

        string Setting(string key) => settings.TryGetValue(key, out var value) && !string.IsNullOrEmpty(value)
            ? value
            : throw new InvalidOperationException($"{key} setting value not found");

        var host = Setting("MonitorGrpcHostname");
        var port = int.Parse(Setting("MonitorGrpcPort"));
        var certPem = Setting("MonitorGrpcCertificate");
        var key = $"{host}:{port}:{certPem}";

        lock (ChannelLock)
        {
            if (_channel.Key == key)
                return _channel.Channel;

            using var cert = _certProviderService.GetOrCreateCommunicationCert();
            var credentials = new SslCredentials(certPem, new KeyCertificatePair(_certProviderService.GetCertPem(cert), _certProviderService.GetCertKey(cert)));
            var previous = _channel.Channel;
            _channel = (key, new Channel(host, port, credentials));
            previous?.ShutdownAsync();
            Logger.Info($"Monitor gRPC channel: {host}:{port}");
            return _channel.Channel;
        }
    }
}

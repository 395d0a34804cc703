/*
 * Runs the WinAuth web API as a service that can be started and stopped over a parent Autofac
 * scope. Start builds a web host whose container comes from that scope, begins hosting, and blocks
 * until startup finishes or faults. Stop cancels the start token, stops and disposes the host, and
 * clears it so Start can run again. A non-null host field marks the service as running. On Windows
 * the host uses HTTP.sys with NTLM and Negotiate chosen by settings; elsewhere Kestrel listens on
 * loopback with a Negotiate handler and a /winauth path base.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Serilog;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.WebApiService.Providers;
using Cyleno.StructuredLogging;
using System.Net;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Cyleno.Reporter.WinAuthService;

public class ReporterWinAuthService : IWinAuthService, IDisposable
{
    private static readonly Serilog.ILogger Log = LogProvider.GetLogger();
    private readonly ILifetimeScope _baseLifetimeScope;

    private IWebHost _webHostInstance;
    private CancellationTokenSource _webServiceCancellationTokenSource;

    public ReporterWinAuthService(ILifetimeScope baseLifetimeScope)
    {
        _baseLifetimeScope = baseLifetimeScope;
    }

    public void Start()
    {
        if (_webHostInstance != null)
        {
            throw new InvalidOperationException("Service is already running");
        }

        _webServiceCancellationTokenSource = new CancellationTokenSource();

        _webHostInstance = BuildWebHost();

        // ContinueWith runs whether StartAsync succeeds or faults, so the completion source always
        // receives the finished start task. Reading Result blocks this thread until startup ends
        // without throwing the start error itself; the fault is inspected below instead.
        var waitTaskSrc = new TaskCompletionSource<Task>();
        _webHostInstance.StartAsync(_webServiceCancellationTokenSource.Token).
        ContinueWith(task => waitTaskSrc.SetResult(task)).Forget(Log);

        var task = waitTaskSrc.Task.Result;
        // On a fault the host field stays set, so a later Start throws "already running" until
        // Stop has run.
        if (task.IsFaulted)
        {
            throw new InvalidOperationException("Failed to start WinAuth service", task.Exception);
        }
    }

    public void Stop()
    {
        // The token was handed to StartAsync, so cancelling first aborts a start that is still
        // pending.
        _webServiceCancellationTokenSource?.Cancel();
        if (_webHostInstance == null)
        {
            return;
        }

        try
        {
            // Stop errors are only logged, so disposal and the reset below still happen.
            _webHostInstance.StopAsync(CancellationToken.None).GetAwaiter().GetResult();
        }
        catch (Exception ex)
        {
            Log.Error(ex, (string)null);
        }

        _webHostInstance.Dispose();
        // Clearing the field lets a later Start pass its running check.
        _webHostInstance = null;
    }

    /// <summary>
    /// Dispose releases the host without calling StopAsync, so Stop is the path for a graceful
    /// shutdown.
    /// </summary>
    public void Dispose()
    {
        _webHostInstance?.Dispose();
        _webServiceCancellationTokenSource?.Dispose();
    }

    private IWebHost BuildWebHost()
    {
        // The registered factory builds the host's container from _baseLifetimeScope, so
        // controllers can resolve services registered there.
        var result = new WebHostBuilder()
            .ConfigureServices(s => s.AddSingleton<IServiceProviderFactory<IServiceCollection>>(
                new AutofacChildScopeProviderFactory(_baseLifetimeScope)))
            .ConfigureLogging(logging =>
            {
                // Default providers are removed so host logs reach only the Serilog logger, from
                // Information upward.
                logging.ClearProviders();
                logging.AddProvider(new MsLoggingProvider(Log));
                logging.SetMinimumLevel(LogLevel.Information);
            });

        // HTTP.sys exists only on Windows; elsewhere the same pipeline runs on Kestrel, on the
        // loopback address and the same ports, under the same /winauth prefix.
        if (!OperatingSystem.IsWindows())
        {
            return UseKestrel(result).UseStartup<ReporterWinAuthServiceStartup>().Build();
        }

        return result
            .UseHttpSys(options =>
            {
                options.AllowSynchronousIO = false;
                
                // Schemes start at None and each enabled setting ORs one in; with both settings
                // off the set stays None while anonymous access is still refused.
                var authSchema = Microsoft.AspNetCore.Server.HttpSys.AuthenticationSchemes.None;
                if (SelvoVio.ReporterSettings.EnableNtlm)
                    authSchema |= Microsoft.AspNetCore.Server.HttpSys.AuthenticationSchemes.NTLM;
                if (SelvoVio.ReporterSettings.EnableNegotiate)
                    authSchema |= Microsoft.AspNetCore.Server.HttpSys.AuthenticationSchemes.Negotiate;
                
                options.Authentication.Schemes = authSchema;
                options.Authentication.AllowAnonymous = false;
                // Null leaves HTTP.sys without a connection limit.
                options.MaxConnections = null;
                // 30,000,000 bytes, the same body limit the Kestrel path sets.
                options.MaxRequestBodySize = 30000000;
                options.Timeouts.HeaderWait = (TimeSpan)SelvoVio.ReporterSettings.WebApiTimeout;
                options.Timeouts.DrainEntityBody = (TimeSpan)SelvoVio.ReporterSettings.WebApiTimeout;
                options.Timeouts.EntityBody = (TimeSpan)SelvoVio.ReporterSettings.WebApiTimeout;
                options.Timeouts.IdleConnection = (TimeSpan)SelvoVio.ReporterSettings.WebApiTimeout;
                // HTTPS is always registered on every host name under /winauth; plain HTTP is
                // added only when enabled or while debugging.
                options.UrlPrefixes.Add($"https://*:{SelvoVio.ReporterSettings.WebApiHttpsPort}/winauth");
                if (SelvoVio.ReporterSettings.EnableHttp || Cyleno.Reporter.Settings.DebugChecker.IsDebugging)
                    options.UrlPrefixes.Add($"http://*:{SelvoVio.ReporterSettings.HTTPPort}/winauth");
            })
            .UseStartup<ReporterWinAuthServiceStartup>()
            .Build();
    }

    /// <summary>
    /// Kestrel in place of HTTP.sys: the HTTPS port takes the certificate bound to it (as HTTP.sys
    /// does), Windows logins come from the Negotiate handler under HTTP.sys's scheme name, and the
    /// /winauth prefix of the URL reservation becomes the path base.
    /// </summary>
    private IWebHostBuilder UseKestrel(IWebHostBuilder builder)
    {
        var httpsPort = SelvoVio.ReporterSettings.WebApiHttpsPort;
        var certificate = _baseLifetimeScope.Resolve<ICertProviderService>().TryGetBindedCert(new IPEndPoint(IPAddress.Any, httpsPort));

        return builder
            .UseKestrel(options =>
            {
                options.AllowSynchronousIO = false;
                options.Limits.MaxRequestBodySize = 30000000;
                options.Limits.KeepAliveTimeout = (TimeSpan)SelvoVio.ReporterSettings.WebApiTimeout;
                options.Limits.RequestHeadersTimeout = (TimeSpan)SelvoVio.ReporterSettings.WebApiTimeout;
                if (SelvoVio.ReporterSettings.EnableHttp || Cyleno.Reporter.Settings.DebugChecker.IsDebugging)
                    options.Listen(IPAddress.Loopback, SelvoVio.ReporterSettings.HTTPPort);
                // Both listeners bind to loopback only, so only local clients can connect on this
                // path.
                options.Listen(IPAddress.Loopback, httpsPort, listen => listen.UseHttps(certificate));
            })
            .ConfigureServices(services =>
            {
                // The scheme is named "Windows" to match the scheme name HTTP.sys gives its
                // authenticated users.
                services.AddAuthentication().AddNegotiate("Windows", _ => { });
                services.AddSingleton<IStartupFilter>(new PathBaseStartupFilter("/winauth"));
            });
    }

    /// <summary>
    /// UsePathBase runs before the rest of the pipeline, so the prefix moves from Path to PathBase
    /// before routing; for example, a POST to /winauth becomes Path "" with PathBase "/winauth" and
    /// matches the controller's empty route.
    /// </summary>
    private sealed class PathBaseStartupFilter(string pathBase) : IStartupFilter
    {
        public Action<IApplicationBuilder> Configure(Action<IApplicationBuilder> next)
        {
            return app =>
            {
                app.UsePathBase(pathBase);
                next(app);
            };
        }
    }
}

/*
 * Hosts the reporting Web API in an ASP.NET Core web host, on HTTP.sys under Windows and on
 * Kestrel elsewhere, with services resolved through a provider factory built from the supplied
 * Autofac lifetime scope. The constructor works out the public HTTPS Uri and looks up the
 * certificate bound to the HTTPS port. Start builds the host, blocks until it has started, then
 * exposes the SignalR NotificationHub context through HubContext. Stop cancels, stops and disposes
 * the host and clears it, so Start can be called again.
 */
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Server.HttpSys;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Serilog;
using SelvoVio;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Settings;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.WebApiService.Notifications;
using Cyleno.Reporter.WebApiService.Providers;
using Cyleno.StructuredLogging;
using ILogger = Serilog.ILogger;

namespace Cyleno.Reporter.WebApiService
{
    public class ReporterWebApiService : IReporterWebService, IDisposable
    {
        private readonly ILifetimeScope _baseLifetimeScope;
        private readonly ICertProviderService _certProvider;
        /// <summary>
        /// Non-null while a host exists; Start refuses to run again until Stop resets it to null.
        /// </summary>
        private IWebHost _webHostInstance;

        /// <summary>
        /// A new source is created on each Start, passed to StartAsync and cancelled by Stop.
        /// </summary>
        private CancellationTokenSource _webServiceCancellationTokenSource;
        
        private ILogger Log { get; } = LogProvider.GetLogger();

        public ReporterWebApiService(ILifetimeScope baseLifetimeScope, ICertProviderService certProvider)
        {
            _baseLifetimeScope = baseLifetimeScope;
            _certProvider = certProvider;
            
            // A configured name that is empty falls through to the detected machine name.
            var host = ReporterSettings.LocalMachineName.EmptyToNull() ?? HostNameUtils.GetLocalMachineName();
            var port = ReporterSettings.WebApiHttpsPort;

            Uri = new UriBuilder("https", host, port).Uri;
            // May be null; construction still succeeds and the missing certificate only fails
            // Start.
            ServerCert = _certProvider.TryGetBindedCert(new IPEndPoint(IPAddress.Any, port));
            
            // Set here so it is in place before Start builds the host.
            AppContext.SetSwitch("Microsoft.AspNetCore.Server.Kestrel.EnableWindows81Http2", true);
        }

        public static string Name => "Cyleno ONE Reporting Service";
        public Uri Uri { get; }
        public X509Certificate2 ServerCert { get; }
        /// <summary>
        /// Assigned by Start after the host has started.
        /// </summary>
        public IHubContextWrapper HubContext { get; set; }
        public IWebServiceLocker Locker { get; } = new WebServiceLocker();

        public void Start()
        {
            if (_webHostInstance != null)
            {
                throw new InvalidOperationException("Service is already running");
            }

            _webServiceCancellationTokenSource = new CancellationTokenSource();

            // The token source already exists at this point, but no host has been built.
            if (ServerCert == null)
            {
                throw new InternalErrorException(
                        "Failed to start Web API server. " + $"Cannot find certificate binded to port {ReporterSettings.WebApiHttpsPort}", 500);
            }

            Log.Info("Using certificate:\r\n" + ServerCert.CertToString(2));

            _webHostInstance = BuildWebHost();

            // Carries the finished start task itself, so a fault in StartAsync is not thrown by
            // the continuation.
            TaskCompletionSource<Task> waitTaskSrc = new TaskCompletionSource<Task>();

            _webHostInstance.StartAsync(_webServiceCancellationTokenSource.Token).ContinueWith(task => waitTaskSrc.SetResult(task)).Forget(Log);
            
            // Result blocks the calling thread until StartAsync has completed, whether it
            // succeeded or failed.
            Task executeTask = waitTaskSrc.Task.Result;

            // Looked up before the fault check, so HubContext is replaced even when startup
            // failed.
            var notificationsHub = _webHostInstance.Services.GetService<IHubContext<NotificationHub>>();
            HubContext = new HubContextWrapper(notificationsHub);

            // On failure the host stays assigned, so another Start throws until Stop has run.
            if (executeTask.IsFaulted)
            {
                throw new InvalidOperationException("Web service start failed", executeTask.Exception);
            }
        }

        public void Stop()
        {
            // Null-conditional, so calling Stop before any Start does nothing.
            _webServiceCancellationTokenSource?.Cancel();

            if (_webHostInstance != null)
            {
                // A failed stop is only logged, so the host is still disposed and cleared below.
                try
                {
                    _webHostInstance.StopAsync(CancellationToken.None).GetAwaiter().GetResult();
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }

                _webHostInstance.Dispose();
                // Clearing the field is what lets Start succeed again.
                _webHostInstance = null;
            }
        }

        public void Dispose()
        {
            // Disposes the host directly, without the StopAsync step that Stop performs.
            _webHostInstance?.Dispose();
            _webServiceCancellationTokenSource?.Dispose();
        }
        
        private IWebHost BuildWebHost()
        {
            var builder = new WebHostBuilder()
                .ConfigureServices(s => s.AddSingleton<IServiceProviderFactory<IServiceCollection>>(
                    new AutofacChildScopeProviderFactory(_baseLifetimeScope)))
                .ConfigureLogging(logging =>
                {
                    // Default providers are removed so all framework logging goes through the
                    // Serilog logger.
                    logging.ClearProviders();
                    logging.AddProvider(new MsLoggingProvider(Log));
                    // DetailedLogging lowers the minimum level to Trace; otherwise Information and
                    // above are logged.
                    logging.SetMinimumLevel(CommonSettings.DetailedLogging ? LogLevel.Trace : LogLevel.Information);
                });

            // HTTP.sys exists only on Windows; elsewhere the same pipeline runs on Kestrel, on the
            // loopback address and the same ports.
            if (!OperatingSystem.IsWindows())
            {
                return builder.UseKestrel(UseKestrelEndpoints).UseStartup<ReporterWebApiServiceStartup>().Build();
            }

            builder = builder
                .UseHttpSys(options =>
                {
                    options.AllowSynchronousIO = false;
                    options.Authentication.Schemes = Microsoft.AspNetCore.Server.HttpSys.AuthenticationSchemes.None;
                    options.Authentication.AllowAnonymous = true;
                    // Null means no connection limit unless a positive MaxConnections setting
                    // replaces it below.
                    options.MaxConnections = null;
                    options.MaxRequestBodySize = ReporterSettings.MaxUploadFileSizeBytes;
                    options.Timeouts.HeaderWait = ReporterSettings.WebApiTimeout;
                    options.Timeouts.DrainEntityBody = ReporterSettings.WebApiTimeout;
                    options.Timeouts.EntityBody = ReporterSettings.WebApiTimeout;
                    options.Timeouts.IdleConnection = ReporterSettings.WebApiTimeout;

                    options.Http503Verbosity = Http503VerbosityLevel.Limited;

                    // Settings of zero or less leave the HTTP.sys defaults in place for accepts,
                    // connections and queue limit.
                    if (ReporterSettings.MaxAccepts > 0)
                    {
                        options.MaxAccepts = ReporterSettings.MaxAccepts;
                    }

                    if (ReporterSettings.MaxConnections > 0)
                    {
                        options.MaxConnections = ReporterSettings.MaxConnections;
                    }

                    if (ReporterSettings.RequestQueueLimit > 0)
                    {
                        options.RequestQueueLimit = ReporterSettings.RequestQueueLimit;
                    }

                    // Plain HTTP is added only when enabled or under a debugger; HTTPS is always
                    // registered.
                    if (ReporterSettings.EnableHttp || DebugChecker.IsDebugging)
                    {
                        options.UrlPrefixes.Add("http://*:" + ReporterSettings.HTTPPort);
                    }

                    options.UrlPrefixes.Add("https://*:" + ReporterSettings.WebApiHttpsPort);
                })
                .UseStartup<ReporterWebApiServiceStartup>();
            
            return builder.Build();
        }

        /// <summary>
        /// Kestrel listens only on the loopback address and takes ServerCert directly. Start has
        /// already rejected a null certificate before this runs.
        /// </summary>
        private void UseKestrelEndpoints(Microsoft.AspNetCore.Server.Kestrel.Core.KestrelServerOptions options)
        {
            options.AllowSynchronousIO = false;
            options.Limits.MaxRequestBodySize = ReporterSettings.MaxUploadFileSizeBytes;
            options.Limits.KeepAliveTimeout = ReporterSettings.WebApiTimeout;
            options.Limits.RequestHeadersTimeout = ReporterSettings.WebApiTimeout;

            // A setting of zero or less leaves Kestrel's default connection limit.
            if (ReporterSettings.MaxConnections > 0)
            {
                options.Limits.MaxConcurrentConnections = ReporterSettings.MaxConnections;
            }

            if (ReporterSettings.EnableHttp || DebugChecker.IsDebugging)
            {
                options.Listen(IPAddress.Loopback, ReporterSettings.HTTPPort);
            }

            options.Listen(IPAddress.Loopback, ReporterSettings.WebApiHttpsPort, listen => listen.UseHttps(ServerCert));
        }
    }
}

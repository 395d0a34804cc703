/*
 * Builds the generic host that runs the internal web API and links it to the application's main
 * service provider. CreateWebHost sets the shared Log logger and registers factories that forward
 * each listed service to the parent provider. It also loads the JSON configuration files from the
 * base directory, sets up Kestrel endpoints and hands the pipeline to Startup. The host is
 * returned built but not started.
 */
using System;
using System.IO;
using System.Net;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Maintenance;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.AsyncTasks;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Exceptions;
using Cyleno.Reporter.CachingService.Logging;
using Cyleno.Reporter.CachingService.WebApi.Framework;

namespace Cyleno.Reporter.CachingService.WebApi.svc;

internal sealed class CInternalApiWebHostCreator : IWebApiHostCreator
{
    private readonly IWebApiCertificateProvider _certificateProvider;
    private readonly IOptions<WebApiHostConfiguration> _options;
    private readonly ILoggerProvider _loggerProvider;
    private readonly IServiceProvider _parentServiceProvider;

    public CInternalApiWebHostCreator(IWebApiCertificateProvider certificateProvider, IOptions<WebApiHostConfiguration> options, ILoggerProvider loggerProvider, IServiceProvider parentServiceProvider)
    {
        // Only the certificate provider is null-checked, since the HTTPS listener cannot be
        // created without it.
        _certificateProvider = certificateProvider ?? throw new ArgumentNullException(nameof(certificateProvider));
        _options = options;
        _loggerProvider = loggerProvider;
        _parentServiceProvider = parentServiceProvider;
    }

    public IHost CreateWebHost()
    {
        var logger = _loggerProvider.CreateLogger("CInternalApiWebService");
        // The static logger is set before the host is built, so Log calls made during startup
        // already reach the provider.
        Log.LoggerInstance = logger;
        // UseConfiguration adds the JSON files from GetConfig to the web host's settings. The
        // shutdown timeout of int.MaxValue milliseconds, about 24.8 days, lets shutdown wait
        // practically without limit for running work.
        var host = Host.CreateDefaultBuilder()
                       .ConfigureLogging(builder => builder.AddProvider(_loggerProvider))
                       .ConfigureWebHostDefaults(webBuilder =>
                        {
                            webBuilder.ConfigureServices(sp =>
                            {
                                // This instance is fetched from the parent immediately while
                                // services are configured, whereas the factory registrations below
                                // call the parent only when they are resolved.
                                sp.AddSingleton(_parentServiceProvider.GetService<IReporterAuthorizationManager>());
                                // Transient factories ask the parent provider on every resolution,
                                // so the parent's own registration decides whether the same
                                // instance comes back. Singleton factories are called once and
                                // their result is cached by this host's container.
                                sp.AddTransient(i => _parentServiceProvider.GetService<IRepositoryFactory>());
                                sp.AddTransient(o => _parentServiceProvider.GetService<IDatabaseUpdater>());
                                sp.AddSingleton(p => _parentServiceProvider.GetService<IMaintenanceManager>());
                                sp.AddSingleton(x => _certificateProvider);
                                sp.AddTransient(@as => _parentServiceProvider.GetService<ExternallyOwned<ITaskManager>>());
                                sp.AddTransient(by => _parentServiceProvider.GetService<ExternallyOwned<IAsyncTaskManager>>());
                                sp.AddTransient(@do => _parentServiceProvider.GetService<IInstantCollector>());
                                sp.AddTransient(id => _parentServiceProvider.GetService<IExceptionTransformer>());
                            }).UseConfiguration(GetConfig())
                                .ConfigureKestrel(options =>
                                {
                                    SetKestrelSettings(options);
                                })
                              .UseStartup<Startup>().UseShutdownTimeout(TimeSpan.FromMilliseconds(int.MaxValue)).UseIISIntegration().CaptureStartupErrors(true);
                        })
                       .Build();

        return host;
    }

    private void SetKestrelSettings(KestrelServerOptions options)
    {
        IWebApiServiceSettings optionsValue = SWebApiServiceSettingsFactory.GetDefault();
        // Every endpoint is limited to HTTP/1.1.
        options.ConfigureEndpointDefaults(o => { o.Protocols = HttpProtocols.Http1; });

        // Leaves the Server header out of responses.
        options.AddServerHeader = false;
            
        // HTTPS listens on the configured address using the provided certificate; its port comes
        // from configuration, while the optional HTTP port comes from the service settings.
        var listenAddress = IPAddress.Parse(_options.Value.ListenAddress);
        // IPAddress.Parse above throws FormatException if ListenAddress is not an IP address
        // literal.
        options.Listen(listenAddress, _options.Value.HttpsPort, listenOptions =>
        {
            listenOptions.UseHttps(_certificateProvider.GetHttpsCertificate());
        });

        if (optionsValue.UseHttp)
        {
            // Plain HTTP is added on the same address only when UseHttp is set.
            options.Listen(listenAddress, (int) optionsValue.HttpPort);
        }
    }

    /// <summary>
    /// appsettings.json is required, so building fails if it is missing. appsettings.overrides.json
    /// is optional and, being added later, wins on duplicate keys. Both files reload on change and
    /// are read from the application base directory, not the working directory.
    /// </summary>
    private static IConfiguration GetConfig() =>
        new ConfigurationBuilder()
            .SetBasePath(AppDomain.CurrentDomain.BaseDirectory)
            .AddJsonFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appsettings.json"), false, true)
            .AddJsonFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appsettings.overrides.json"), true, true)
            .Build();
}

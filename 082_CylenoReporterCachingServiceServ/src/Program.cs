/*
 * Entry point that builds and runs the Windows service host. It loads configuration from
 * appsettings.json, an optional overrides file and environment variables, then sets up logging and
 * the web API. It registers the services, with ApplicationWorkflowService serving as both a
 * singleton and the hosted service. After building the host it installs an unhandled exception
 * logger and runs until the host stops. It returns 0 on a normal stop, or -1 if startup or running
 * throws.
 */
using System.Runtime.Versioning;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Authentication;
using Cyleno.Reporter.CachingService.Collector;
using Cyleno.Reporter.CachingService.Common.Exceptions;
using Cyleno.Reporter.CachingService.Common.Models.Abstract;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Maintenance;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.DataProtection;
using Cyleno.Reporter.CachingService.LogAdapter;
using Cyleno.Reporter.CachingService.Repository;
using Cyleno.Reporter.CachingService.Repository.Utils;
using Cyleno.Reporter.CachingService.ReporterClient;
using Cyleno.Reporter.CachingService.Resources;
using Cyleno.Reporter.CachingService.Service.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.WebApi;

namespace Cyleno.Reporter.CachingService.Service;

[SupportedOSPlatform("windows")]
public class Program
{
    public static async Task<int> Main(string[] args)
    {
        if (OperatingSystem.IsWindows())
        {
            EntropyRepository.InitializeCreateIfNotSet();
        }

        // failLogger stays null if logging setup fails, and the catch block then writes only to
        // the console.
        Action<Exception, string> failLogger = null;
        try
        {
            var configuration = GetConfiguration();

            var builder = Host.CreateApplicationBuilder(args);

            // Logging is set up before everything else, so failLogger exists for any later
            // failure.
            builder.InitializeLogging(configuration, out failLogger);
            builder.InitializeWebApi(configuration);

#pragma warning disable CA1416
            builder.Services.AddWindowsService(options =>
            {
                options.ServiceName = CommonResources.ServiceName;
            });
#pragma warning restore CA1416

            // Settings is bound to the whole configuration root, so option values follow the same
            // order of files and environment variables.
            builder.Services.Configure<Settings>(configuration);
            builder.Services.AddMemoryCache();
            builder.Services.AddSingleton<IExceptionTransformer, DbExceptionTransformer>();
            builder.Services.AddSingleton<IApiHashProvider, ApiHashProvider>();
            // The updater receives the same overrides path that GetConfiguration loads with
            // reloadOnChange.
            builder.Services.AddSingleton<ApplicationConfigurationUpdater>(_ => new ApplicationConfigurationUpdater(Path.Combine(AppDomain.CurrentDomain.BaseDirectory ?? string.Empty, "appsettings.overrides.json")));
            builder.Services.AddSingleton<IObservable<IApplicationWorkflowEvent>, ApplicationWorkflowServiceEventProvider>();
            builder.Services.AddSingleton<IMaintenanceManager, MaintenanceManager>();
            builder.Services.AddTransient<DatabaseHelper>();
            // The concrete type is registered as a singleton and resolved for AddHostedService, so
            // both uses share one instance.
            builder.Services.AddSingleton<ApplicationWorkflowService>();
            builder.Services.AddHostedService(sp => sp.GetRequiredService<ApplicationWorkflowService>());

            // These are scoped because ApplicationWorkflowService resolves them from a new scope
            // on each workflow iteration.
            builder.Services.AddScoped<ReporterConnectionService>();
            builder.Services.AddScoped<DatabaseConnectionService>();
            builder.Services.AddCachingServiceDbContext(configuration);
            builder.Services.AddDataProtectionServices();
            builder.Services.AddAuthenticationManagement(configuration);
            builder.Services.AddReporterClient(configuration);
            builder.Services.AddCollector(configuration);
            builder.Services.AddResourceManagement(configuration);

            builder.Services.AddTransient<IReporterRegistrationInfoRepository, ReporterRegistrationInfoRepository>();

            var host = builder.Build();
            // The handler is installed only after the host is built, because its logger comes from
            // the container.
            var logger = host.Services.GetRequiredService<ILogger<IUnhandledExceptionHandler>>();
            AppDomainUnhandledExceptionManager.SetHandler(new UnhandledExceptionLogger(logger));

            await host.RunAsync();
            return 0;
        }
        catch (Exception ex)
        {
            failLogger?.Invoke(ex, "Error during start service");
            Console.WriteLine(ex);
            // Pauses for a key press only when running interactively with a real console, so the
            // error stays visible. When the process runs as a Windows service, UserInteractive is
            // false and nothing blocks.
            if (Environment.UserInteractive && !Console.IsInputRedirected)
            {
                Console.ReadKey();
            }
            return -1;
        }
    }

    /// <summary>
    /// Later sources override earlier ones: environment variables beat the overrides file, which
    /// beats appsettings.json. appsettings.json is required, so if it is missing Build throws and
    /// Main returns -1.
    /// </summary>
    private static IConfiguration GetConfiguration()
    {
        var configuration = new ConfigurationBuilder()
            .SetBasePath(AppDomain.CurrentDomain.BaseDirectory!)
            .AddJsonFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory ?? string.Empty, "appsettings.json"), optional: false, reloadOnChange: true)
            .AddJsonFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory ?? string.Empty, "appsettings.overrides.json"), optional: true, reloadOnChange: true)
            .AddEnvironmentVariables()
            .Build();

        return configuration;
    }
}

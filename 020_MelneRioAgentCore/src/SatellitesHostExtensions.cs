/*
 * Sets up, builds and runs a satellite host. ConfigureSatellite must run first: it reads and saves
 * configuration eagerly and starts logging and metrics. It then registers callbacks that attach
 * the same configuration manager and choose clean-up or worker services. BuildSatelliteSafe and
 * RunSatelliteSafe turn failures into console output, a null host or exit code -1, and
 * TryGetLogger falls back to a discarding logger.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Configuration.Logging;
using MelneRio.Agent.Configuration.Utils;
using MelneRio.Agent.Core.CleanUp;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Core.Network;
using MelneRio.Agent.Core.Utils;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Models;
using Serilog;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace MelneRio.Agent.Core;

#nullable enable

public static class SatellitesHostExtensions
{
    public static IHostBuilder ConfigureSatellite<TOptions>(
        this IHostBuilder builder,
        SatelliteType satelliteType,
        string[] programArguments,
        Action<HostBuilderContext, IServiceCollection> configureServicesFunc,
        Action<HostBuilderContext, IServiceCollection> configureServicesForCleanUpFunc
    ) where TOptions : SatelliteConfig, new()
    {
        GlobalExceptionHandler.Register();
        var configManager = new AgentConfigurationManager(programArguments);

        // Always overwritten with the given type, while SatelliteId is filled only when empty,
        // from the agent id (AgentId.Empty if unparsable) and that type.
        configManager["SatelliteType:Value"] = satelliteType.Value;
        configManager.SetIfEmpty("SatelliteId:Value", new SatelliteId(configManager.GetAgentId(), satelliteType).Value);

        // Binding happens here, before the host exists, so logging setup and the save below use
        // these values; Get returns null when nothing binds.
        var options = configManager.Get<TOptions>() ?? throw new InvalidOperationException("Config is null");
        Console.WriteLine($"Config \"{configManager.ConfigFilename}\"");

        OneAgentLogProvider.InitLogsConfig(options.Logging, configManager, true);
        // Order matters: the logger is requested only after InitLogsConfig has run.
        GlobalExceptionHandler.SetLogger(OneAgentLogProvider.GetLogger(""));

        AgentMetrics.Init();

        configManager.SaveConfig(options);
        // The callbacks run later, during Build, and capture configManager, so one instance serves
        // as app configuration and as the IAgentConfigurationManager singleton. The logging filter
        // passes only levels above Information (Warning, Error, Critical) for entries it applies
        // to.
        return builder
            .ConfigureAppConfiguration((_, b) => 
                b.AddConfiguration(configManager)
            ).ConfigureCustomLogging()
            .ConfigureLogging(
                (c, l) => l.AddConfiguration(c.Configuration.GetSection("Logging")).AddSerilog()
                    .AddFilter(level => level > LogLevel.Information)
                    .AddConsole()
            ).ConfigureServices((c, s) =>
            {
               s.AddSingleton<IProcessIdProvider, ProcessIdProvider>();
               s.AddSingleton<IAgentConfigurationManager>(configManager);
               // Binding the base SatelliteConfig as well lets BuildSatelliteSafe read it without
               // knowing TOptions.
               s.Configure<SatelliteConfig>(c.Configuration);
               s.Configure<TOptions>(c.Configuration);
               s.Configure<LoggerConfig>(c.Configuration.GetSection("Logging"));

               // Exact, case-sensitive match of a whole argument, so --cleanup or --CleanUp=1
               // selects the normal worker registrations.
               if (programArguments.Contains("--CleanUp"))
               {
                  configureServicesForCleanUpFunc.Invoke(c, s);
                  s.AddHostedService<SatelliteCleanUpService>();
               }
               else
               {
                   configureServicesFunc.Invoke(c, s);
                   s.AddSingleton<ISatelliteToAgentClient, SatelliteToAgentClient>();
                   s.AddSingleton<ISatelliteWorkerContract, SatelliteWorkerContractService>();
                   s.AddSingleton<SatellitePeerIdProvider>();
               }
            });
    }

    public static IHost BuildSatelliteSafe(this IHostBuilder builder)
    {
        try
        {
            var host = builder.Build();
            var satelliteConfig = host.Services.GetService<IOptions<SatelliteConfig>>()
                                  ?? throw new InvalidOperationException("SatelliteConfig not found");

            // If the Connection section is missing, Connection is null and this throws, ending in
            // the catch below.
            if (satelliteConfig.Value.Connection.Enable == false)
            {
                Console.WriteLine("Satellite connection to Cyleno Analytics service is disabled");
            }

            return host;
        }
        catch (Exception e)
        {
            Console.WriteLine("Build failed: {0}", e.GetFullMessage());
            // Callers receive null on failure; given that null host, RunSatelliteSafe gets a
            // discarding logger and host.Start throws inside its try.
            return null!;
        }
    }
    
    public static ILogger TryGetLogger(this IHost host, string categoryName)
    {
        try
        {
            return (host.Services.GetService<ILoggerFactory>() ?? 
                    throw new InvalidOperationException("Failed to resolve ILoggerFactory service"))
                .CreateLogger(categoryName);
        }
        catch (Exception)
        {
            // Covers a missing factory and any throw, including from a null host, with a logger
            // that discards everything.
            return NullLogger.Instance;
        }
    }

    public static int RunSatelliteSafe(this IHost host)
    {
        var logger = host.TryGetLogger("Main");
        var op = logger.Operation();
        
        try
        {
            // The handler sets no e.Cancel, so stopping is left to other handlers of the event.
            Console.CancelKeyPress += (_, _) =>
            {
                Console.WriteLine("Shutting down...");
                logger.LogInformation("Shutting down...");
            };

            host.Start();

            Console.WriteLine(OneAgentConstants.ConsoleMessageOnStarted);
            logger.LogInformation(OneAgentConstants.ConsoleMessageOnStarted);

            // Blocks until the host stops; a normal stop returns 0, and any exception from
            // start-up or shutdown returns -1.
            host.WaitForShutdown();

            Console.WriteLine("Stopped");
            return 0;
        }
        catch (Exception ex)
        {
            op.SetErrorResult(ex, "Failed to start Cyleno Analytics service satellite: " + ex.GetFullMessage());

            Console.WriteLine($"{ex}");
            return -1;
        }
        finally
        {
            op?.Dispose();
        }
    }

    public static void AddCleanUpHandler<T>(this IServiceCollection s) where T : class, ISatelliteCleanUpHandler
    {
        // AddSingleton appends rather than replaces, so several handlers can be registered and
        // resolved together as IEnumerable<ISatelliteCleanUpHandler>.
        s.AddSingleton<ISatelliteCleanUpHandler, T>();
    }
}

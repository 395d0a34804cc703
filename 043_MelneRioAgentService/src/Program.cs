/*
 * Runs the agent process: it pins the working folder, reads the agent configuration, sets up
 * logging, loads a shared module, then builds a generic host that carries the configuration, the
 * log providers and the service registrations. Before the host starts, the registered configurator
 * prepares the agent and the satellite checker gets its validation switch. Console messages are
 * then hooked to the host's lifetime events, and Main waits until shutdown. The exit code is 0 on
 * a clean stop and 1 if anything inside the try block throws. The shared module is unloaded in
 * every path that reaches the finally block.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Hosting.WindowsServices;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Serilog;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Configuration.Logging;
using MelneRio.Agent.Configuration.Utils;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Utils;
using MelneRio.Agent.Discovery;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Security;
using MelneRio.Agent.Security.Config;
using MelneRio.Agent.Security.CylenoSentry;
using MelneRio.Agent.Satellites;
using MelneRio.Agent.Service.Configuration;
using MelneRio.Agent.Service.Configuration.Init;
using MelneRio.Agent.Service.Services;
using MelneRio.Agent.Service.Certificates;
using MelneRio.Agent.Service.Windows;

namespace MelneRio.Agent.Service
{
    class Program
    {
        static async Task<int> Main(string[] args)
        {
            // Runs first so console input mode changes apply before any output; the call is a
            // no-op when there is no console.
            ConsoleAdapter.DisableQuickEditMode();
            // Set working folder to agent location
            System.IO.Directory.SetCurrentDirectory(OneAgentConstants.ProcessFolder);

            // Registered before configuration and logging so that failures in those steps can
            // still reach the handler; the handler only gets a logger afterwards.
            GlobalExceptionHandler.Register();

            var configManager = new AgentConfigurationManager(args);
            var commonConfig = configManager.Get<CommonConfig>();
            // Logging is configured from the already-loaded common config, so later loggers,
            // including the one handed to the exception handler, share these settings.
            OneAgentLogProvider.InitLogsConfig(commonConfig.Logging, configManager, true);
            
            GlobalExceptionHandler.SetLogger(OneAgentLogProvider.GetLogger(string.Empty));

            var vsLogger = OneAgentLogProvider.GetLogger("CylenoSentry");
            // The folder may be unset, in which case null is passed through; the logger is created
            // first so load problems can be reported.
            CylenoSentryInitializer.TryLoadSharedCylenoSentry(commonConfig.Folders.SharedCylenoSentry?.ToString(), vsLogger);
            CylenoSentryInitializer.SetSentryLogger(vsLogger);

            AgentMetrics.Init();

            var hostBuilder = new HostBuilder()
                .ConfigureAppConfiguration((_, b) =>
                {
                    // The host reads the same configuration manager used above, so host options
                    // and the early logging setup see one source.
                    b.AddConfiguration(configManager);
                })
                .ConfigureCustomLogging()
                .ConfigureLogging((c, l) =>
                {
                    l.AddSerilog();

                    // Interactive runs log to the console and service runs log to the Windows
                    // event log; both branches keep only levels above Information, i.e. Warning
                    // and higher.
                    if (!WindowsServiceHelpers.IsWindowsService())
                    {
                        l.AddFilter(level => level > LogLevel.Information).AddConsole();
                    }
                    
                    if (WindowsServiceHelpers.IsWindowsService())
                    {
                        l.AddEventLog(s =>
                        {
                            s.SourceName = "Cyleno Analytics Service";
                            s.Filter = (s1, level) => level > LogLevel.Information;
                        });
                    }
                })
                .ConfigureServices((c, s) =>
                {
                    s.AddSingleton<IAgentConfigurationManager>(configManager);
                    // Binds the whole configuration to OneAgentConfig and only the "Folders"
                    // section to CommonFoldersConfig.
                    s.Configure<OneAgentConfig>(c.Configuration);
                    s.Configure<CommonFoldersConfig>(c.Configuration.GetSection("Folders"));

                    if (WindowsServiceHelpers.IsWindowsService())
                    {
                        // The custom lifetime replaces the default one only when running under the
                        // service control manager; the service name option below is set in both
                        // cases.
                        s.AddSingleton<IHostLifetime, WindowsServiceLifetimeExtended>();
                    }

                    s.Configure<WindowsServiceLifetimeOptions>(a =>
                    {
                        a.ServiceName = "Cyleno Universal Agent";
                    });

                    s.AddSingleton<IAgentHostCertificateThumbprintProvider, AgentHostRegistryInfoProvider>();
                    s.AddSingleton<AgentCertificateManagerFactory>();
                    // The manager is a single instance built once by its factory; the interface
                    // registration forwards to it, so both resolve the same object.
                    s.AddSingleton<AgentCertificateManager>(d => d.GetRequiredService<AgentCertificateManagerFactory>().Create());
                    s.AddSingleton<ICertificateManager>(d => d.GetRequiredService<AgentCertificateManager>());

                    s.AddSingleton<IAgentInitialConfigProviderFactory, AgentInitialConfigProviderFactory>();
                    s.AddSingleton<AgentConfigurator>();
                    // Same forwarding pattern: IAgentConfigurator and AgentConfigurator resolve to
                    // one shared instance.
                    s.AddSingleton<IAgentConfigurator>(d => d.GetRequiredService<AgentConfigurator>());

                    s.AddSingleton<ICylenoProductsDetector, MicroCollector>();
                    s.AddSingleton<IAgentStatusProvider, AgentStatusProvider>();
                    s.AddSingleton<IAgentHeartbeatSendingService, AgentHeartbeatSendingService>();
                    s.AddSingleton<IAgentContract, AgentContractService>();
                    s.AddSingleton<IProductsMonitoringService, ProductsMonitoringService>();

                    // These registrars add their own services to the same collection; later
                    // registrations of the same interface win when a single service is resolved.
                    AgentCoreIoc.RegisterServices(s);
                    AgentSecurityIoc.RegisterSecurityServicesForAgent(s);
                    CylenoSentryIoc.RegisterCylenoSentry(s);
                    WorkerAgentIoc.RegisterServices(s);
                    AgentServicesRegistrar.RegisterMainService(s, args);
                    AgentServicesRegistrar.RegisterAgentRemovalServices(s);

                    s.AddSingleton<IStorageFoldersProvider, StorageFolderProvider>();
                });

            // Stays 0 unless the try block throws; failures before this point are outside this
            // catch.
            var exitCode = 0;
            try
            {
                var host = hostBuilder.Build();

                var configurator = host.Services.GetRequiredService<IAgentConfigurator>();
                // Awaited before StartAsync so hosted services start only after the agent has been
                // configured; a failure here skips startup and returns 1.
                await configurator.ConfigureAgentAsync(CancellationToken.None);

                // Options are resolved only after the configurator has run, so the satellite
                // setting is read from the configuration as it stands at this point.
                var agentConfig = host.Services.GetRequiredService<IOptions<OneAgentConfig>>().Value;
                var satelliteChecker = host.Services.GetRequiredService<ICylenoSentrySatelliteChecker>();
                satelliteChecker.SetConfig(agentConfig.Satellites.DisableValidation);
                
                // Callbacks must be registered before StartAsync, otherwise the ApplicationStarted
                // notification would already have fired.
                RegisterConsoleInfoOutput(host);

                await host.StartAsync().ConfigureAwait(false);
                await host.WaitForShutdownAsync().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                exitCode = 1;
                // GetFullMessage(true) writes the whole message chain to the console, since the
                // host logger may not exist if Build failed.
                Console.WriteLine($"Failed: {e.GetFullMessage(true)}");
            }
            finally
            {
                try
                {
                    // Wrapped in its own try so an unload failure cannot replace the exit code or
                    // escape Main.
                    CylenoSentryInitializer.TryUnloadSharedCylenoSentry(vsLogger);
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"Failed to unload CylenoSentry. {ex.Message}");
                }
            }

            return exitCode;
        }

        private static void RegisterConsoleInfoOutput(IHost host)
        {
            // GetService instead of GetRequiredService, so a missing registration only skips the
            // ID and config-file lines.
            var cfgManager = host.Services.GetService<IAgentConfigurationManager>();
            if (cfgManager != null)
            {
                var commonCfg = cfgManager.Get<CommonConfig>();
                Console.WriteLine("Cyleno Analytics service ID: \"{0}\", mode: {1}", commonCfg?.AgentId, commonCfg?.AgentType);
                Console.WriteLine("Configuration file: \"{0}\"", commonCfg?.Config);
            }

            var lifetime = host.Services.GetRequiredService<IHostApplicationLifetime>();
            // Runs once the host has started all hosted services, so the satellite server's port
            // is known by then; the port line is printed only when the server is registered and
            // has a port.
            lifetime.ApplicationStarted.Register(() =>
            {
                var satelliteServer = host.Services.GetService<ISatelliteHostServer>();
                if (satelliteServer != null)
                {
                    if (satelliteServer.Port.HasValue)
                    {
                        Console.WriteLine("Cyleno Analytics service satellite port:{0}", satelliteServer.Port);
                    }
                }

                Console.WriteLine("Started");
                Console.WriteLine("Press CTRL+C to exit");
            });

            lifetime.ApplicationStopping.Register(() =>
            {
                Console.WriteLine("Shutting down...");
            });

            lifetime.ApplicationStopped.Register(() =>
            {
                Console.WriteLine("Stopped");
            });
        }
    }
}

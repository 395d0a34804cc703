/*
 * Starts the log analyzer satellite process by building a host with ConfigureSatellite, handing
 * the log analyzer its logger factory and running the host. Main returns -1 when the build gives
 * back no host, and otherwise returns the result of RunSatelliteSafe. RegisterServices adds every
 * service as a singleton, so the contract services, the scheduler and the controller each exist
 * once and share their state.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Configuration.Logging;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Core.Network;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.LogAnalyzer.Core;
using MelneRio.Agent.LogAnalyzer.Db;
using MelneRio.Agent.LogAnalyzer.Interface;
using MelneRio.Agent.LogAnalyzer.Scheduler;
using Serilog;

namespace MelneRio.Agent.LogAnalyzer
{
    internal class Program
    {
        private static async Task<int> Main(string[] args)
        {
            // The host is disposed only after RunSatelliteSafe returns.
            using (var host = new HostBuilder()
                .ConfigureSatellite<LogAnalyzerSatelliteConfig>(LogAnalyzerPackage.SatelliteType, args, RegisterServices, RegisterServicesForCleanUp)
                .BuildSatelliteSafe())
            {
                // A null host means the build failed, and the process exits with -1 without
                // running anything.
                if (host == null)
                {
                    return -1;
                }

                // Set before the host runs, so code that logs through LogAnalyzerLogProvider uses
                // the same factory as the agent.
                LogAnalyzerLogProvider.SetLoggerFactory(OneAgentLogProvider.LoggerFactory);

                return host.RunSatelliteSafe();
            }
        }


        private static void RegisterServices(HostBuilderContext context, IServiceCollection serviceCollection)
        {
            // Bound from the "LogAnalyzer" configuration section and read through IOptions by the
            // worker service and its TransferLogs jobs.
            serviceCollection.Configure<LogAnalyzerCoreSettings>(context.Configuration.GetSection("LogAnalyzer"));
            serviceCollection.AddSingleton<ILogAnalyzerMasterContract, LogAnalyzerMasterContractService>();
            serviceCollection.AddSingleton<ILogAnalyzerContract, LogAnalyzerContractService>();
            serviceCollection.AddSingleton<ILogAnalyzerWorkerContract, LogAnalyzerWorkerContractService>();
            // A single scheduler instance lets a job added by one contract call be found by id in
            // later calls.
            serviceCollection.AddSingleton<JobScheduler>();
            serviceCollection.AddSingleton<PackageStorageAdapter>();

            serviceCollection.AddSingleton<IHostedService, LogAnalyzerBackgroundService>();
            serviceCollection.AddSingleton<LogAnalyzerServiceController>();
            serviceCollection.AddSingleton2<IAgentWorkModeObserver, IAgentStatusInfoObserver, IAgentStatusInfoNotifier, AgentStatusInfoContainer>();

            serviceCollection.AddSingleton<SatelliteStorageFolderProvider<LogAnalyzerSatelliteConfig>>();
            // Resolves the interface to the same instance as the concrete provider above rather
            // than creating a second one.
            serviceCollection.AddSingleton<IStorageFoldersProvider>(f => f.GetRequiredService<SatelliteStorageFolderProvider<LogAnalyzerSatelliteConfig>>());
            serviceCollection.AddSingleton<IDatabaseSourceResolver, SatelliteDatabaseSourceResolver>();
        }

        /// <summary>
        /// Registers nothing and is passed to ConfigureSatellite as the clean-up registration
        /// callback.
        /// </summary>
        private static void RegisterServicesForCleanUp(HostBuilderContext context, IServiceCollection serviceCollection)
        {
        }
    }
}

/*
 * Builds and prepares a collector for a connection string. CreateCollector sets the process-wide
 * collector log settings once and connects a new collector. It then copies configuration fetched
 * from the server contract into the collector's named properties. Last, it loads or merges the
 * resources XML stored beside the assembly into the collector's resource pool. Any failure along
 * the way reaches the caller, and no collector is returned.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Dto.CollectorConfiguration;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Network;
using MelneRio.Collector;
using MelneRio.Collector.Foundation.Apus.Local.Log;

namespace MelneRio.Agent.DataCollectionService.Collector
{
    public class CollectorFactory : ICollectorFactory
    {
        private readonly IRemoteContractProvider _remoteContractProvider;
        private readonly IOptions<DataCollectionServiceConfig> _options;
        private readonly ILogger<CollectorFactory> _logger;

        // until collector is not reset, we fixate first logger config
        private static int _loggerConfigured;

        public CollectorFactory(
            IRemoteContractProvider remoteContractProvider,
            IOptions<DataCollectionServiceConfig> options,
            ILogger<CollectorFactory> logger)
        {
            _remoteContractProvider = remoteContractProvider;
            _options = options;
            _logger = logger;
        }

        public ICollector CreateCollector(string connectionString)
        {
            // Called every time, but it only takes effect the first time, so later collectors keep
            // the first log settings.
            ConfigureGlobalLog(_options.Value.Logging);

            var collector = new MelneRio.Collector.Collector(_logger);
            collector.Connect(connectionString);

            Configure(collector);
            PrepareResourcePool(collector.ResourcePool);

            return collector;
        }

        private static void ConfigureGlobalLog(LoggerGlobalConfig logOptions)
        {
            // Swaps 0 to 1 atomically. The call that sees the old value 0 applies the settings;
            // any later or concurrent call sees 1 and returns.
            if (1 == Interlocked.CompareExchange(ref _loggerConfigured, 1, 0))
                return;

            // These are static LogSettingsManager properties, so they are global to the process
            // rather than tied to this collector.
            LogSettingsManager.BasePath = logOptions.LogsFolder.ToString();
            LogSettingsManager.Level = logOptions.DetailedLogging ? LogLevel.Trace : LogLevel.Information;
            LogSettingsManager.FileSizeLimitBytes = logOptions.LogFileSizeLimitBytes;
            LogSettingsManager.FilesCountLimit = logOptions.LogFilesCountLimit;
            LogSettingsManager.ArchivesCountLimit = logOptions.LogArchivesCountLimit;
        }

        private void Configure(ICollector collector)
        {
            // Fetches the configuration synchronously from the server through a remote contract; a
            // failure here ends CreateCollector after Connect has already been called.
            var config = _remoteContractProvider.GetRemoteContract<IServerCollectorContract>().GetCollectorConfiguration();

            // Setting properties needs the IProperties interface, so a collector without it is
            // rejected.
            var properties = collector as IProperties ?? throw new InvalidOperationException($"{collector.GetType()} does not implement {nameof(IProperties)} interface");

            ConfigureLog(properties);
            ConfigureScheduler(properties, config.Scheduler);
            ConfigureStorage(properties, config.Storage);
            ConfigureSourceControl(properties, config.SourceControl);
            ConfigureConnectionManager(properties, config.ConnectionManager);
        }

        private void ConfigureLog(IProperties properties)
        {
            properties["collector:log:requests:threshold"] = _options.Value.CollectorLogDumpRequestsThresholdMs;
        }

        private void ConfigureScheduler(IProperties properties, CollectorSchedulerConfigurationDto configuration)
        {
            // Keys are colon-separated strings, and TimeSpan values are passed as total
            // milliseconds; for example, a beat of 00:00:05 becomes 5000.
            properties["collector:scheduler:beat"] = configuration.CollectorSchedulerBeat.TotalMilliseconds;
            properties["collector:scheduler:vbr:second:lag"] = configuration.CollectorSchedulerVBRSecondLag;
            properties["collector:scheduler:runtime:beat"] = configuration.CollectorRuntimeServicesBeat.TotalMilliseconds;
        }

        private void ConfigureStorage(IProperties properties, CollectorStorageConfigurationDto configuration)
        {
            properties["collector:storage:timeout"] = configuration.CollectorStorageTimeout.TotalMilliseconds;
            properties["collector:storage:connection:timeout"] = configuration.CollectorStorageConnectionTimeout.TotalMilliseconds;
            properties["collector:storage:connection:retry.count"] = configuration.CollectorStorageConnectionRetryCount;
            properties["collector:storage:livetuning"] = configuration.CollectorStorageLiveTuning;
            properties["collector:storage:concurrency"] = configuration.CollectorStorageConcurrency;
            properties["collector:storage:logging:execution:profiling"] = configuration.CollectorStorageLoggingExecutionProfiling;
            properties["collector:storage:connection:load.balance.timeout"] = configuration.CollectorStorageConnectionLoadBalanceTimeout.TotalMilliseconds;
            properties["collector:storage:connection:retry.interval"] = configuration.CollectorStorageConnectionRetryInterval.TotalMilliseconds;
            properties["collector:storage:connection:max.pool.size"] = configuration.CollectorStorageConnectionMaxPoolSize;
            properties["collector:storage:connection:min.pool.size"] = configuration.CollectorStorageConnectionMinPoolSize;
        }

        private void ConfigureSourceControl(
            IProperties properties, CollectorSourceControlConfigurationDto configuration)
        {
            properties["collector:source:vbr:scc"] = configuration.CollectorSourceVBRSingleCollectionControl;
            properties["collector:scheduler:vbr:delay:length"] = configuration.CollectorSchedulerVBRDelayLength;
            properties["collector:wmi:strobe:interval"] = configuration.CollectorWmiStrobeInterval.TotalMilliseconds;
        }

        private void ConfigureConnectionManager(
            IProperties properties, CollectorConnectionManagerConfigurationDto configuration)
        {
            properties["collector:connection:quota:@root"] = configuration.CollectorConnectionQuotaRoot;
            properties["collector:connection:quota:@host"] = configuration.CollectorConnectionQuotaHost;
            properties["collector:response:limit"] = configuration.CollectorResponseLimit;
        }

        private void PrepareResourcePool(IResourcePool resourcePool)
        {
            try
            {
                // The cast result is null-forgiven below because the type test right after it
                // already throws for any pool without IProperties.
                var properties = resourcePool as IProperties;
                if (resourcePool is not IProperties)
                {
                    throw new InvalidOperationException($"Resource pool {resourcePool.GetType()} doesn't implement {nameof(IProperties)} interface");
                }

                // The pool's Configuration value decides how resources are applied. The value
                // empty loads the XML, Phlox is left untouched, and any other value has the XML
                // merged in, replacing existing entries.
                var configuration = properties!["Configuration"].ToString();
                _logger.Information($"Resource pool's configuration is '{configuration}'");

                switch (configuration)
                {
                    case "empty":
                        resourcePool.Load(GetResourcesXmlPath());
                        _logger.Information("Resources XML was loaded");
                        break;
                    case "Phlox":
                        /* RnD test collector. */
                        break;
                    default:
                        resourcePool.Merge(GetResourcesXmlPath(), EMergeMode.ReplaceExisting);
                        _logger.Information("Resources XML was merged");
                        break;
                }
            }
            catch (Exception e)
            {
                // Logged here and rethrown, so CreateCollector fails instead of returning a
                // collector whose pool was not prepared.
                _logger.Error(e, "Failed to prepare resource pool");
                throw;
            }
        }

        private string GetResourcesXmlPath()
        {
            const string resourcePath = "CollectorResources.xml";

            // Looks for CollectorResources.xml in the directory of the assembly that holds this
            // class, not in the working directory; a missing file throws instead of returning a
            // path.
            var path = Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), resourcePath);
            _logger.LogInformation($"Reading collector resources from {path}");
            if (!File.Exists(path))
                throw new InvalidOperationException($"Could not find resources file '{path}'");

            return path;
        }
    }
}

/*
 * Holds the one collector instance for the service and keeps it in step with the agent's work
 * mode; Initialize creates it once and Get hands it out. A TaskCompletionSource carries the
 * collector, so Get blocks callers until Initialize has finished. A one-slot semaphore orders
 * initialization against mode changes. A mode change that arrives before initialization is only
 * stored and is applied when the collector is created; after that, changes are applied at once.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Collector;
using MelneRio.Enums;
using static Microsoft.Extensions.Logging.LoggerExtensions;

namespace MelneRio.Agent.DataCollectionService.Collector
{
    public class CollectorAccessor : ICollectorAccessor, IAgentWorkModeObserver
    {
        private readonly SemaphoreSlim _semaphore = new(1, 1);
        private readonly TaskCompletionSource<ICollector> _collectorTask = new();

        private readonly ILogger<CollectorAccessor> _logger;

        private AgentWorkMode _agentWorkMode = AgentWorkMode.Normal;

        public CollectorAccessor(ILogger<CollectorAccessor> logger)
        {
            _logger = logger;
        }

        public void Initialize(ICollectorFactory collectorFactory, string connectionString)
        {
            // Double-checked: this fast path skips the lock after the first successful call. The
            // re-check inside the lock stops a caller that waited on the semaphore from creating a
            // second collector.
            if (_collectorTask.Task.IsCompleted)
                return;

            _semaphore.Wait();
            try
            {
                if (_collectorTask.Task.IsCompleted)
                    return;

                var collector = collectorFactory.CreateCollector(connectionString);
                // Applied before SetResult while the lock is held, so a mode stored earlier takes
                // effect. If the factory throws, the source stays unset and a later Initialize can
                // try again.
                EnsureCollectorMode(collector, _agentWorkMode);

                _collectorTask.SetResult(collector);

                _logger.Information("Collector accessor is initialized");
            }
            finally
            {
                _semaphore.Release();
            }
        }

        public ICollector Get()
        {
            if (!_collectorTask.Task.IsCompleted)
                _logger.Warning("Collector accessor is not initialized yet, waiting...");

            // Blocks the calling thread until the collector is set, with no timeout.
            return _collectorTask.Task
                .ConfigureAwait(false)
                .GetAwaiter()
                .GetResult();
        }

        public void OnAgentWorkModeChanged(AgentWorkMode agentWorkMode)
        {
            _semaphore.Wait();
            try
            {
                if (!_collectorTask.Task.IsCompleted)
                {
                    _agentWorkMode = agentWorkMode;
                    return;
                }
            }
            finally
            {
                _semaphore.Release();
            }

            // Runs after the semaphore is released; Get returns at once here because the collector
            // was already set.
            var collector = Get();
            EnsureCollectorMode(collector, agentWorkMode);
        }

        /// <summary>
        /// Unknown is handled like Normal. The state checks make repeated calls do nothing, and any
        /// exception from the collector is logged and swallowed, so neither Initialize nor a mode
        /// change fails because of it.
        /// </summary>
        private void EnsureCollectorMode(ICollector collector, AgentWorkMode agentWorkMode)
        {
            try
            {
                switch (agentWorkMode)
                {
                    case AgentWorkMode.Unknown:
                    case AgentWorkMode.Normal:
                        if (collector.State() == ECollectorState.Running)
                            return;

                        _logger.LogInformation("Agent is normal - start the collector...");
                        collector.Start();
                        _logger.LogInformation("Collector has successfully started");
                        break;

                    case AgentWorkMode.OnHold:
                        if (collector.State() == ECollectorState.Suspended)
                            return;

                        _logger.LogInformation("Agent is on hold - suspend the collector...");
                        collector.Suspend();
                        break;

                    default:
                        _logger.LogWarning($"Unexpected agent work mode: {agentWorkMode}");
                        break;
                }
            }
            catch (Exception e)
            {
                _logger.Error(e, "Unable to switch collector's mode");
            }
        }
    }
}

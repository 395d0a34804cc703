/*
 * Collects the agent's status, each satellite's status and the installed products, and sends only
 * what changed to the remote host as a heartbeat. A timer drives OnHeartbeatTimer. StartAsync,
 * StopAsync and the network registered and disconnected events turn the timer on or off, and
 * TriggerSend runs it at once. Collected items are stored under string keys in _collectionSender.
 * A send commits the diff only when the host acknowledges it. Registration, disconnect, a send
 * failure or a ResendRequired reply clears that sent state, so the next diff carries the full
 * status. _lastLoggedHeartbeat raises one heartbeat's log to Information at most every 30 minutes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.SPP.Communication;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Utils;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Products;

namespace MelneRio.Agent.Service.Services
{
    public class AgentHeartbeatSendingService : IAgentHeartbeatSendingService, IDisposable
    {
        private readonly PeriodicTimerWrapper _timer;
        private readonly ILogger<AgentHeartbeatSendingService> _logger;
        private readonly IOptionsMonitor<OneAgentConfig> _options;
        private readonly IAgentStatusProvider _agentStatusProvider;
        private readonly IAgentNetworkConnection _agentNetworkConnection;
        private readonly IProductsMonitoringService _cylenoProductDetector;

        private bool _disposed;

        /// <summary>
        /// Reads CurrentValue on every access, so AgentId, InstanceId and the collect timeout
        /// follow live configuration changes.
        /// </summary>
        private OneAgentConfig Config => _options.CurrentValue;

        /// <summary>
        /// Time of last heartbeat written to log
        /// </summary>
        private DateTimeOffset _lastLoggedHeartbeat = DateTimeOffset.MinValue;

        /// <summary>
        /// Holds one entry per key: "Agent", "Products" and each satellite id as a string. It
        /// tracks what the host has acknowledged so that GetDataDiffToSend can return only changes.
        /// </summary>
        private readonly NetSyncCollectionSender<AgentHeartbeatInfo.AbstractStatusInfo> _collectionSender =
            new NetSyncCollectionSender<AgentHeartbeatInfo.AbstractStatusInfo>();

        public AgentHeartbeatSendingService(
            ILogger<AgentHeartbeatSendingService> logger,
            IOptionsMonitor<OneAgentConfig> options,
            IAgentStatusProvider agentStatusProvider,
            IAgentNetworkConnection agentNetworkConnection,
            IProductsMonitoringService cylenoProductDetector)
        {
            _logger = logger;
            _options = options;
            _agentStatusProvider = agentStatusProvider;
            _agentNetworkConnection = agentNetworkConnection;
            _cylenoProductDetector = cylenoProductDetector;

            // The heartbeat period is passed as a value at construction, so later changes to
            // HeartbeatPeriod do not reach this timer.
            _timer = new PeriodicTimerWrapper(OnHeartbeatTimer, Config.Connection.HeartbeatPeriod, false);

            // These handlers are removed again in Dispose(true).
            agentNetworkConnection.OnDisconnected += OnNetworkDisconnected;
            agentNetworkConnection.OnRegistered += OnNetworkRegistered;
        }

        public async Task StartAsync(CancellationToken cancel)
        {
            ObjectDisposedException.ThrowIf(_disposed, this);
            using var op = _logger.Operation();

            // Resetting to MinValue makes the first heartbeat after start log at Information.
            _lastLoggedHeartbeat = DateTimeOffset.MinValue;
            _timer.Enable = true;
        }

        public async Task StopAsync(CancellationToken cancel)
        {
            ObjectDisposedException.ThrowIf(_disposed, this);
            using var op = _logger.Operation();

            _lastLoggedHeartbeat = DateTimeOffset.MinValue;
            _timer.Enable = false;
        }

        /// <summary>
        /// Does nothing while the timer is disabled, the connection is down or a heartbeat is
        /// already running. This keeps two sends from overlapping.
        /// </summary>
        public void TriggerSend()
        {
            if (!_timer.Enable || !_agentNetworkConnection.Connected || _timer.ExecutingNow)
            {
                return;
            }

            _lastLoggedHeartbeat = DateTimeOffset.MinValue;
            _timer.RunNow();
        }

        /// <summary>
        /// Starts the three collections in parallel and needs all three results before it touches
        /// _collectionSender. If one of them fails, the exception propagates and the stored data is
        /// left unchanged.
        /// </summary>
        private async Task UpdateAllDataAsync(CancellationToken cancel)
        {
            var agentNewStatusTask = Task.Run(async () =>
            {
                return await _agentStatusProvider.GetAgentStatusInfoAsync(_agentNetworkConnection.Connected, cancel);
            }, cancel);

            var satellitesStatusesTask = Task.Run(async () =>
            {
                return await _agentStatusProvider.GetSatellitesStatusesInfoAsync(cancel);
            }, cancel);

            var productsInfoTask = Task.Run(async () =>
            {
                return await _cylenoProductDetector.GetInstalledProductsAsync(cancel);
            }, cancel);

            try
            {
                await Task.WhenAll(agentNewStatusTask, satellitesStatusesTask, productsInfoTask)
                    .WaitAsync(cancel);
            }
            catch (TimeoutException)
            {
                throw new TimeoutException("Get agent new status took too long");
            }

            // Keeps only "Agent", "Products" and the ids of satellites reported now. A satellite
            // that disappeared is dropped here and can then show up in CollectionDeleted.
            _collectionSender.RemoveNonExistentIds(new[] { "Agent", "Products" }
                .Concat(satellitesStatusesTask.Result.Select(s => s.SatelliteId.ToString())));

            _collectionSender.SetData("Agent", agentNewStatusTask.Result);
            _collectionSender.SetData("Products", productsInfoTask.Result);

            foreach (var status in satellitesStatusesTask.Result)
            {
                _collectionSender.SetData(status.SatelliteId.ToString(), status);
            }
        }

        private async Task OnHeartbeatTimer(CancellationToken cancel)
        {
            if (_disposed)
            {
                return;
            }

            // IsItTimeToLogHeartbeat also moves the timestamp, so each call can take the 30-minute
            // Information slot.
            using (var logOp = _logger.Operation(null, IsItTimeToLogHeartbeat() ? LogLevel.Information : LogLevel.Trace, false, false))
            {
                // Each send attempt is bounded separately from the collection timeout.
                var rpcTimeout = TimeSpan.FromSeconds(60);
                // A null, zero or negative HeartbeatCollectTimeout fails the comparison and means
                // no limit. For example, null > Zero is false, so the result is InfiniteTimeSpan.
                var timeout = Config.Connection.HeartbeatCollectTimeout > TimeSpan.Zero
                    ? Config.Connection.HeartbeatCollectTimeout.Value
                    : Timeout.InfiniteTimeSpan;

                if (!_agentNetworkConnection.Connected)
                {
                    logOp.SetWarningResult("No connection");
                    return;
                }

                try
                {
                    // If collection times out or fails, the heartbeat is skipped with a warning
                    // and the sent state is left as it was.
                    await UpdateAllDataAsync(cancel).WaitAsync(timeout, cancel);
                }
                catch (Exception ex)
                {
                    logOp.SetWarningResult(ex, $"Collect data error. {ex.GetFullMessage()}");
                    return;
                }

                try
                {
                    // There are at most two passes. The second one runs only after a
                    // ResendRequired reply has cleared the sent state.
                    for (int i = 0; i < 2; i++) //First time send, second - if resend required.
                    {
                        // SendingState is kept so that exactly this diff can be committed once the
                        // host accepts it.
                        var statusesDiffToSend = _collectionSender.GetDataDiffToSend();
                        var dataToSend = new AgentHeartbeatInfo
                        {
                            AgentId = Config.AgentId,
                            InstanceId = Config.InstanceId,
                            Host = DnsUtils.GetLocalhostFqdn(),
                            Statuses = new AgentHeartbeatInfo.StatusesChangeSet
                            {
                                PrevVersion = statusesDiffToSend.PrevVersion,
                                CurrentVersion = statusesDiffToSend.CurVersion,
                                ChangedStatuses = statusesDiffToSend.CollectionDiff
                                    .Select(p => p.Value)
                                    .ToList()
                            }
                        };

                        // Only deleted SatelliteStatusInfo entries become SatelliteRemoved
                        // markers. A deleted "Agent" or "Products" entry is not reported.
                        dataToSend.Statuses.ChangedStatuses
                            .AddRange(statusesDiffToSend.CollectionDeleted.Values
                                .OfType<SatelliteStatusInfo>()
                                .Select(info => new AgentHeartbeatInfo.SatelliteRemoved
                                {
                                    SatelliteId = info.SatelliteId
                                }));

                        // The call runs on the thread pool and is waited synchronously for up to
                        // rpcTimeout. If that time passes, a TimeoutException is thrown and
                        // handled by the outer catch.
                        var resp = Task.Run(async () =>
                            {
                                return (await _agentNetworkConnection.GetRemoteHostContractAsync<IAgentHostContract>(cancel))
                                    .UpdateAgentHeartbeat(dataToSend);
                            }, cancel)
                            .WaitAsync(rpcTimeout, cancel)
                            .GetAwaiter()
                            .GetResult();

                        // A None status counts as a failure, so the outer catch clears the sent
                        // state.
                        if (resp.Status == AgentHeartbeatInfo.HeartbeatResponseStatus.None)
                        {
                            throw new InvalidOperationException($"Abnormal heartbeat status received");
                        }

                        // On the first pass the sent state is cleared and the loop sends again. On
                        // the second pass it gives up with the state still cleared, so the next
                        // heartbeat tries a full send.
                        if (resp.Status.HasFlag(AgentHeartbeatInfo.HeartbeatResponseStatus.ResendRequired))
                        {
                            if (i > 0)
                            {
                                logOp.SetWarningResult($"Received ResendRequired on heartbeat repeat\r\n\t{dataToSend}");
                                return;
                            }

                            _logger.LogInformation("Resend full status on heartbeat");
                            _collectionSender.ClearSentState();
                        }
                        else
                        {
                            // Commits the diff only after an accepted reply. The log is raised to
                            // Information only when something actually changed.
                            _collectionSender.ApplySentDiff(statusesDiffToSend.SendingState);
                            logOp.SetResult(null, $"Status update\r\n\t{dataToSend}",
                                dataToSend.Statuses.ChangedStatuses.Count > 0 ? LogLevel.Information : null);
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any send failure clears the sent state so the next heartbeat resends
                    // everything. A cancellation is logged only as a warning result, not as a
                    // function error.
                    logOp.SetWarningResult(ex.GetFullMessage());
                    ClearLastStateOnDisconnect();
                    if (ex is not OperationCanceledException)
                    {
                        _logger.FunctionError(ex, nameof(OnHeartbeatTimer));
                    }
                }
            }
        }

        /// <summary>
        /// Returns true and stores the current time when more than 30 minutes have passed. For
        /// example, last logged at 10:00 and now 10:31 gives true and stores 10:31. MinValue makes
        /// the next call return true.
        /// </summary>
        private bool IsItTimeToLogHeartbeat()
        {
            bool retVal = false;
            if (DateTimeOffset.Now - _lastLoggedHeartbeat > TimeSpan.FromMinutes(30))
            {
                _lastLoggedHeartbeat = DateTimeOffset.Now;
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Stops heartbeats and clears the sent state, so after reconnecting the host receives the
        /// full status.
        /// </summary>
        private void OnNetworkDisconnected(ChannelEndPoint arg1, Exception arg2)
        {
            if (_disposed)
            {
                return;
            }

            using var op = _logger.Operation();

            ClearLastStateOnDisconnect();
            _timer.Enable = false;
        }

        private void OnNetworkRegistered(ChannelEndPoint obj)
        {
            if (_disposed)
            {
                return;
            }

            using var op = _logger.Operation();

            // TriggerSend still checks Connected. If the connection is not yet marked connected,
            // the first heartbeat waits for the next timer tick.
            ClearLastStateOnDisconnect();
            _timer.Enable = true;
            TriggerSend();
        }

        private void ClearLastStateOnDisconnect()
        {
            if (_disposed)
            {
                return;
            }

            _lastLoggedHeartbeat = DateTimeOffset.MinValue;
            _collectionSender.ClearSentState();
        }

        #region IDisposable pattern

        /// <summary>
        /// Only disposing == true unsubscribes and disposes the timer. _disposed is set in both
        /// cases, after which the handlers and OnHeartbeatTimer return early, and StartAsync and
        /// StopAsync throw.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            using var op = _logger.Operation(null, null, false, false);

            if (disposing)
            {
                _agentNetworkConnection.OnDisconnected -= OnNetworkDisconnected;
                _agentNetworkConnection.OnRegistered -= OnNetworkRegistered;
                _timer.Dispose();
            }

            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}

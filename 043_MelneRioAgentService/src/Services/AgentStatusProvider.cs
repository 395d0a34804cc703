/*
 * Builds the status snapshots used by the heartbeat. The agent's own status comes from its
 * configuration, host name, assembly version, connection flag, work mode and the LogAnalyzer
 * package version. Satellite statuses are queried from every satellite manager at the same time.
 * Both methods log at Trace level, record any exception on the log operation and rethrow it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Agent.Configuration.Utils;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Core.Network;
using MelneRio.Agent.Core.Utils;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Satellites.PackageManagement;

namespace MelneRio.Agent.Service.Services
{
    public class AgentStatusProvider : IAgentStatusProvider
    {
        private readonly ILogger<AgentStatusProvider> _logger;
        private readonly IOneAgentConfigProvider _configProvider;
        private readonly ISatellitesRunnerManager _satellitesRunnerManager;
        private readonly IAgentPackagesRepository _packagesRepository;
        private readonly AgentWorkModeManager _agentWorkModeManager;

        public AgentStatusProvider(
            ILogger<AgentStatusProvider> logger,
            IOneAgentConfigProvider configProvider,
            ISatellitesRunnerManager satellitesRunnerManager,
            IAgentPackagesRepository packagesRepository,
            AgentWorkModeManager agentWorkModeManager)
        {
            _logger = logger;
            _configProvider = configProvider;
            _satellitesRunnerManager = satellitesRunnerManager;
            _packagesRepository = packagesRepository;
            _agentWorkModeManager = agentWorkModeManager;
        }

        /// <summary>
        /// The body has no awaits, so it completes synchronously. connectedToHost only selects
        /// Connected or Disconnected.
        /// </summary>
        public async Task<AgentStatusInfo> GetAgentStatusInfoAsync(bool connectedToHost, CancellationToken cancel)
        {
            using var op = _logger.Operation(null, LogLevel.Trace, false, false);
            var agentConfig = _configProvider.GetAgentConfig();
            try
            {
                // LogAnalyzerVersion stays null when the repository has no package info for
                // SatelliteType.LogAnalyzer.
                var status = new AgentStatusInfo
                {
                    AgentId = agentConfig.AgentId,
                    InstanceId = agentConfig.InstanceId,
                    AgentType = agentConfig.AgentType,
                    ComputerUid = null,
                    HostName = DnsUtils.GetLocalhostFqdn(),
                    Version = OneAgentConstants.ExecutingAssemblyFileVersion,
                    Status = connectedToHost ? MelneRio.Enums.AgentStatus.Connected : MelneRio.Enums.AgentStatus.Disconnected,
                    AgentWorkMode = _agentWorkModeManager.WorkMode,
                    StatusInfo = null,
                    LogAnalyzerVersion = _packagesRepository.GetPackageInfos().TryGetValue(SatelliteType.LogAnalyzer, out var logAnalyzerPkgInfo) ? logAnalyzerPkgInfo.Version : null
                };

                op.SetSuccessResult(status.ToJsonSafe());
                return status;
            }
            catch (Exception ex)
            {
                op.SetErrorResult(ex);
                throw;
            }
        }

        public async Task<ICollection<SatelliteStatusInfo>> GetSatellitesStatusesInfoAsync(CancellationToken cancel)
        {
            using var logOp = _logger.Operation(null, LogLevel.Trace, false, false);
            try
            {
                var satelliteInstanceManagers = _satellitesRunnerManager.SatelliteManagers;
                // Every satellite is pre-filled with Unknown status and its manifest version. A
                // satellite whose query fails or is cancelled therefore still appears in the
                // result. ToDictionary throws if two managers share a SatelliteId. The concurrent
                // dictionary is needed because the tasks below write to it in parallel.
                var result = new ConcurrentDictionary<SatelliteId, SatelliteStatusInfo>(
                    satelliteInstanceManagers.Select(m => new SatelliteStatusInfo
                    {
                        SatelliteId = m.SatelliteId,
                        Status = MelneRio.Agent.Interface.Models.SatelliteStatus.Unknown,
                        Version = m.ServiceInfo.ManifestInfo.Version
                    }).ToDictionary(s => s.SatelliteId, s => s));

                await Task.WhenAll(satelliteInstanceManagers.Select(instanceManager => Task
                    .Run(async () =>
                                 {
                                     // The entry is written under the id the returned info
                                     // carries. If that id differs from the manager's, a new entry
                                     // is added and the Unknown placeholder is kept.
                                     var statusInfo = await instanceManager.GetStatusInfoSafeAsync(cancel);
                                     result[statusInfo.SatelliteId] = statusInfo;
                                 }, cancel)
                    .Catch(ex => _logger.Warning($"Failed to get status {instanceManager.SatelliteId}. {ex.Message}"))))
                    .WaitAsync(cancel);

                // ConcurrentDictionary.Values returns a snapshot, so late writes from tasks that
                // are still running do not change the returned collection.
                var value = result.Values;
                logOp.SetSuccessResult(value.ToJsonSafe());
                return value;
            }
            catch (Exception ex)
            {
                logOp.SetErrorResult(ex);
                throw;
            }
        }
    }
}

/*
 * Reports runtime-service state for an agent's Vbr runtime service satellite and makes that
 * satellite start running. The constructor subscribes to satellite status changes in the agent
 * status repository. Whenever the matching satellite becomes Active, it launches
 * EnsureRunningAsync without awaiting it. That method checks the agent's primary status, then
 * fetches the remote contract asynchronously and passes it the configured update interval and
 * state request timeout. GetRuntimeServiceState instead uses the synchronous contract lookup and
 * maps the caller's integer entity type to a RuntimeServiceType.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Host.AgentManagement;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.VbrRuntimeService.Interface;
using MelneRio.Enums;
using SelvoVio;
using IVbrRuntimeServiceContract = MelneRio.Agent.VbrRuntimeService.Interface.IVbrRuntimeServiceContract;

namespace MelneRio.Agent.Shell.VbrRuntimeService
{
    public class VbrRuntimeServiceController : IVbrRuntimeServiceController
    {
        private readonly IOneAgentHostServer _agentHostServer;
        private readonly IAgentStatusRepository _agentStatusRepository;
        private readonly ILogger<VbrRuntimeServiceController> _logger;

        public VbrRuntimeServiceController(IOneAgentHostServer agentHostServer, IAgentStatusRepository agentStatusRepository, ILogger<VbrRuntimeServiceController> logger)
        {
            _agentHostServer = agentHostServer;
            _agentStatusRepository = agentStatusRepository;
            _logger = logger;

            // Discarding the task keeps the handler synchronous. Nothing waits for the call, and
            // CancellationToken.None means it cannot be cancelled from here.
            agentStatusRepository.SatelliteStatusChangedEvent += (agentId, satelliteId, status) =>
            {
                // The satellite polls the backup server's components once it is told to: each time the agent's
                // runtime service satellite becomes active, it gets the settings (EnsureRunningAsync logs its errors).
                if (satelliteId == new SatelliteId(agentId, VbrRuntimeServicePackage.SatelliteType) &&
                    status.NewStatus.Status == SatelliteStatus.Active)
                    _ = EnsureRunningAsync(agentId, CancellationToken.None);
            };
        }

        /// <summary>
        /// The entity type is mapped before any remote call, so an unmapped type throws
        /// ArgumentException without contacting the agent. If no contract is returned, the result
        /// is 0.
        /// </summary>
        public int GetRuntimeServiceState(Guid agentId, int entityType, Guid serviceUid)
        {
            var serviceType = _GetRuntimeServiceType((Enums.EntityType)entityType);
            return GetRemoteContract(agentId)?.GetRuntimeServiceState(serviceType, serviceUid) ?? 0;

            // Five entity types are mapped, and Tape is the only one whose target name differs: it
            // maps to TapeProxy.
            RuntimeServiceType _GetRuntimeServiceType(Enums.EntityType entityType)
            {
                return entityType switch
                {
                    Enums.EntityType.Job => RuntimeServiceType.Job,
                    Enums.EntityType.Vm => RuntimeServiceType.Vm,
                    Enums.EntityType.Repository => RuntimeServiceType.Repository,
                    Enums.EntityType.Tape => RuntimeServiceType.TapeProxy,
                    Enums.EntityType.Proxy => RuntimeServiceType.Proxy,

                    _ => throw new ArgumentException("Unknown entity type")
                };
            }
        }

        /// <summary>
        /// Proceeds only for a known primary agent that is not in Dedicated work mode and reports a
        /// Vbr version with major number 12. For example, 12.x continues, while 11.x, 13.x or a
        /// null version returns at once.
        /// </summary>
        private async Task EnsureRunningAsync(AgentId agentId, CancellationToken cancellationToken)
        {
            using var logOp = _logger.Operation();

            try
            {
                if (!_agentStatusRepository.TryGetPrimaryAgentStatus(agentId, out var status) ||
                    status.AgentInfo.AgentWorkMode == AgentWorkMode.Dedicated ||
                    status.ProductsInfo.Vbr.Version == null || status.ProductsInfo.Vbr.Version.Major < 12 || status.ProductsInfo.Vbr.Version.Major >= 13)
                {
                    return;
                }

                // The same token is passed to the contract lookup and to the remote call.
                var contract = await GetRemoteContractAsync(agentId, cancellationToken);
                // Both settings are read and converted to TimeSpan at call time, each time the
                // satellite becomes active.
                await contract.EnsureRunningAsync(MonitorServiceSettings.OneAgentVbrRsUpdateInterval.ToTimeSpan(), MonitorServiceSettings.OneAgentVbrRsStateRequestTimeout.ToTimeSpan(), cancellationToken);
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }

        /// <summary>
        /// GetRuntimeServiceState treats a null result from this lookup as state 0.
        /// </summary>
        private IVbrRuntimeServiceContract GetRemoteContract(Guid agentId)
        {
            return _agentHostServer.GetRemoteContract<IVbrRuntimeServiceContract>(new NetworkPierId(agentId, VbrRuntimeServicePackage.SatelliteType));
        }

        private async Task<IVbrRuntimeServiceContract> GetRemoteContractAsync(Guid agentId, CancellationToken cancellationToken)
        {
            return await _agentHostServer.GetRemoteContractAsync<IVbrRuntimeServiceContract>(new (agentId, VbrRuntimeServicePackage.SatelliteType), cancellationToken);
        }
    }
}

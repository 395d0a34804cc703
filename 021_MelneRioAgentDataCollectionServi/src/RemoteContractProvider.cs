/*
 * Hands out proxies for contracts served by the agent host. Each call builds an accessor spec that
 * targets the agent-host pier ID and carries the retry count and delay from the current options.
 * The spec also holds a fetch delegate, which gets the contract through the satellite-to-agent
 * client without cancellation, and a callback that does nothing. RemoteContractAccessorFactory
 * then turns that spec into the returned TContract.
 */
using System;
using System.Threading;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Core.Network;
using MelneRio.Agent.DataCollectionService.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Network;
using MelneRio.Collector.Vcf.Proxy.Common.ContractAccessor;

namespace MelneRio.Agent.DataCollectionService
{
    internal class RemoteContractProvider : IRemoteContractProvider
    {
        private readonly ISatelliteToAgentClient _client;
        private readonly IOptions<DataCollectionServiceConfig> _options;
        private readonly ILogger<RemoteContractProvider> _logger;

        public RemoteContractProvider(ISatelliteToAgentClient client, IOptions<DataCollectionServiceConfig> options,
            ILogger<RemoteContractProvider> logger)
        {
            _client = client;
            _options = options;
            _logger = logger;
        }

        public TContract GetRemoteContract<TContract>() where TContract : class
        {
            // The options are read again on every call; for example, a VcfCallRetriesDelaySeconds
            // of 5 becomes a 5-second TimeSpan between retries.
            var spec = new RemoteContractAccessorSpec<TContract, NetworkPierId>(
                    OneAgentNetworkConstants.AgentHostPierId,
                    _options.Value.VcfCallRetriesCount,
                    TimeSpan.FromSeconds(_options.Value.VcfCallRetriesDelaySeconds),
                    agentId => _client.GetRemoteContractAsync<TContract>(agentId, CancellationToken.None),
                    (_, _) => { });

            return RemoteContractAccessorFactory.Create(spec, _logger);
        }
    }
}

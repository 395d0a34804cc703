/*
 * Adapts a guest agent's channel endpoint into connection operations: connection state is read
 * from the endpoint, and each command opens a fresh disposable IAgentContract proxy, makes one
 * call on it and disposes it.
 */
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Host.Network
{
    internal class GuestAgentConnection : IGuestAgentConnection
    {
        private readonly AgentInstanceId _instanceId;
        private readonly ChannelEndPoint _channelEndPoint;

        public GuestAgentConnection(AgentInstanceId instanceId, ChannelEndPoint channelEndPoint)
        {
            _instanceId = instanceId;
            _channelEndPoint = channelEndPoint;
        }

        /// <summary>
        /// Reflects the endpoint's live state, not a cached value.
        /// </summary>
        public bool IsConnected => _channelEndPoint.Connected;

        public void StartReconnect()
        {
            using var agent = _channelEndPoint.GetDisposableProxyFor<IAgentContract>();
            agent.Contract.StartReconnect();
        }

        public async Task InstallCertificateAsync(ExportableCertificate certificate, CancellationToken cancellationToken)
        {
            // The proxy is disposed only after the awaited install finishes, since the using scope
            // spans the await.
            using var agent = _channelEndPoint.GetDisposableProxyFor<IAgentContract>();
            await agent.Contract.InstallCertificateAsync(certificate, cancellationToken);
        }
    }
}

/*
 * Exposes the guest agents manager to deployment tasks: it installs a certificate on a guest agent
 * and starts that agent's reconnect. Both operations use the connection looked up by instance id
 * at the time of each call. Dispose holds nothing and completes at once.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport
{
    internal class GuestAgentsManagerTransport : IGuestAgentsManagerTransport
    {
        private readonly IGuestAgentsManager _guestAgentsManager;

        public GuestAgentsManagerTransport(IGuestAgentsManager guestAgentsManager)
        {
            _guestAgentsManager = guestAgentsManager;
        }
        
        public Task Dispose(bool taskCompleted)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The install is awaited, so its failure or cancellation reaches the caller through the
        /// returned task.
        /// </summary>
        public async Task InstallCertificate(AgentInstanceId instanceId, ExportableCertificate certificate, CancellationToken cancellation)
        {
            await _guestAgentsManager.GetGuestAgentConnection(instanceId).InstallCertificateAsync(certificate, cancellation);
        }

        public void StartAgentReconnect(AgentInstanceId instanceId)
        {
            _guestAgentsManager.GetGuestAgentConnection(instanceId).StartReconnect();
        }
    }
}

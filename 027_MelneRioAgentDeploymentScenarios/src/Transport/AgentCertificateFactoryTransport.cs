/*
 * Adapts IAgentCertificateFactory to IAgentCertificateFactoryTransport, so deployment tasks can
 * request an exportable certificate for an agent through the transport interface. It owns no
 * resources: Dispose completes at once whatever taskCompleted is, and certificate creation is
 * forwarded unchanged, cancellation token included.
 */
using MelneRio.Agent.Interface.Models;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Deployment.Common.Builder.DeployTasks.Communication;
using Cyleno.Deployment.Implementation.TaskLog;
using MelneRio.Agent.Security.Certificates.Deployment;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport
{
    internal class AgentCertificateFactoryTransport : IAgentCertificateFactoryTransport
    {
        private readonly IAgentCertificateFactory _agentCertificateFactory;

        public AgentCertificateFactoryTransport(IAgentCertificateFactory agentCertificateFactory)
        {
            _agentCertificateFactory = agentCertificateFactory;
        }
        
        public Task Dispose(bool taskCompleted)
        {
            return Task.CompletedTask;
        }

        public Task<ExportableCertificate> CreateAgentCertificateAsync(AgentInfo agentInfo, CancellationToken cancellationToken)
        {
            return _agentCertificateFactory.CreateAsync(agentInfo, cancellationToken);
        }
    }
}

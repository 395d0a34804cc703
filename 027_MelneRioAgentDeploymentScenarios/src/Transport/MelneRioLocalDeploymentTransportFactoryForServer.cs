/*
 * Builds the transport for deployments run beside the server by taking the base local factory's
 * transport and registering seven host-backed services on it. These cover MSI handling, agent
 * status, file serving, path resolution, sentry initialization, agent certificates and guest
 * agents. Host services are resolved from the service provider on each CreateImpl call, and new
 * transport wrappers are built every time.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Security.Certificates.Deployment;
using MelneRio.Agent.Security.CylenoSentry;
using System;
using Microsoft.Extensions.Logging.Abstractions;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport
{
    /// <summary>
    /// Deployment transport factory on the same machine with MelneRio server.
    /// </summary>
    internal class MelneRioLocalDeploymentTransportFactoryForServer : LocalDeploymentTransportFactory
    {
        private readonly ILoggerFactory _loggerFactory;
        private readonly IServiceProvider _serviceProvider;


        public MelneRioLocalDeploymentTransportFactoryForServer(IServiceProvider serviceProvider, ILogger log, ILoggerFactory loggerFactory) :
            base(new DeploymentLoggerAdapter(log))
        {
            _serviceProvider = serviceProvider;
            _loggerFactory = loggerFactory;
        }

        protected override DeploymentTransportBase CreateImpl(DeploymentTransportCreationParameters parameters)
        {
            var transport = base.CreateImpl(parameters);

            // One IPathResolver instance is shared by the file server transport and the path
            // resolver transport below.
            var executableManager = _serviceProvider.GetRequiredService<IPathResolver>();
            var localMsiTransport = new LocalMsiTransport(_loggerFactory);
            // GetRequiredService throws InvalidOperationException for an unregistered service, so
            // a missing host service makes CreateImpl fail instead of returning a partial
            // transport.
            var remoteAgentManagerTransport = new RemoteAgentManagerTransport(_serviceProvider.GetRequiredService<IRemoteAgentManager>(), _loggerFactory.CreateLogger<RemoteAgentManagerTransport>());
            var localFileTransport = new LocalFileServerTransport(executableManager);
            var pathResolverTransport = new LocalPathResolverTransport(executableManager);

            // Each registration names the interface to serve and the concrete type of the instance
            // given for it.
            transport.Register<IMsiTransport, LocalMsiTransport>(localMsiTransport);
            transport.Register<IRemoteAgentManagerTransport, RemoteAgentManagerTransport>(remoteAgentManagerTransport);
            transport.Register<IDeploymentServerTransport, LocalFileServerTransport>(localFileTransport);
            transport.Register<IPathResolverTransport, LocalPathResolverTransport>(pathResolverTransport);
            // The sentry, certificate and guest-agent transports each wrap a single host service
            // that is resolved at this point.
            transport.Register<ICylenoSentryInitializerTransport, CylenoSentryInitializerTransport>(new CylenoSentryInitializerTransport(_serviceProvider.GetRequiredService<ICylenoSentryInitializer>()));
            transport.Register<IAgentCertificateFactoryTransport, AgentCertificateFactoryTransport>(new AgentCertificateFactoryTransport(_serviceProvider.GetRequiredService<IAgentCertificateFactory>()));
            transport.Register<IGuestAgentsManagerTransport, GuestAgentsManagerTransport>(new GuestAgentsManagerTransport(_serviceProvider.GetRequiredService<IGuestAgentsManager>()));

            return transport;
        }
    }
}

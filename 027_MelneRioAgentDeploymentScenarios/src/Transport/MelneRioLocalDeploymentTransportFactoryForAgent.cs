/*
 * Builds the transport for deployments on the agent's own machine by reusing the base local
 * factory's transport and adding an MSI transport on top of it, with the supplied logger wrapped
 * in DeploymentLoggerAdapter for the base factory.
 */
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using MelneRio.Agent.Interface;
using System;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport
{
    /// <summary>
    /// Deployment transport factory on the same machine with MelneRio agent.
    /// </summary>
    internal class MelneRioLocalDeploymentTransportFactoryForAgent : LocalDeploymentTransportFactory
    {
        private readonly ILoggerFactory _loggerFactory;
        private readonly IServiceProvider _serviceProvider;

        public MelneRioLocalDeploymentTransportFactoryForAgent(IServiceProvider serviceProvider, ILogger log, ILoggerFactory loggerFactory) :
            base(new DeploymentLoggerAdapter(log))
        {
            _loggerFactory = loggerFactory;
            _serviceProvider = serviceProvider;
        }

        protected override DeploymentTransportBase CreateImpl(DeploymentTransportCreationParameters parameters)
        {
            // The base transport is created first so that the MSI service is registered on it, and
            // each call gets its own LocalMsiTransport instance.
            var transport = base.CreateImpl(parameters);

            var localMsiTransport = new LocalMsiTransport(_loggerFactory);

            transport.Register<IMsiTransport, LocalMsiTransport>(localMsiTransport);
            
            return transport;
        }
    }
}

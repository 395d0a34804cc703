/*
 * Chooses the agent-side transport factory from the transport type Guid in the creation parameters
 * and hands it the parameters. Three types are recognised: local, remote Windows agent and remote
 * Linux agent; any other Guid raises NotSupportedException naming that Guid. A new sub-factory is
 * built on each Create call from the stored service provider and this factory's logger, and only
 * the local one also gets the logger factory.
 */
using Microsoft.Extensions.Logging;
using System;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using Cyleno.Deployment.Implementation.Common;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport
{
    public class DeploymentTransportFactoryForAgent : IDeploymentTransportFactory 
    {
        private readonly ILoggerFactory _loggerFactory;
        private readonly ILogger _logger;
        private readonly IServiceProvider _serviceProvider;

        public DeploymentTransportFactoryForAgent(IServiceProvider serviceProvider, ILoggerFactory loggerFactory)
        {
            _serviceProvider = serviceProvider;
            _loggerFactory = loggerFactory;
            
            _logger = loggerFactory.CreateLogger<DeploymentTransportFactoryForAgent>();
        }
        
        public IDeploymentTransport Create(DeploymentTransportCreationParameters parameters)
        {
            return GetFactory(parameters.TransportType).Create(parameters);
        }

        /// <summary>
        /// The checks run in order and the first equal Guid wins; supporting another transport type
        /// means adding a branch before the throw.
        /// </summary>
        private IDeploymentTransportFactory GetFactory(Guid transportType)
        {
            if (transportType == TaskNames.ExecutionTransportType.Local)
            {
                return new MelneRioLocalDeploymentTransportFactoryForAgent(_serviceProvider, _logger, _loggerFactory);
            }

            if (transportType == RemoteDeploymentTransportForWindowsAgent.Type)
            {
                return new RemoteDeploymentTransportForWindowsAgentFactory(_serviceProvider, _logger);
            }
            
            if (transportType == RemoteDeploymentTransportForLinuxAgent.Type)
            {
                return new RemoteDeploymentTransportForLinuxAgentFactory(_serviceProvider, _logger);
            }
            
            throw new NotSupportedException($"Failed to perform the action. The transport type: {transportType} is not supported.");
        }
    }
}

/*
 * Server-side counterpart of the agent transport factory. It maps the transport type Guid either
 * to the local server factory or to the remote server factory and forwards the creation parameters
 * to it. Any other Guid raises NotSupportedException with that Guid in the message.
 */
using Microsoft.Extensions.Logging;
using System;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using Cyleno.Deployment.Implementation.Common;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport
{
    public class DeploymentTransportFactoryForServer : IDeploymentTransportFactory 
    {
        private readonly ILoggerFactory _loggerFactory;
        private readonly ILogger _logger;
        private readonly IServiceProvider _serviceProvider;

        /// <summary>
        /// The container builds this as a singleton; the service provider kept here is handed to
        /// each sub-factory it creates.
        /// </summary>
        public DeploymentTransportFactoryForServer(IServiceProvider serviceProvider, ILoggerFactory loggerFactory)
        {
            _serviceProvider = serviceProvider;
            _loggerFactory = loggerFactory;
            
            _logger = loggerFactory.CreateLogger<DeploymentTransportFactoryForServer>();
        }
        
        public IDeploymentTransport Create(DeploymentTransportCreationParameters parameters)
        {
            return GetFactory(parameters.TransportType).Create(parameters);
        }

        /// <summary>
        /// A fresh sub-factory is created on every call, and nothing is cached between calls.
        /// </summary>
        private IDeploymentTransportFactory GetFactory(Guid transportType)
        {
            if (transportType == TaskNames.ExecutionTransportType.Local)
            {
                return new MelneRioLocalDeploymentTransportFactoryForServer(_serviceProvider, _logger, _loggerFactory);
            }
            
            if (transportType == RemoteDeploymentTransportForServer.Type)
            {
                return new RemoteDeploymentTransportForServerFactory(_serviceProvider, _logger);
            }
            
            throw new NotSupportedException($"Failed to perform the action. Transport type: {transportType} is not supported.");
        }
    }
}

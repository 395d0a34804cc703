/*
 * Creates a transport for a Windows agent from two services. One is a service transport aimed at
 * the local machine through the name "localhost". The other is a file server transport that
 * downloads from the remote deployment server into the root directory from IRootDirectoryProvider.
 * Only the service name is read from the creation parameters' store.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using MelneRio.Agent.Deployment.Scenarios.Activities.Services;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;
using System;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Deployment.Scenarios.Interfaces;
using MelneRio.Agent.Interface.Network;
using MelneRio.Agent.Deployment.Distribution;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport;

internal class RemoteDeploymentTransportForWindowsAgentFactory : IDeploymentTransportFactory
{
    private readonly ILogger _logger;
    private readonly IServiceProvider _serviceProvider;

    public RemoteDeploymentTransportForWindowsAgentFactory(IServiceProvider serviceProvider, ILogger logger)
    {
        _logger = logger;
        _serviceProvider = serviceProvider;
    }

    public IDeploymentTransport Create(DeploymentTransportCreationParameters parameters)
    {
        var transport = new RemoteDeploymentTransportForWindowsAgent(_logger);

        // The service name is cast to string, so a stored value of another type throws
        // InvalidCastException.
        var serviceName = (string)parameters.Store.Get(DeploymentServiceKeys.Instance.ServiceNameKey)!;
        string rootDir = _serviceProvider.GetRequiredService<IRootDirectoryProvider>().GetRootDirectory();

        // The target is "localhost" with a null credential, so no explicit credential is supplied
        // for the local service.
        var serviceTransport = new DeploymentServiceScmTransport(string.Empty, _logger, "localhost", serviceName, null);
        var fileServerTransport =  new RemoteFileServerTransport(rootDir, _serviceProvider.GetRequiredService<IRemoteContractProvider>());

        transport.Register<IDeploymentServiceTransport, DeploymentServiceScmTransport>(serviceTransport);

        transport.Register<IDeploymentServerTransport, RemoteFileServerTransport>(fileServerTransport);

        return transport;
    }
}

/*
 * Creates a remote deployment transport whose only service is a file server transport. That
 * transport fetches files through the remote deployment server contract and stores them under the
 * root directory given by IRootDirectoryProvider.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using MelneRio.Agent.Deployment.Common;
using MelneRio.Agent.Deployment.Distribution;
using MelneRio.Agent.Deployment.Scenarios.Interfaces;
using MelneRio.Agent.Interface.Network;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport;

internal class RemoteDeploymentTransportForLinuxAgentFactory : IDeploymentTransportFactory
{
    private readonly ILogger _logger;
    private readonly IServiceProvider _serviceProvider;

    public RemoteDeploymentTransportForLinuxAgentFactory(IServiceProvider serviceProvider, ILogger logger)
    {
        _logger = logger;
        _serviceProvider = serviceProvider;
    }

    public IDeploymentTransport Create(DeploymentTransportCreationParameters parameters)
    {
        var transport = new RemoteDeploymentTransportForWindowsAgent(_logger);
        // The root directory is resolved on every Create call, and GetRequiredService throws
        // InvalidOperationException if the root directory provider or the remote contract provider
        // is not registered.
        string rootDir = _serviceProvider.GetRequiredService<IRootDirectoryProvider>().GetRootDirectory();
        
        var fileServerTransport = new RemoteFileServerTransport(rootDir, _serviceProvider.GetRequiredService<IRemoteContractProvider>());

        transport.Register<IDeploymentServerTransport, RemoteFileServerTransport>(fileServerTransport);

        return transport;
    }
}

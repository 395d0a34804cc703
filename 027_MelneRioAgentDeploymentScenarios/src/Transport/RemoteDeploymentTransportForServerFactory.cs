/*
 * Creates a transport for reaching a server machine remotely. It reads the machine name, share
 * name, share credentials and service name from the creation parameters' store. It then registers
 * a shared-folder file transport and a service transport, which both target that machine with one
 * credential.
 */
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using MelneRio.Agent.Deployment.Common;
using MelneRio.Agent.Deployment.Scenarios.Activities.Services;
using System;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Deployment.Scenarios.Interfaces;
using MelneRio.Agent.Interface.Network;
using MelneRio.Agent.Deployment.Distribution;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport
{
    internal class RemoteDeploymentTransportForServerFactory : IDeploymentTransportFactory
    {
        private readonly ILogger _logger;
        private readonly IServiceProvider _serviceProvider;

        public RemoteDeploymentTransportForServerFactory(IServiceProvider serviceProvider, ILogger logger)
        {
            _serviceProvider = serviceProvider;
            _logger = logger;
        }

        public IDeploymentTransport Create(DeploymentTransportCreationParameters parameters)
        {
            var transport = new RemoteDeploymentTransportForServer(_logger);

            // Each value is cast to string, so a stored value of another type throws
            // InvalidCastException. The null-forgiving operator only silences warnings, so a
            // missing value is passed on as null.
            var machineName = (string)parameters.Store.Get("CommonKeys.MachineNameKey")!;
            var shareName = (string)parameters.Store.Get(WindowsAgentRemoteInstallationKeys.Instance.SharedFolder.ShareNameKey)!;
            var sharedFolderUserName = (string)parameters.Store.Get(WindowsAgentRemoteInstallationKeys.Instance.SharedFolder.UserNameKey)!;
            var sharedFolderPassword = (string)parameters.Store.Get(WindowsAgentRemoteInstallationKeys.Instance.SharedFolder.PasswordKey)!;
            var sharedFolderDomain = (string)parameters.Store.Get(WindowsAgentRemoteInstallationKeys.Instance.SharedFolder.DomainKey)!;
            var serviceName = (string)parameters.Store.Get(DeploymentServiceKeys.Instance.ServiceNameKey)!;

            // The share user name, password and domain form the single credential that both
            // transports below use.
            var machineCredential = new Credential(sharedFolderUserName, sharedFolderPassword, sharedFolderDomain);

            var localFileTransport = new SharedFolderRemoteFileTransport(_logger, machineName, shareName, machineCredential);

            // It gets the same machine name as the file transport, so files and the service are
            // handled on one machine.
            var localServiceTransport = new DeploymentServiceScmTransport(string.Empty, _logger, machineName, serviceName, machineCredential);

            transport.Register<IFileTransport, SharedFolderRemoteFileTransport>(localFileTransport);
            transport.Register<IDeploymentServiceTransport, DeploymentServiceScmTransport>(localServiceTransport);

            return transport;
        }
    }
}

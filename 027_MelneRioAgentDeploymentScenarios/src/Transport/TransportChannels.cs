using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using MelneRio.Agent.Deployment.Common;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.CylenoSentry;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport
{
    /// <summary>
    /// Files of the deployment server (agent packages, installers, manifests), by path relative to its package folder.
    /// </summary>
    internal interface IDeploymentServerTransport : ITransport
    {
        Task<Stream> DownloadFile(string remotePath);

        /// <summary>
        /// Saves the file under relativeLocalPath and returns where it went.
        /// </summary>
        Task<string> DownloadFile(string remotePath, string relativeLocalPath);

        Task<string> DownloadAgentMsi(string relativeLocalPath);
    }

    /// <summary>
    /// The deployment service on a target: runs its commands and manages the service itself.
    /// </summary>
    internal interface IDeploymentServiceTransport : ITransport
    {
        /// <summary>
        /// Runs the service executable with one command and its arguments, and returns the command's result.
        /// </summary>
        Task<DeployGResult> ExecuteCommand(string serviceExecutable, string[] commandArguments, TimeSpan? timeout = null);

        /// <summary>
        /// The result of the command the service ran last.
        /// </summary>
        Task<DeployGResult> GetLastResult(string serviceExecutable);

        void DeleteServiceIfExists();

        void StopService();

        void StartService();
    }

    /// <summary>
    /// The path resolver of the machine the transport reaches.
    /// </summary>
    internal interface IPathResolverTransport : ITransport, IPathResolver
    {
    }

    /// <summary>
    /// Installer packages: writes a handshake token into a copy of an MSI.
    /// </summary>
    internal interface IMsiTransport : ITransport
    {
        Task InjectToken(string msiPath, byte[] token, string outputPath);
    }

    internal interface IAgentCertificateFactoryTransport : ITransport
    {
        Task<ExportableCertificate> CreateAgentCertificateAsync(AgentInfo agentInfo, CancellationToken cancellationToken);
    }

    /// <summary>
    /// The connections of the agents this host manages.
    /// </summary>
    internal interface IGuestAgentsManagerTransport : ITransport
    {
        Task InstallCertificate(AgentInstanceId instanceId, ExportableCertificate certificate, CancellationToken cancellation);

        void StartAgentReconnect(AgentInstanceId instanceId);
    }

    internal interface IRemoteAgentManagerTransport : ITransport
    {
        Task<bool> IsAgentConnected(AgentInstanceId agentInstanceId);
    }

    /// <summary>
    /// The Cyleno Sentry verifier of the machine the transport reaches.
    /// </summary>
    internal interface ICylenoSentryInitializerTransport : ITransport, ICylenoSentryInitializer
    {
    }
}

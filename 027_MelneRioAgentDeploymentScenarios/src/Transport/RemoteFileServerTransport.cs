/*
 * Fetches files as streams through the remote deployment server contract. When given a relative
 * path, it saves them under a root directory, creates folders as needed and returns the absolute
 * path written. A new contract is requested on every download, and the saving overloads dispose
 * the server stream once it has been copied.
 */
using System.IO;
using System.Threading.Tasks;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using MelneRio.Agent.Interface.Network;
using MelneRio.Agent.Interface.Contracts;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport
{
    /// <summary>
    /// Downloads files on the deployment service side from the remote server.
    /// </summary>
    internal class RemoteFileServerTransport : IDeploymentServerTransport
    {
        private readonly IRemoteContractProvider _remoteContractProvider;
        private readonly string _rootDir;
        /// <summary>
        /// Copy buffer of 1 MiB.
        /// </summary>
        private const int BufferSize = 1048576;

        public RemoteFileServerTransport(string rootDirectory, IRemoteContractProvider remoteContractProvider)
        {
            _rootDir = rootDirectory;
            _remoteContractProvider = remoteContractProvider;
        }

        public Task Dispose(bool taskCompleted)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The stream is returned without being disposed, so the caller owns it.
        /// </summary>
        public async Task<Stream> DownloadFile(string remotePath)
        {
            IDeploymentServerContract serverContract = _remoteContractProvider.GetRemoteContract<IDeploymentServerContract>();
            return serverContract.DownloadFile(remotePath);
        }

        public async Task<string> DownloadFile(string remotePath, string relativeLocalPath)
        {
            await using var serverStream = await DownloadFile(remotePath);
            return await SaveFile(serverStream, relativeLocalPath);
        }

        public async Task<string> DownloadAgentMsi(string relativeLocalPath)
        {
            IDeploymentServerContract serverContract = _remoteContractProvider.GetRemoteContract<IDeploymentServerContract>();
            await using var serverStream = serverContract.DownloadAgentMsi();

            return await SaveFile(serverStream, relativeLocalPath);
        }

        private async Task<string> SaveFile(Stream input, string relativePath)
        {
            var absoluteLocalPath = GetAbsolutePath(relativePath);
            var containerFolder = Path.GetDirectoryName(absoluteLocalPath);
            EnsureLocalDirectoryExists(containerFolder);

            // File.Create overwrites any existing file at the same path.
            await using var fileStream = File.Create(absoluteLocalPath);
            await input.CopyToAsync(fileStream, BufferSize);

            return absoluteLocalPath;
        }

        private void EnsureLocalDirectoryExists(string? directory)
        {
            // Directory.CreateDirectory also creates missing parent folders. A null directory
            // fails the Exists check, and CreateDirectory then throws ArgumentNullException.
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory!);
        }

        private string GetAbsolutePath(string relativePath)
        {
            // For example, root C:\Agent and relative path pkg\agent.msi give
            // C:\Agent\pkg\agent.msi; a rooted relative path replaces the root entirely.
            return Path.Combine(_rootDir, relativePath);
        }
    }
}

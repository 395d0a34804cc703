/*
 * Serves files from the local file system as a deployment server transport, turning the server
 * path into an absolute one with the injected path resolver. Only the stream download works;
 * downloading to a local path and downloading the agent MSI raise NotSupportedException.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;
using MelneRio.Agent.Deployment.Common.Builder.DeployTasks.Download;
using Cyleno.Deployment.Implementation.TaskLog;
using MelneRio.Agent.Interface;
using Cyleno.Deployment.Abstract;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Deployment.Common;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport
{
    internal class LocalFileServerTransport : IDeploymentServerTransport
    {
        private readonly IPathResolver _pathResolver;

        public LocalFileServerTransport(IPathResolver pathResolver)
        {
            _pathResolver = pathResolver;
        }

        public Task Dispose(bool taskCompleted)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Opens the file read-only, and the caller owns and must dispose the returned stream.
        /// Because the method is async, a missing file surfaces as a faulted task rather than as an
        /// immediate throw.
        /// </summary>
        public async Task<Stream> DownloadFile(string remotePath)
        {
            return File.OpenRead(_pathResolver.GetAbsolute(remotePath));
        }

        public Task<string> DownloadFile(string remotePath, string relativeLocalPath)
        {
            throw new NotSupportedException();
        }

        public Task<string> DownloadAgentMsi(string relativeLocalPath)
        {
            throw new NotSupportedException();
        }
    }
}

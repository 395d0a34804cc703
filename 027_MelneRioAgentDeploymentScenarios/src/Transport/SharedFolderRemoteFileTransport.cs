/*
 * Implements only the upload part of the file transport interface, copying a local file into a
 * subfolder of a named share on a target machine with optional credentials. Dispose completes
 * immediately and every other member throws NotSupportedException, so this transport can serve
 * only tasks that upload. Each upload opens its own SharedFolder, initializes it, copies the file
 * and disposes the connection before returning.
 */
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using MelneRio.Agent.Deployment.Scenarios.Activities.Services;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport
{
    /// <summary>
    /// Works with files on the deployment service side from the remote server using shared folder. 
    /// </summary>
    internal class SharedFolderRemoteFileTransport: IFileTransport
    {
        private readonly ILogger _log;
        private readonly string _targetMachine;
        private readonly string _shareName;
        /// <summary>
        /// May be null; it is handed unchanged to each SharedFolder.
        /// </summary>
        private readonly Credential? _credentials;

        public SharedFolderRemoteFileTransport(ILogger log, string targetMachine, string shareName, Credential? credentials)
        {
            _log = log;
            _targetMachine = targetMachine;
            _shareName = shareName;
            _credentials = credentials;
        }

        public Task Dispose(bool taskCompleted)
        {
            return Task.CompletedTask;
        }
        
        public Task<string> GetFileVersion(string filePath)
        {
            // These methods are not async, so NotSupportedException is thrown at the call itself
            // rather than when the returned task is awaited.
            throw new NotSupportedException();
        }

        public Task<bool> CheckFileExists(string filePath)
        {
            throw new NotSupportedException();
        }

        public Task<bool> CheckFileSignature(string[] thumbprints, string filePath, int revocationOffline)
        {
            throw new NotSupportedException();
        }

        public Task DeleteFile(string filePath)
        {
            throw new NotSupportedException();
        }

        public Task DeleteDirectory(string directoryPath, bool recursive)
        {
            throw new NotSupportedException();
        }

        public Task CreateDirectory(string directoryPath)
        {
            throw new NotSupportedException();
        }

        public Task<bool> CheckDirectoryExists(string directoryPath)
        {
            throw new NotSupportedException();
        }

        public Task MoveFile(string srcFilePath, string dstFilePath)
        {
            throw new NotSupportedException();
        }

        public Task<string> GetMsiVersion(string filePath)
        {
            throw new NotSupportedException();
        }

        public Task<bool> CheckFileHashSha256(string filePath, string hash)
        {
            throw new NotSupportedException();
        }

        public Task<string> CreateTemporaryFile()
        {
            throw new NotSupportedException();
        }

        public Task WriteTextToFile(string filePath, string text)
        {
            throw new NotSupportedException();
        }

        public Task CopyFile(string sourceFileName, string destFileName)
        {
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// Copy the file from <paramref name="filePath"/> to <paramref name="targetShareSubfolder"/>.
        /// </summary>
        public async Task<string> UploadFile(string filePath, string targetShareSubfolder, CancellationToken cancellationToken)
        {
            // The using declaration disposes the share connection when the method returns,
            // including after a failed copy.
            using var sharedFolder = new SharedFolder(_log, _targetMachine, _shareName, targetShareSubfolder, _credentials);
            // Initialize runs before CopyFile, in that order, on every new SharedFolder.
            sharedFolder.Initialize();
            // With no await in the method, the copy runs synchronously on the caller's thread. Any
            // exception surfaces through the returned task, and the path string that CopyFile
            // returns becomes the task's result.
            return sharedFolder.CopyFile(new FileInfo(filePath));
        }

        public Task RefreshEnvironmentVariable(string name)
        {
            throw new NotSupportedException();
        }

        public Task<long> GetFileSize(string filePath)
        {
            throw new NotSupportedException();
        }

        public Task<long> GetAvailableFreeSpace(string path)
        {
            // Free space on the share cannot be queried through this transport, so callers get
            // NotSupportedException.
            throw new NotSupportedException();
        }
    }
}

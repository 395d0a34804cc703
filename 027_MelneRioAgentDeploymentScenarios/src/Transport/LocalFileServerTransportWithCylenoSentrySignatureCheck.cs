/*
 * Wraps another deployment server transport so that each stream download is preceded by a
 * signature check of the resolved local file against the given manifests. The check runs before
 * delegating, so if it throws, the inner transport is never asked for the file. The checker is
 * created in the constructor and disposed in Dispose, while the inner transport is not disposed
 * here.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Security.CylenoSentry;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Deployment.Common;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport
{
    internal class LocalFileServerTransportWithCylenoSentrySignatureCheck : IDeploymentServerTransport
    {
        private readonly IDeploymentServerTransport _transport;
        private readonly CylenoSentrySignatureChecker _signatureChecker;
        private readonly IPathResolver _pathResolver;

        public LocalFileServerTransportWithCylenoSentrySignatureCheck(
            ICylenoSentryInitializer cylenoSentryInitializer,
            IDeploymentServerTransport transport,
            IPathResolver pathResolver,
            CylenoSentryManifest[] manifests,
            ILogger logger)
        {
            _transport = transport;
            _pathResolver = pathResolver;
            _signatureChecker = new CylenoSentrySignatureChecker(cylenoSentryInitializer, manifests, logger);
        }
        
        public Task Dispose(bool taskCompleted)
        {
            _signatureChecker?.Dispose();
            return Task.CompletedTask;
        }

        public Task<Stream> DownloadFile(string remotePath)
        {
            // The check and the inner transport must resolve remotePath to the same file;
            // otherwise the file that is opened would differ from the one that was checked.
            _signatureChecker.CheckFileSignature(_pathResolver.GetAbsolute(remotePath));
            return _transport.DownloadFile(remotePath);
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

/*
 * Checks a local file against one manifest through the sentry initializer transport and stores the
 * outcome as a boolean under the result key. The paths to the file and the manifest come from the
 * shared store, and the manifest is read in full and wrapped with its file name. Only a failure of
 * the signature check itself becomes false. Failures while reading the store or the manifest
 * propagate out of the task.
 */
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Core;
using Cyleno.Deployment.Implementation.Store;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Security.CylenoSentry;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Common
{
    internal class CheckCylenoSentrySignatureLocallyTask : DeploymentTaskBase
    {
        private readonly string _localFilePathKey;
        private readonly string _manifestFilePathKey;
        private readonly string _checkResultKey;
        private readonly ILogger _logger;

        public CheckCylenoSentrySignatureLocallyTask(
            Guid guid,
            TaskExecutionContext.IContextAccessor ctxAccessor,
            string localFilePathKey,
            string manifestFilePathKey,
            string checkResultKey,
            ILogger logger)
            : base(guid, ctxAccessor)
        {
            _localFilePathKey = localFilePathKey;
            _manifestFilePathKey = manifestFilePathKey;
            _checkResultKey = checkResultKey;
            _logger = logger;
        }

        protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
        {
            var pathToFile = store.Get<string>(_localFilePathKey);
            var pathToManifest = store.Get<string>(_manifestFilePathKey);
            // Read before the checker is created, so a missing manifest throws out of the task
            // without setting the result.
            var manifestContent = await File.ReadAllTextAsync(pathToManifest, cancellationToken);
            var cylenoSentryManifest = new CylenoSentryManifest(Path.GetFileName(pathToManifest), manifestContent);
            var cylenoSentryInitializerTransport = ctx.GetDeploymentTransport<ICylenoSentryInitializerTransport>();
            // The checker is given exactly one manifest, so the file is judged against that
            // manifest alone.
            var signChecker = new CylenoSentrySignatureChecker(cylenoSentryInitializerTransport, new[] { cylenoSentryManifest }, _logger);
            try
            {
                bool checkResult = false;
                try
                {
                    await signChecker.CheckFileSignature(pathToFile);
                    checkResult = true;
                }
                catch (Exception)
                {
                    checkResult = false;
                }

                store.Set(_checkResultKey, checkResult);
            }
            finally
            {
                // Disposed whether the check passed, failed, or the store write threw.
                signChecker?.Dispose();
            }
        }
    }
}

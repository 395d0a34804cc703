/*
 * Asks the deployment service executable, through the deployment transport, to check a remote file
 * against a sentry manifest, and stores the returned boolean under the result key. The executable
 * path comes from the store under DeploymentServiceKeys. The command name, the remote file path
 * and the manifest path are sent as arguments. An error result throws before anything is stored.
 */
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Core;
using Cyleno.Deployment.Implementation.Store;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Deployment.Common;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Common
{
    internal class CheckCylenoSentrySignatureRemotelyTask : DeploymentTaskBase
    {
        private readonly string _remoteFilePathKey;
        private readonly string _manifestFilePathKey;
        private readonly string _checkResultKey;

        public CheckCylenoSentrySignatureRemotelyTask(
            Guid guid,
            TaskExecutionContext.IContextAccessor ctxAccessor,
            string remoteFilePathKey,
            string manifestFilePathKey,
            string checkResultKey)
            : base(guid, ctxAccessor)
        {
            _remoteFilePathKey = remoteFilePathKey;
            _manifestFilePathKey = manifestFilePathKey;
            _checkResultKey = checkResultKey;
        }

        protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
        {
            var deploymentServiceKeys = DeploymentServiceKeys.Instance;

            var deploymentTransport = ctx.GetDeploymentTransport<IDeploymentServiceTransport>();

            // The cancellation token is not passed to the command.
            var deployGResult = await deploymentTransport.ExecuteCommand((string)store.Get(deploymentServiceKeys.ExecutableLocalPathKey), GetArguments(store));

            deployGResult.ThrowIfError();
            // If the result has no SignatureCheck value, the result key is left as it was. A later
            // reader then sees whatever was stored there earlier, if anything.
            if (deployGResult.TryGetValue("SignatureCheck", out bool checkResult))
            {
                store.Set(_checkResultKey, checkResult);
            }
        }

        private string[] GetArguments(ITaskSharedStore store)
        {
            var storeValueListReader = new StoreValueListReader(store);
            var remoteFileName = store.Get<string>(_remoteFilePathKey);
            var manifestFilePath = store.Get<string>(_manifestFilePathKey);
            
            // The arguments are positional: the command name first, then the remote file path,
            // then the manifest path.
            return new[]
            {
                DeploymentServiceCommands.CheckCylenoSentryFileSignature.ToString(),
                remoteFileName,
                manifestFilePath,
            };
        }
    }
}

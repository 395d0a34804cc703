/*
 * Runs a signature check on a remote file through the deployment service executable and stores the
 * boolean outcome. The arguments are built from the store: the command name, the remote file path,
 * the trusted thumbprints as a JSON array and an integer revocation flag. An error result throws,
 * and a result without SignatureCheck leaves the result key unset.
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
using System.Text.Json;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Common
{
    internal class CheckRemoteFileSignatureTask : DeploymentTaskBase
    {
        private readonly string _trustedThumbprintsKey;
        private readonly string _remoteFilePathKey;
        private readonly string _revocationOfflineKey;
        private readonly string _checkResultKey;

        public CheckRemoteFileSignatureTask(
            Guid guid,
            TaskExecutionContext.IContextAccessor ctxAccessor,
            string remoteFilePathKey,
            string trustedThumbprintsKey,
            string revocationOfflineKey,
            string checkResultKey)
            : base(guid, ctxAccessor)
        {
            _trustedThumbprintsKey = trustedThumbprintsKey;
            _remoteFilePathKey = remoteFilePathKey;
            _revocationOfflineKey = revocationOfflineKey;
            _checkResultKey = checkResultKey;
        }

        protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
        {
            var deploymentServiceKeys = DeploymentServiceKeys.Instance;

            var deploymentTransport = ctx.GetDeploymentTransport<IDeploymentServiceTransport>();

            // Cancellation is not forwarded to the command.
            var deployGResult = await deploymentTransport.ExecuteCommand((string) store.Get(deploymentServiceKeys.ExecutableLocalPathKey), GetArguments(store));

            deployGResult.ThrowIfError();
            if (deployGResult.TryGetValue("SignatureCheck", out bool checkResult))
            {
                store.Set(_checkResultKey, checkResult);
            }
        }

        private string[] GetArguments(ITaskSharedStore store)
        {
            var storeValueListReader = new StoreValueListReader(store);
            // Read through StoreValueListReader because the thumbprints are stored as a list
            // rather than as a single value.
            var thumprintList = storeValueListReader.Read<string>(_trustedThumbprintsKey);
            var remoteFileName = store.Get<string>(_remoteFilePathKey);
            // Read as an int and sent as its decimal text, so 1 becomes "1".
            var revocationOffline = store.Get<int>(_revocationOfflineKey);

            // Serialized so the whole list fits in one argument. For example, the list AB, CD
            // becomes ["AB","CD"].
            var jsonThumbprints = JsonSerializer.Serialize(thumprintList);

            // The positional order is command, file path, thumbprint JSON, revocation flag.
            return new[]
            {
                DeploymentServiceCommands.CheckFileSignature.ToString(),
                remoteFileName,
                jsonThumbprints,
                revocationOffline.ToString()
            };
        }
    }
}

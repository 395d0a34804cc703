/*
 * Downloads one file from the server into a local directory, keeping the remote file name, and
 * stores the local path that the transport returns for later tasks.
 */
using System.Threading;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

internal class DownloadFileTask : DeploymentTaskBase
{
    private readonly string _remotePathToFileKey;
    private readonly string _targetDirectoryKey;
    private readonly string _localDownloadedFilePathKey;

    public DownloadFileTask(Guid guid,
        IContextAccessor ctxAccessor,
        string remotePathToFileKey,
        string targetDirectoryKey,
        string localDownloadedFilePathKey) : base(guid, ctxAccessor)
    {
        _remotePathToFileKey = remotePathToFileKey;
        _targetDirectoryKey = targetDirectoryKey;
        _localDownloadedFilePathKey = localDownloadedFilePathKey;
    }

    protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
    {
        var remotePathToFile = (string)store.Get(_remotePathToFileKey);
        var targetDirectory = (string)store.Get(_targetDirectoryKey);
        
        // Only the last segment of the remote path is kept: bundles/setup.bin with a target
        // directory of C:\Temp becomes C:\Temp\setup.bin. A remote path that ends in a separator
        // gives an empty name, which leaves the directory itself as the target.
        var fileName = Path.GetFileName(remotePathToFile);
        var targetFilePath = Path.Combine(targetDirectory, fileName);
        
        var serverTransport = ctx.GetDeploymentTransport<IDeploymentServerTransport>();
        var fullTargetFilePath = await serverTransport.DownloadFile(remotePathToFile, targetFilePath);
        store.Set(_localDownloadedFilePathKey, fullTargetFilePath);
    }
}

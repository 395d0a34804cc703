/*
 * Uploads a single file. The source path and the destination are read from the store under
 * configured keys, the file transport performs the upload, and the path it returns is stored under
 * the result key for later tasks.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using Cyleno.Deployment.Implementation.TaskExecutionContext;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

internal class UploadFileTask : DeploymentTaskBase
{
    private readonly string _pathToFileKey;
    private readonly string _remotePathKey;
    private readonly string _pathToUploadedFileKey;

    public UploadFileTask(
        Guid guid,
        IContextAccessor ctxAccessor,
        string pathToFileKey,
        string remotePathKey,
        string pathToUploadedFileKey) : base(guid, ctxAccessor)
    {
        _pathToFileKey = pathToFileKey;
        _remotePathKey = remotePathKey;
        _pathToUploadedFileKey = pathToUploadedFileKey;
    }

    protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
    {
        // Both values are cast straight to string, so a stored value of another type throws
        // InvalidCastException.
        var sourcePath = (string)store.Get(_pathToFileKey);
        var remotePath = (string)store.Get(_remotePathKey);

        var uploadPath = await ctx
            .GetDeploymentTransport<IFileTransport>()
            .UploadFile(sourcePath, remotePath);

        store.Set(_pathToUploadedFileKey, uploadPath);
    }
}

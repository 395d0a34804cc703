/*
 * Uploads each listed deployment service file into one deployment directory through the file
 * transport and records where the service executable ended up. The executable is found by
 * comparing each uploaded file's name, ignoring case, against the configured executable name. The
 * first match wins, and its returned path is stored under the result key.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

internal class UploadDeploymentServiceFilesTask : DeploymentTaskBase
{
    private readonly string _deploymentServiceFilesKey;
    private readonly string _deploymentDirectoryKey;
    private readonly string _executableFileNameKey;
    private readonly string _uploadedExecutableLocalPathKey;

    public UploadDeploymentServiceFilesTask(
        Guid guid,
        IContextAccessor ctxAccessor,
        string deploymentServiceFilesKey,
        string deploymentDirectoryKey,
        string serviceExecutableKey,
        string uploadedExecutableLocalPathKey) : base(guid, ctxAccessor)
    {
        _deploymentServiceFilesKey = deploymentServiceFilesKey;
        _deploymentDirectoryKey = deploymentDirectoryKey;
        _executableFileNameKey = serviceExecutableKey;
        _uploadedExecutableLocalPathKey = uploadedExecutableLocalPathKey;
    }

    protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
    {
        var filePaths = store.GetList<string>(_deploymentServiceFilesKey)
            .ToArray();

        var deploymentDirectory = (string)store.Get(_deploymentDirectoryKey);
        // Stays empty if no uploaded file matches, and in that case the empty string is what gets
        // stored.
        var executableLocalPath = string.Empty;
        var executableFileName = (string)store.Get(_executableFileNameKey);

        var fileTransport = ctx.GetDeploymentTransport<IFileTransport>();
        foreach (var filePath in filePaths)
        {
            // Files upload one at a time in list order. If an upload throws, the loop stops and
            // nothing is stored under the result key.
            var localFilePath = await fileTransport.UploadFile(filePath, deploymentDirectory);

            // Uses the path the transport returned rather than the source path, so the match is
            // made on the name the file has after upload.
            var uploadedFileName = System.IO.Path.GetFileName(localFilePath);
            // Example: with an executable name of "Service.exe" and uploads returning "lib.dll"
            // and then "service.EXE", the second is selected. A later file with the same name is
            // ignored because the path is already set.
            if (string.IsNullOrEmpty(executableLocalPath)
                && executableFileName.Equals(uploadedFileName, StringComparison.OrdinalIgnoreCase))
            {
                executableLocalPath = localFilePath;
            }
        }

        store.Set(_uploadedExecutableLocalPathKey, executableLocalPath);
    }
}

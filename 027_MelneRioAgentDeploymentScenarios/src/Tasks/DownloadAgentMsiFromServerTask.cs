/*
 * Downloads the agent MSI from the server into a directory, using a file name and a directory read
 * from the shared store, then stores the path that the transport reports back.
 */
using System.Threading;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

internal class DownloadAgentMsiFromServerTask : DeploymentTaskBase
{
    private readonly string _msiFileNameKey;
    private readonly string _targetDirectoryKey;
    private readonly string _pathToDownloadedMsiKey;

    public DownloadAgentMsiFromServerTask(Guid guid,
        IContextAccessor ctxAccessor,
        string msiFileNameKey,
        string targetDirectoryKey,
        string pathToDownloadedMsiKey) : base(guid, ctxAccessor)
    {
        _msiFileNameKey = msiFileNameKey;
        _targetDirectoryKey = targetDirectoryKey;
        _pathToDownloadedMsiKey = pathToDownloadedMsiKey;
    }

    protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
    {
        var msiFileName = (string)store.Get(_msiFileNameKey);
        var targetDirectory = (string)store.Get(_targetDirectoryKey);
        
        // A directory of C:\Temp and a name of agent.msi request C:\Temp\agent.msi.
        var targetFilePath = Path.Combine(targetDirectory, msiFileName);
        
        var serverTransport = ctx.GetDeploymentTransport<IDeploymentServerTransport>();
        var fullTargetFilePath = await serverTransport.DownloadAgentMsi(targetFilePath);
        // The stored value is the path returned by the transport, not the requested one, so later
        // tasks use whatever location the download reports.
        store.Set(_pathToDownloadedMsiKey, fullTargetFilePath);
    }
}

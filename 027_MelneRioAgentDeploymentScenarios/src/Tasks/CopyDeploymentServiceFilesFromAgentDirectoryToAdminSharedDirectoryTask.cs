/*
 * Copies every top-level file from a fixed deployment-service folder under the program directory
 * into a folder below the expanded %systemroot% path, then records where the named service
 * executable was copied. The executable name and the target subfolder are read from the shared
 * store by keys given to the constructor. The resulting local path is written back under a third
 * key for later tasks.
 */
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.TaskExecutionContext;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

internal class CopyDeploymentServiceFilesFromAgentDirectoryToAdminSharedDirectoryTask : DeploymentTaskBase
{
    private readonly string _serviceExecutableKey;
    private readonly string _targetSubDirectoryKey;
    private readonly string _localCopiedExecutablePathKey;
    
    private const string AgentsHomeFolder = @"C:\Program Files\Cyleno\Cyleno ONE\Cyleno Analytics Service";
    private const string DeploymentServiceDirectoryName = "DeploymentService";
    private const string AdminSharedFolderEnvironmentVariable = @"%systemroot%";
    
    public CopyDeploymentServiceFilesFromAgentDirectoryToAdminSharedDirectoryTask(
        Guid guid,
        IContextAccessor ctxAccessor,
        string serviceExecutableKey,
        string targetSubDirectoryKey,
        string localCopiedExecutablePathKey) : base(guid, ctxAccessor)
    {
        _serviceExecutableKey = serviceExecutableKey;
        _targetSubDirectoryKey = targetSubDirectoryKey;
        _localCopiedExecutablePathKey = localCopiedExecutablePathKey;
    }

    protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
    {
        var serviceExecutableLocalPath = string.Empty;
        // get necessary arguments
        var remoteExecutableName = (string)store.Get(_serviceExecutableKey);
        
        var sourceDeploymentServiceDirectory = Path.Combine(AgentsHomeFolder, DeploymentServiceDirectoryName);
        
        var sourceFiles = Directory.GetFiles(sourceDeploymentServiceDirectory);
        
        var targetSubDirectory = (string)store.Get(_targetSubDirectoryKey);
        // With an expanded root of C:\Windows and a subfolder of Temp\Svc, Path.Combine gives
        // C:\Windows\Temp\Svc; a rooted subfolder value replaces the root entirely.
        var targetDirectory = Path.Combine(Environment.ExpandEnvironmentVariables(AdminSharedFolderEnvironmentVariable), targetSubDirectory);
        
        // Creates the folder if it is missing and does nothing if it already exists, so a rerun
        // does not fail at this step.
        Directory.CreateDirectory(targetDirectory);
        
        // Directory.GetFiles above lists only the top level, so files in nested folders are not
        // copied.
        foreach (var source in sourceFiles)
        {
            var fileName = Path.GetFileName(source);
            var target = Path.Combine(targetDirectory, fileName);
            // Existing files are overwritten, so a repeated run replaces the earlier copies.
            File.Copy(source, target, overwrite:true);
            // Only the first case-insensitive match is kept; if no copied file matches, an empty
            // string is stored.
            if(string.IsNullOrEmpty(serviceExecutableLocalPath) 
                && remoteExecutableName.Equals(fileName, StringComparison.OrdinalIgnoreCase))
            {
                serviceExecutableLocalPath = target;
            }
        }
        
        store.Set(_localCopiedExecutablePathKey, serviceExecutableLocalPath);
    }
}

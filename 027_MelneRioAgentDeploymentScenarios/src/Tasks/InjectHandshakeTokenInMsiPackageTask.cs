/*
 * Injects the handshake token into the original agent MSI, writes the result to a per-agent folder
 * under the temp directory, and stores the output path. Like GenerateHandshakeTokenTask, it
 * implements ITask directly, so it fetches the context itself and writes no exception message to
 * the store.
 */
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Core;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

internal class InjectHandshakeTokenInMsiPackageTask : ITask
{
    private readonly ILoggerFactory _loggerFactory;
    private readonly string _pathToOriginalAgentMsiPackageKey;
    private readonly string _pathToInjectedAgentMsiPackageKey;
    private readonly string _handshakeTokenKey;
    private readonly string _agentIdKey;
    private readonly IContextAccessor _ctxAccessor;

    public InjectHandshakeTokenInMsiPackageTask(Guid guid, IContextAccessor ctxAccessor,
        string pathToOriginalAgentMsiPackageKey, string pathToInjectedAgentMsiPackageKey, string handshakeTokenKey,
        string agentIdKey, ILoggerFactory loggerFactory)
    {
        Guid = guid;
        _ctxAccessor = ctxAccessor;
        _pathToOriginalAgentMsiPackageKey = pathToOriginalAgentMsiPackageKey;
        _pathToInjectedAgentMsiPackageKey = pathToInjectedAgentMsiPackageKey;
        _handshakeTokenKey = handshakeTokenKey;
        _agentIdKey = agentIdKey;

        _loggerFactory = loggerFactory;
    }

    public async Task Start(ITaskSharedStore store)
    {
        var token = (byte[])store.Get(_handshakeTokenKey);
        var msiPath = (string)store.Get(_pathToOriginalAgentMsiPackageKey);
        var msiOutputPath = GetMsiOutputPath(store);

        var ctx = await _ctxAccessor.Get();
        var msiTransport = ctx.GetDeploymentTransport<IMsiTransport>();

        await msiTransport.InjectToken(msiPath, token, msiOutputPath);
        // The output path is stored only after injection completes, so a failed injection does not
        // write this key.
        store.Set(_pathToInjectedAgentMsiPackageKey, msiOutputPath);
    }

    public Guid Guid { get; }

    private string GetMsiOutputPath(ITaskSharedStore store)
    {
        // Parsing through Guid rejects a malformed id with FormatException and normalizes the
        // folder name: {0F8FAD5B-D9CB-469F-A165-70867728950E} becomes
        // 0f8fad5b-d9cb-469f-a165-70867728950e.
        var agentId = new Guid((string)store.Get(_agentIdKey));

        var msiOutputPath = Path.Combine(Path.GetTempPath(), agentId.ToString(), "MelneRio.Agent.x64.msi");
        // The folder has to exist before the injection writes the output file. The directory part
        // is never null here, because the path was built from a folder and a file name.
        Directory.CreateDirectory(Path.GetDirectoryName(msiOutputPath)!);

        return msiOutputPath;
    }
}

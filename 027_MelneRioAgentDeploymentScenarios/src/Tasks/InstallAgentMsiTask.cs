/*
 * Runs the agent MSI installation through the deployment service executable and fails the task if
 * the service reports an error. A flag in the shared store marks that the install command was
 * sent; when the flag is set, the task asks the service for its last result instead of installing
 * again. The arguments are built from store values, and the command name comes from a virtual
 * property that subclasses replace.
 */
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Common;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

internal class InstallAgentMsiTask : DeploymentTaskBase
{
    private readonly string _pathToMsiKey;
    private readonly string _agentIdKey;
    private readonly string _agentInstanceIdKey;
    private readonly string? _serviceAccountUserKey;
    private readonly string? _serviceAccountPasswordKey;
    private readonly string _hostNameKey;
    private readonly string _hostPortKey;
    private readonly ILogger _logger;
    
    /// <summary>
    /// Fixed store key recording that the install command was issued; the caller does not supply
    /// it.
    /// </summary>
    private const string InstallationExecutedKey = "InstallationExecutedKey";

    public InstallAgentMsiTask(Guid guid,
        IContextAccessor ctxAccessor,
        string pathToMsiKey,
        string agentIdKey,
        string agentInstanceIdKey,
        string? serviceAccountUserKey,
        string? serviceAccountPasswordKey,
        string hostNameKey,
        string hostPortKey,
        ILogger logger) : base(guid, ctxAccessor)
    {
        _pathToMsiKey = pathToMsiKey;
        _agentIdKey = agentIdKey;
        _agentInstanceIdKey = agentInstanceIdKey;
        _serviceAccountUserKey = serviceAccountUserKey;
        _serviceAccountPasswordKey = serviceAccountPasswordKey;
        _hostNameKey = hostNameKey;
        _hostPortKey = hostPortKey;
        _logger = logger;
    }

    protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
    {
        var deploymentTransport = ctx.GetDeploymentTransport<IDeploymentServiceTransport>();

        // The executable path is read from a fixed shared key rather than from a key passed to the
        // constructor.
        var localExecutablePath = (string)store.Get(DeploymentServiceKeys.Instance.ExecutableLocalPathKey);

        DeployGResult result;
        if (CheckInstallationWasExecuted(store))
        {
            _logger.LogInformation("The task has been already executed");
            _logger.LogInformation("Requesting execution result");
            try
            {
                result = await deploymentTransport.GetLastResult(localExecutablePath);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to get the result of the last operation from the deployment service");
                throw;
            }
        }
        else
        {
            // The flag is set before the command runs, so if execution throws or the task is
            // started again, the next attempt queries the last result instead of launching a
            // second installation.
            store.Set(InstallationExecutedKey, true);
            result = await deploymentTransport.ExecuteCommand(localExecutablePath, GetInstallationArguments(store));
        }
        
        result.ThrowIfError();
    }
    
    protected virtual DeploymentServiceCommands DeploymentServiceCommand => DeploymentServiceCommands.InstallMsi;
    
    private string[] GetInstallationArguments(ITaskSharedStore store)
    {
        var pathToMsi = store.GetAs<string>(_pathToMsiKey);
        var agentId = store.GetAs<string>(_agentIdKey);
        var agentInstanceId = store.GetAs<string>(_agentInstanceIdKey);
        // A null key means the value is not looked up and stays null; this is how
        // PatchAgentMspTask leaves out the service account.
        var serviceAccountUser = _serviceAccountUserKey == null
            ? null
            : store.GetAsOrDefault<string>(_serviceAccountUserKey);
        var serviceAccountPassword = _serviceAccountPasswordKey == null
            ? null
            : store.GetAsOrDefault<string>(_serviceAccountPasswordKey);
        var hostName = store.GetAs<string>(_hostNameKey);
        var hostPort = store.GetAs<int>(_hostPortKey);
        
        var commandLine = DeployUtils.GetCommandLine(agentId, agentInstanceId, serviceAccountUser, serviceAccountPassword);
        var commandLineStr = commandLine.GetCommandLineStr();
        
        var arguments = new List<string>
        {
            DeploymentServiceCommand.ToString(),
            pathToMsi,
            agentId,
            agentInstanceId
        };
        
        // Optional values are appended only when non-null, so positions shift. With both present,
        // the order is command, MSI path, agent id, instance id, user, password, host, port,
        // command line string; without them, host comes right after instance id.
        if(serviceAccountUser is not null)
            arguments.Add(serviceAccountUser);
        if(serviceAccountPassword is not null)
            arguments.Add(serviceAccountPassword);
        
        arguments.AddRange([hostName, hostPort.ToString(), commandLineStr]);

        var argumentsArray = arguments.ToArray();

        var loggingStr = string.Join(", ", argumentsArray);
        
        // The password is masked only in the logged text, at every place it appears. An empty
        // password is skipped because string.Replace rejects an empty search string.
        if (!string.IsNullOrEmpty(serviceAccountPassword))
        {
            loggingStr = loggingStr.Replace(serviceAccountPassword, "***");
        }
        
        _logger.LogInformation("Agent MSI installation arguments: {Arguments}", loggingStr);
        
        return argumentsArray;
    }
    
    private bool CheckInstallationWasExecuted(ITaskSharedStore store)
    {
        // Only a stored boolean true counts; a missing key or any other value means the install
        // has not run.
        return store.TryGetValue(InstallationExecutedKey, out var value) && value is true;
    }
}

/*
 * Serves the deployment server contract: it streams files whose paths the path resolver turns into
 * absolute paths, including the agent MSI from the configured package directory. It also records
 * task success or failure and the reboot flag through the task status manager, stores uploaded
 * session logs, and looks up tasks and their sessions. Every method hands its work to an injected
 * dependency, and the class holds no state besides them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;
using MelneRio.Agent.Interface.HostInterfaces;
using Microsoft.Extensions.Logging;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Agent.Host.AgentManagement.Deployment;

/// <summary>
/// One instance serves every call, so concurrent calls share it; its fields are only set in the
/// constructor.
/// </summary>
[ContractHost(ActivationMode = TypeActivationMode.Singleton)]
internal class DeploymentServerContractService : IDeploymentServerContract
{
    private readonly ILogger<DeploymentServerContractService> _logger;
    private readonly IDeploymentConfigProvider _deploymentConfigProvider;
    private readonly IPathResolver _pathResolver;
    private readonly IAgentTaskStatusManager _taskStatusManager;
    private readonly IAgentTasksRepository _tasksRepository;
    private readonly IDeploymentSessionRepository _sessionRepository;
    private readonly IDeploymentSessionLogManager _sessionLogManager;

    public DeploymentServerContractService(
        IDeploymentConfigProvider deploymentConfigProvider,
        IPathResolver pathResolver,
        IAgentTaskStatusManager taskStatusManager,
        IDeploymentSessionLogManager sessionLogManager,
        IAgentTasksRepository tasksRepository,
        IDeploymentSessionRepository sessionRepository,
        ILogger<DeploymentServerContractService> logger)
    {
        _logger = logger;
        _tasksRepository = tasksRepository;
        _sessionRepository = sessionRepository;
        _sessionLogManager = sessionLogManager;
        _pathResolver = pathResolver;
        _deploymentConfigProvider = deploymentConfigProvider;
        _taskStatusManager = taskStatusManager;
    }

    public Stream DownloadFile(string filePath)
    {
        // The operation scope ends when the method returns, before the caller has read the stream.
        using var _ = _logger.Operation("DownloadFile file: " + filePath);
        var path = GetPhysicalPath(filePath);
        _logger.LogTrace("Full path: " + path);

        // The caller owns and must dispose the returned stream; a missing file throws
        // FileNotFoundException here.
        return File.OpenRead(path);
    }

    public Stream DownloadAgentMsi()
    {
        using var _ = _logger.Operation(nameof(DownloadAgentMsi));
        var config = _deploymentConfigProvider.GetAgentDeploymentConfig();
        // With directory packages and name agent.msi this yields packages\agent.msi, which
        // DownloadFile then resolves to an absolute path.
        string msiPath = Path.Combine(config.AgentPackageDirectory, config.AgentMsiPackageName);
        return DownloadFile(msiPath);
    }

    public void UpdateTaskStatus(
        Guid taskId,
        EAgentTaskStatus status,
        string error = null,
        bool rebootRequired = false)
    {
        // Only Success and Failed are valid reports; error and rebootRequired are used only for a
        // failure, and any other status throws ArgumentOutOfRangeException.
        switch (status)
        {
            case EAgentTaskStatus.Success:
                _taskStatusManager.CompleteTask(taskId);
                break;
            case EAgentTaskStatus.Failed:
                _taskStatusManager.FailTask(taskId, error, rebootRequired);
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(status), status, null);
        }
    }

    public void SetRebootRequired(Guid taskId, bool rebootRequired)
    {
        _taskStatusManager.SetRebootRequired(taskId, rebootRequired);
    }

    public void UploadDeploymentSessionLogs(List<DeploymentSessionLogDto> logs)
    {
        _sessionLogManager.AddLogRecords(logs);
    }

    public AgentTaskDto FindTaskByActivityId(Guid activityId) =>
        _tasksRepository.FindByActivityId(activityId);

    /// <summary>
    /// ToList materializes the repository's sequence into a list before it is returned.
    /// </summary>
    public List<DeploymentSessionDto> GetTaskSessions(Guid taskId) =>
        _sessionRepository
            .GetTaskSessions(taskId)
            .ToList();

    private string GetPhysicalPath(string path)
    {
        return _pathResolver.GetAbsolute(path);
    }

}

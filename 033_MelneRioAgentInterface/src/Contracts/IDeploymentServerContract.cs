/*
 * Declares the remote contract a deployment server offers. It covers file and MSI downloads
 * returned as streams, task status and reboot-flag updates keyed by task id, upload of a batch of
 * session logs, and lookup of a task by activity id or of a task's sessions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Interface.Contracts;

[TypeContractDeclaration(Name = ContractName)]
public interface IDeploymentServerContract : IRemoteContract
{
    public const string ContractName = "vcf://cyleno.com/OneAgent/IDeploymentServerContract";

    [MethodDeclaration(Name = nameof(DownloadFile))]
    Stream DownloadFile(string filePath);

    [MethodDeclaration(Name = nameof(DownloadAgentMsi))]
    Stream DownloadAgentMsi();

    /// <summary>
    /// error defaults to null and rebootRequired to false, so a plain status change needs only the
    /// task id and the status.
    /// </summary>
    [MethodDeclaration(Name = nameof(UpdateTaskStatus))]
    void UpdateTaskStatus(Guid taskId, EAgentTaskStatus status, string error = null, bool rebootRequired = false);

    [MethodDeclaration(Name = nameof(SetRebootRequired))]
    void SetRebootRequired(Guid taskId, bool rebootRequired);

    [MethodDeclaration(Name = nameof(UploadDeploymentSessionLogs))]
    void UploadDeploymentSessionLogs(List<DeploymentSessionLogDto> logs);

    [MethodDeclaration(Name = nameof(FindTaskByActivityId))]
    AgentTaskDto FindTaskByActivityId(Guid activityId);

    [MethodDeclaration(Name = nameof(GetTaskSessions))]
    List<DeploymentSessionDto> GetTaskSessions(Guid taskId);
}

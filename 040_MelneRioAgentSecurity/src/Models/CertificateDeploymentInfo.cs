/*
 * Tracks one certificate deployment to an agent host. Agent, host and expiry are fixed at
 * construction, while Status (starting at Started) and Error can be changed later.
 */
using System;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Security.Models;

public class CertificateDeploymentInfo
{
    public AgentId AgentId { get; }

    public string HostName { get; }

    public ECertificateDeploymentStatus Status { get; set; }

    public string Error { get; set; }

    public DateTime ExpirationTime { get; }

    /// <summary>
    /// True only when Status is Succeeded or Failed; Started and any other status count as still in
    /// progress.
    /// </summary>
    public bool IsFinished
    {
        get
        {
            ECertificateDeploymentStatus status = Status;
            if (status == ECertificateDeploymentStatus.Succeeded || status == ECertificateDeploymentStatus.Failed)
            {
                return true;
            }

            return false;
        }
    }

    public CertificateDeploymentInfo(AgentId agentId, string hostName, DateTime expirationTime)
    {
        AgentId = agentId;
        HostName = hostName;
        ExpirationTime = expirationTime;
        Status = ECertificateDeploymentStatus.Started;
    }
}

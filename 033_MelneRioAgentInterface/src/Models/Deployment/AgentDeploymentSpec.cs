/*
 * Mutable, serializable description of one deployment target: the agent, host and OS, separate
 * credentials for deploying and for running the agent service, and certificate thumbprints and a
 * port for related services.
 */
using System;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Interface.Models.Deployment;

/// <summary>
/// All members except CylenoUpdaterServiceCertificateThumbprint are nullable.
/// </summary>
[Serializable]
public class AgentDeploymentSpec
{
    public AgentId? AgentId { get; set; }
    public string? Host { get; set; }
    public OsTypeEnum? OsType { get; set; }
    public Credential? DeploymentCredentials { get; set; }
    public Credential? AgentServiceCredentials { get; set; }
    public string? IdentityServiceCertificateThumbprint { get; set; }
    public int? IdentityServicePort { get; set; }
    public string CylenoUpdaterServiceCertificateThumbprint { get; set; }
}

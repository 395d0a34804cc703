/*
 * Record of a guest agent instance. Its instance id and registration time are fixed at
 * construction. Certificate type, acceptance status, host and last connection time stay settable,
 * so they can be updated in place.
 */
using System;
using MelneRio.Enums;

namespace MelneRio.Agent.Interface.Models;

public class GuestAgentInfo
{
    public GuestAgentInfo(AgentInstanceId agentInstanceId, DateTime registrationTime,
        AgentCertificateType certificateType, AgentAcceptanceStatus acceptanceStatus, string host, DateTime lastConnectionTime)
    {
        AgentInstanceId = agentInstanceId;
        RegistrationTime = registrationTime;
        CertificateType = certificateType;
        AcceptanceStatus = acceptanceStatus;
        Host = host;
        LastConnectionTime = lastConnectionTime;
    }

    public AgentInstanceId AgentInstanceId { get; }
    public DateTime RegistrationTime { get; }

    public AgentCertificateType CertificateType { get; set; }

    public AgentAcceptanceStatus AcceptanceStatus { get; set; }

    public string Host { get; set; }
    public DateTime LastConnectionTime { get; set; }
}

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Host.Database.Entities;

/// <summary>
/// A guest agent known to the host, found by InstanceId; Uid is only the row identity.
/// </summary>
[Table("GuestAgents")]
public class GuestAgentEntity
{
    [Key]
    public Guid Uid { get; set; }

    public Guid InstanceId { get; set; }

    public DateTime RegistrationTime { get; set; }

    public AgentCertificateType CertificateType { get; set; }

    public AgentAcceptanceStatus AcceptanceStatus { get; set; }

    public string Host { get; set; }

    public DateTime LastConnectionTime { get; set; }
}

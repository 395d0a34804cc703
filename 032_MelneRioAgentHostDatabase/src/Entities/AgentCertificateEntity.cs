using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Host.Database.Entities;

/// <summary>
/// A certificate registered for an agent instance, found by its thumbprint.
/// </summary>
[Table("AgentCertificates")]
public class AgentCertificateEntity
{
    [Key]
    public Guid Uid { get; set; }

    public Guid AgentInstanceId { get; set; }

    public string Thumbprint { get; set; }

    public AgentCertificateType CertificateType { get; set; }

    public DateTime RegistrationTime { get; set; }
}

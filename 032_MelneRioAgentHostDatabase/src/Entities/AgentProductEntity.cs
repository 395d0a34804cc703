using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Agent.Host.Database.Entities;

/// <summary>
/// A product registered by an agent; one agent per product id.
/// </summary>
[Table("AgentProducts")]
public class AgentProductEntity
{
    [Key]
    public Guid Uid { get; set; }

    public Guid AgentId { get; set; }

    public string ProductId { get; set; }

    public string Info { get; set; }
}

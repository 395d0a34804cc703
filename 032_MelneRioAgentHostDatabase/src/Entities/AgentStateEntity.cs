using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Host.Database.Entities;

/// <summary>
/// The state of an agent instance, or of the whole agent when InstanceId is null. Uid is generated on add.
/// </summary>
[Table("AgentStates")]
[EntityTypeConfiguration(typeof(AgentStateEntityConfiguration))]
public class AgentStateEntity
{
    [Key]
    public Guid Uid { get; set; }

    public Guid AgentId { get; set; }

    public AgentInstanceId? InstanceId { get; set; }

    public AgentState State { get; set; }

    public DateTime UpdateTime { get; set; }
}

internal class AgentStateEntityConfiguration : IEntityTypeConfiguration<AgentStateEntity>
{
    public void Configure(EntityTypeBuilder<AgentStateEntity> builder)
    {
        // The instance id is stored as its Guid value.
        builder.Property(e => e.InstanceId)
            .HasConversion(new ValueConverter<AgentInstanceId, Guid>(v => v.Value, v => new AgentInstanceId(v)));
    }
}

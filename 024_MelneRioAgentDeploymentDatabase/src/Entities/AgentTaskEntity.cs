/*
 * Maps one row of the AgentTasks table: which agent, instance and host ran which activity, the
 * task type and status, when it was created, any error text, and whether a reboot is required.
 */
using MelneRio.Agent.Interface.Models.AgentTasks;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Agent.Deployment.Database.Entities;

[Table("AgentTasks")]
public class AgentTaskEntity
{
    [Key]
    public Guid Id { get; set; }
    public Guid AgentId { get; set; }
    public Guid AgentInstanceId { get; set; }
    [MaxLength(500)]
    public string? AgentHostName { get; set; }
    public Guid ActivityId { get; set; }
    public EAgentTaskType Type { get; set; }
    public EAgentTaskStatus Status { get; set; }
    public DateTime CreationTime { get; set; }
    public string? Error { get; set; }
    public bool RebootRequired { get; set; }
}

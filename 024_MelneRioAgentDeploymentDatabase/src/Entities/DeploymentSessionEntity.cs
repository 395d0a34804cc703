/*
 * Maps a row of the DeploymentSessions table: a Guid key, a task Guid, start time, optional end
 * time and status.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Deployment.Database.Entities;

[Table("DeploymentSessions")]
public class DeploymentSessionEntity
{
    [Key]
    public Guid Id { get; set; }

    public Guid DeploymentTaskId { get; set; }

    public DateTime StartTime { get; set; }
    /// <summary>
    /// Nullable, so a row can hold no end time.
    /// </summary>
    public DateTime? EndTime { get; set; }
    public DeploymentSessionStatus Status { get; set; }
}

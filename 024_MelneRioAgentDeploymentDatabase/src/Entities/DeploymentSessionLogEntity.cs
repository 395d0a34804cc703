/*
 * Maps a timestamped text entry of the DeploymentSessionLog table, linked to a session by a Guid.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Agent.Deployment.Database.Entities;

[Table("DeploymentSessionLog")]
public class DeploymentSessionLogEntity
{
    [Key]
    public Guid Id { get; set; }

    public Guid SessionId { get; set; }

    public DateTime LogDateTime { get; set; }

    /// <summary>
    /// Starts as an empty string rather than null.
    /// </summary>
    public string Details { get; set; } = string.Empty;
}

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Agent.AgentUpdaterService.Database.Entities;

/// <summary>
/// A session log record waiting to be sent to the host; Id is the log record's Id.
/// </summary>
[Table("DeploymentSessionLogQueue")]
public class DeploymentSessionLogQueueEntity
{
    [Key]
    public Guid Id { get; set; }

    public DateTime TimeStamp { get; set; }
}

/*
 * A database row in the Tasks table for one task. It ties a host and a user to the collections
 * gathered under it, and it carries platform details as plain strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector;

namespace Collector.ExtPlatform.Models;

[Table("Tasks")]
public class DbTask
{
    public DbTask()
    {
        // Starting with an empty set lets a new task take collections without a null check.
        Collections = new HashSet<DbCollection>();
    }

    [Key]
    public Guid TaskId { get; set; }

    public TaskResourceTypes TaskType { get; set; }

    [StringLength(1024)]
    public string TaskName { get; set; }

    /// <summary>
    /// Under the usual Entity Framework naming convention, HostId and UserId act as the foreign
    /// keys behind the Host and User navigations.
    /// </summary>
    public Guid HostId { get; set; }

    public Guid UserId { get; set; }

    public string PlatformId { get; set; }

    public string PlatformName { get; set; }

    public string PlatformUrl { get; set; }

    public string InfrastructureId { get; set; }
    
    [Required]
    public DateTimeOffset LastUseTime { get; set; }

    public ETaskState State { get; set; }

    public string StateDescription { get; set; }

    public virtual ICollection<DbCollection> Collections { get; set; }

    public virtual DbHost Host { get; set; }

    public virtual DbUser User { get; set; }
}

/*
 * Maps a link row between jobs in monitor.BpLinkedJob, keyed by Uid plus BpServerId, with JobId
 * and LinkedJobId both nullable.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpLinkedJob", Schema = "monitor")]
public class BpLinkedJob
{
    [System.ComponentModel.DataAnnotations.Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [System.ComponentModel.DataAnnotations.Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("job_id")] public Guid? JobId { get; set; }

    [Column("linked_job_id")] public Guid? LinkedJobId { get; set; }

    [Column("creation_time", TypeName = "datetime")]
    public DateTime? CreationTime { get; set; }

    [Column("delete_time", TypeName = "datetime")]
    public DateTime? DeleteTime { get; set; }

    /// <summary>
    /// Both navigations target BpJob and neither names a foreign key in this class, so this class
    /// does not fix which of JobId and LinkedJobId backs ParentJob or Job.
    /// </summary>
    public virtual BpJob? ParentJob { get; set; }
    public virtual BpJob? Job { get; set; }
}

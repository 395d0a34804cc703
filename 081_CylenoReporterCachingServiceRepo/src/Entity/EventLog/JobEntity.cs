/*
 * Maps one row of the job table, linked to its task session by TaskSessionId and to its job
 * sessions through navigation properties. It implements ILogEntity so DelayedLogSaver can save it
 * and queue it for retry.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.CachingService.Repository.Interfaces;

namespace Cyleno.Reporter.CachingService.Repository.Entity.EventLog
{
    [Table("job")]
    public class JobEntity : ILogEntity
    {
        [Column("id")] public Guid JobId { get; set; }
        [Column("task_session_id")] public Guid TaskSessionId { get; set; }
        [Column("job_name")] public string? JobName { get; set; }
        [Column("creation_time")] public DateTime CreationTime { get; set; }
        [Column("start_time")] public DateTime? StartTime { get; set; }
        [Column("end_time")] public DateTime? EndTime { get; set; }
        
        [Column("status")] public EExecutionStatus Status { get; set; }
        [Column("result")] public EExecutionResult Result { get; set; }
        
        public virtual TaskSessionEntity? TaskSession { get; set; }
        public virtual ICollection<JobSessionEntity>? JobSessions { get; set; }

        /// <summary>
        /// JobId is the key under which DelayedLogSaver queues a failed save, replacing any earlier
        /// copy.
        /// </summary>
        Guid ILogEntity.Key => JobId;
    }
}

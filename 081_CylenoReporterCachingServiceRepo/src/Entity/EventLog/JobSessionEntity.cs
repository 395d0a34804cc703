/*
 * Maps one job_session row, which is a run of a job linked by JobId, with an optional end time and
 * its events as a navigation collection.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.CachingService.Repository.Interfaces;

namespace Cyleno.Reporter.CachingService.Repository.Entity.EventLog
{
    [Table("job_session")]
    public class JobSessionEntity : ILogEntity
    {
        [Column("id")] public Guid JobSessionId { get; set; }
        [Column("job_id")] public Guid JobId { get; set; }
        [Column("start_time")] public DateTime StartTime { get; set; }
        [Column("end_time")] public DateTime? EndTime { get; set; }
        [Column("result")] public EExecutionResult Result { get; set; }

        public virtual JobEntity? Job { get; set; }
        public virtual ICollection<JobSessionEventEntity>? Events { get; set; }

        /// <summary>
        /// JobSessionId is the key DelayedLogSaver queues this record under.
        /// </summary>
        Guid ILogEntity.Key => JobSessionId;
    }
}

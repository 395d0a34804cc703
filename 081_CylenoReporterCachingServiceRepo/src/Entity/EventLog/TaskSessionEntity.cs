/*
 * Maps one task_session row, a run of a task linked by TaskId, whose jobs refer back to it through
 * JobEntity.TaskSessionId.
 */
using Cyleno.Reporter.CachingService.Repository.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.CachingService.Repository.Entity.EventLog
{
    [Table("task_session")]
    public class TaskSessionEntity : ILogEntity
    {
        [Column("id")] public Guid TaskSessionId { get; set; }
        [Column("task_id")] public Guid TaskId { get; set; }
        [Column("start_time")]public DateTime StartTime { get; set; }
        [Column("end_time")]public DateTime? EndTime { get; set; }
        
        [Column("result")] public EExecutionResult Result { get; set; }

        public virtual TaskEntity? Task { get; set; }

        public virtual ICollection<JobEntity>? Jobs { get; set; }

        /// <summary>
        /// TaskSessionId is the key for DelayedLogSaver's retry queue.
        /// </summary>
        Guid ILogEntity.Key => TaskSessionId;
    }
}

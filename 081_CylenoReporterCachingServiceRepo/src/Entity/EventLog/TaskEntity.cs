/*
 * Maps one task row, the top of the log hierarchy. It has no parent id, and its task sessions hang
 * off it through TaskSessions. Start and end times are nullable, while creation time is required.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.CachingService.Repository.Interfaces;

namespace Cyleno.Reporter.CachingService.Repository.Entity.EventLog
{
    [Table("task")]
    public class TaskEntity : ILogEntity
    {
        [Column("id")] public Guid TaskId { get; set; }
        [Column("name")] public string Name { get; set; }
        [Column("description")] public string? Description{ get; set; }
        [Column("type")] public ETaskType Type { get; set; }
        [Column("creation_time")] public DateTime CreationTime { get; set; }
        [Column("start_time")] public DateTime? StartTime { get; set; }
        [Column("end_time")] public DateTime? EndTime { get; set; }
        [Column("status")]public EExecutionStatus Status { get; set; }
        [Column("result")] public EExecutionResult Result { get; set; }
        
        public virtual ICollection<TaskSessionEntity>? TaskSessions{ get; set; }

        /// <summary>
        /// TaskId is the key for DelayedLogSaver's retry queue.
        /// </summary>
        Guid ILogEntity.Key => TaskId;
    }
}

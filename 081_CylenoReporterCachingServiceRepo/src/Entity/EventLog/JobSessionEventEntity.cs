/*
 * Maps one job_session_event row, tied to a job session by JobSessionId and carrying an order
 * value, details text, log time and severity.
 */
using Cyleno.Reporter.CachingService.Repository.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.CachingService.Repository.Entity.EventLog
{
    [Table("job_session_event")]
    public class JobSessionEventEntity : ILogEntity
    {
        [Column("id")] public Guid EventId { get; set; }
        [Column("job_session_id")] public Guid JobSessionId { get; set; }
        [Column("order")]public int Order { get; set; }
        [Column("details")]public string Details { get; set; }
        [Column("log_time")]public DateTime LogTime { get; set; }
        [Column("severity")]public EEventSeverity Severity { get; set; }
        
        public virtual JobSessionEntity? JobSession{ get; set; }

        /// <summary>
        /// EventId is the key DelayedLogSaver uses when queueing this record.
        /// </summary>
        Guid ILogEntity.Key => EventId;
    }
}

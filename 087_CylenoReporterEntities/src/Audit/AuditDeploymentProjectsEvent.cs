/*
 * Maps one row of audit.DeploymentProjectsEvents through EF Core data annotations. Each row holds
 * a database key, the event time, type and status, optional user and project ids, free-form info
 * and a required project name of up to 1024 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Audit
{
    [System.ComponentModel.DataAnnotations.Schema.Table("DeploymentProjectsEvents", Schema = "audit")]
    public class AuditDeploymentProjectsEvent
    {
        [Key]
        public long EventId { get; set; }
        public DateTimeOffset EventTime { get; set; }
        public DeploymentProjectEventType EventType { get; set; }
        public EventStatus Status { get; set; }
        public int? UserId { get; set; }
        public string Info { get; set; }
        public int? ProjectId { get; set; }
        [Required]
        [StringLength(1024)]
        public string ProjectName { get; set; }
    }
}

/*
 * A row in the audit.ReportsEvents table that records one report action: what happened, its
 * outcome, the user and the report involved. Data-annotation attributes set the key and column
 * limits.
 */
namespace Cyleno.Reporter.Entities.Audit
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;



    [Table("ReportsEvents", Schema = "audit")]
    public class AuditReportsEvent
    {
        [Key]
        public long EventId { get; set; } 
        public DateTimeOffset EventTime { get; set; } 
        public ReportsEventType EventType { get; set; } 
        public EventStatus Status { get; set; } 
        public int? UserId { get; set; } 
        public string? Info { get; set; } 
        public int? ReportId { get; set; } 
        public int? DefinitionId { get; set; } 
        /// <summary>
        /// ReportName must be non-null and at most 200 characters, while the report ids are
        /// nullable, so every row still names its report.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string ReportName { get; set; } 
        public AuditReportType ReportType { get; set; } 
        public bool SsrsUsed { get; set; } 
        [StringLength(500)]
        public string? SsrsServerName { get; set; } 
    }
}

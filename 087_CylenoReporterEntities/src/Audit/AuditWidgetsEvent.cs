/*
 * A row in the audit.WidgetsEvents table that records one widget action, its outcome and its user.
 * It has the same shape as the report events.
 */
namespace Cyleno.Reporter.Entities.Audit
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
 
    [Table("WidgetsEvents", Schema = "audit")]
    public class AuditWidgetsEvent
    {
        [Key]
        public long EventId { get; set; } 
        public DateTimeOffset EventTime { get; set; } 
        public WidgetsEventType EventType { get; set; } 
        public EventStatus Status { get; set; } 
        public int? UserId { get; set; } 
        public string? Info { get; set; } 
        public int? WidgetId { get; set; } 
        /// <summary>
        /// Both names are required and capped at 500 characters, while the matching ids stay
        /// nullable.
        /// </summary>
        [Required]
        [StringLength(500)]
        public string WidgetName { get; set; } 
        public int? WidgetTypeId { get; set; } 
        [Required]
        [StringLength(500)]
        public string WidgetTypeName { get; set; } 
    }
}

/*
 * Maps monitor.TriggeredAlarm, one raised instance of an assigned alarm. AssignAlarmId reaches the
 * Alarm definition through AssignAlarm, and TriggeredAtEntityId names the entity it was raised at.
 * HistoryAdvTriggAlarm and TriggeredSubAlarm rows hang off it by triggered_alarm_id.
 */
namespace Cyleno.Reporter.Entities.Monitor.Alarms;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

[Table("TriggeredAlarm", Schema = "monitor")]
public class TriggeredAlarm
{
    [Key]
    [Column("triggered_alarm_id")]
    public long TriggeredAlarmId { get; set; }

    [Column("assign_alarm_id")]
    public long AssignAlarmId { get; set; }

    [Column("triggered_time", TypeName = "datetime")]
    public DateTime TriggeredTime { get; set; }

    [Column("last_bad_status_time", TypeName = "datetime")]
    public DateTime? LastBadStatusTime { get; set; }

    [Column("status")]
    public short Status { get; set; }

    [Column("triggered_at_entity_id")]
    public long TriggeredAtEntityId { get; set; }

    [Column("repeat_count")]
    public long RepeatCount { get; set; }

    /// <summary>
    /// Param and ChildStatuses are xml columns without Required, so either may be null.
    /// </summary>
    [Column("param", TypeName = "xml")]
    public string Param { get; set; }

    [Column("child_statuses", TypeName = "xml")]
    public string ChildStatuses { get; set; }

    [ForeignKey("AssignAlarmId")]
    public virtual AssignAlarm AssignAlarm { get; set; } = null!;

    [ForeignKey("TriggeredAtEntityId")]
    public virtual Entity Entity { get; set; }

    /// <summary>
    /// Neither child collection is initialised, so both are null on a new instance until EF loads
    /// them or code assigns them.
    /// </summary>
    public virtual ICollection<HistoryAdvTriggAlarm> HistoryAdvTriggAlarms { get; set; }

    public virtual ICollection<TriggeredSubAlarm> TriggeredSubAlarms { get; set; }
}

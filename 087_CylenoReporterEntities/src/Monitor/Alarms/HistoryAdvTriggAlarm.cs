/*
 * Maps monitor.HistoryAdvTriggAlarm rows that record, for one TriggeredAlarm, a time, a status,
 * trigger text, and an optional multiple-detection type, parameter id and remarks.
 */
namespace Cyleno.Reporter.Entities.Monitor.Alarms;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

[Table("HistoryAdvTriggAlarm", Schema = "monitor")]
public class HistoryAdvTriggAlarm
{
    [Column("triggered_alarm_id")]
    public long TriggeredAlarmId { get; set; }
    [Column("multiple_detection_trigger_type")]
    public short? MultipleDetectionTriggerType { get; set; }
    [Column("multiple_detection_param_id")]
    [StringLength(255)]
    public string? MultipleDetectionParamId { get; set; }
    [Column("time", TypeName = "datetime")]
    public DateTime Time { get; set; }
    [Column("status")]
    public short Status { get; set; }
    [Column("triggers")]
    [Required]
    public string Triggers { get; set; }
    [Column("remarks")]
    public string? Remarks { get; set; }

    /// <summary>
    /// Has no ForeignKey attribute; EF pairs it with TriggeredAlarmId by naming convention,
    /// matching TriggeredAlarm.HistoryAdvTriggAlarms.
    /// </summary>
    public virtual TriggeredAlarm TriggeredAlarm { get; set; }
}

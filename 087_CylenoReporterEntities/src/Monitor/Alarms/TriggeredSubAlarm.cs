/*
 * Maps monitor.TriggeredSubAlarm rows. Each is a child of one TriggeredAlarm through
 * triggered_alarm_id and has an optional parameter id of up to 512 characters and an optional
 * creation time.
 */
namespace Cyleno.Reporter.Entities.Monitor.Alarms;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

[Table("TriggeredSubAlarm", Schema = "monitor")]
public class TriggeredSubAlarm
{
    [Key]
    [Column("id")]
    public long Id { get; set; }
    [Column("triggered_alarm_id")]
    public long TriggeredAlarmId { get; set; }
    [Column("param_id")]
    [StringLength(512)]
    public string? ParamId { get; set; }

    [Column("creation_time", TypeName = "datetime")]
    public DateTime? CreationTime { get; set; }

    public virtual TriggeredAlarm TriggeredAlarm { get; set; }
}

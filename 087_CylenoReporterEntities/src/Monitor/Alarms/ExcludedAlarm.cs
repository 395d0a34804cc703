/*
 * Maps monitor.ExcludedAlarm rows, each pairing an Alarm with an Entity by id; Alarm.ExcludedAlarm
 * holds the rows for one alarm.
 */
namespace Cyleno.Reporter.Entities.Monitor.Alarms;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

[Table("ExcludedAlarm", Schema = "monitor")]
public class ExcludedAlarm
{
    [Key]
    [Column("id")]
    public long Id { get; set; }

    [Column("alarm_id")]
    public long AlarmId { get; set; }

    [Column("entity_id")]
    public long EntityId { get; set; }

    [ForeignKey("AlarmId")]
    public virtual Alarm Alarm { get; set; } = null!;

    [ForeignKey("EntityId")]
    public virtual Entity Entity { get; set; } = null!;
}

/*
 * Maps monitor.AssignAlarm, which links one Alarm to one Entity through alarm_id and entity_id;
 * each TriggeredAlarm raised under that link refers back through assign_alarm_id.
 */
namespace Cyleno.Reporter.Entities.Monitor.Alarms;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

[Table("AssignAlarm", Schema = "monitor")]
public class AssignAlarm
{
    [Key]
    [Column("assign_alarm_id")]
    public long AssignAlarmId { get; set; }

    [Column("alarm_id")]
    public long AlarmId { get; set; }

    [Column("entity_id")]
    public long EntityId { get; set; }

    [Column("tree_mode")]
    public short TreeMode { get; set; }

    [Column("propagate")]
    public bool Propagate { get; set; }

    [Column("delete_time", TypeName = "datetime")]
    public DateTime? DeleteTime {get; set;}

    /// <summary>
    /// The null! initializer only silences nullable warnings; the value stays null until EF loads
    /// it or code sets it.
    /// </summary>
    [ForeignKey("AlarmId")]
    public virtual Alarm Alarm { get; set; } = null!;

    [ForeignKey("EntityId")]
    public virtual Entity Entity { get; set; }

    public virtual ICollection<TriggeredAlarm> TriggeredAlarm { get; set; } = new HashSet<TriggeredAlarm>();
}

/*
 * Maps monitor.TriggeredAlarm rows, with the param and child-status XML columns kept as raw
 * strings; SNowDbContext relates it to DbTriggeredSubAlarm through TriggeredAlarmId, which acts as
 * the principal key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.ServiceNow.Client.Db;

[Table("TriggeredAlarm", Schema = "monitor")]
internal class DbTriggeredAlarm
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
	[Column("param", TypeName = "xml")]
	public string? Param { get; set; }
	[Column("child_statuses", TypeName = "xml")]
	public string? ChildStatuses { get; set; }

	/// <summary>
	/// The null-forgiving initializer only silences nullability warnings; the collection stays null
	/// unless Entity Framework assigns it.
	/// </summary>
	public virtual ICollection<DbTriggeredSubAlarm> TriggeredSubAlarms { get; set; } = null!;
}

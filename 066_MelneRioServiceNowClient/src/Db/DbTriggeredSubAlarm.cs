/*
 * Maps monitor.TriggeredSubAlarm rows; SNowDbContext makes each row the dependent of a
 * DbTriggeredAlarm and the principal of DbSNowIncident rows, which are cascade-deleted with it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.ServiceNow.Client.Db;

[Table("TriggeredSubAlarm", Schema = "monitor")]
internal class DbTriggeredSubAlarm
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

	// navigations
	
	public virtual DbTriggeredAlarm TriggeredAlarm { get; set; } = null!;
	public virtual ICollection<DbSNowIncident> SNowIncidents { get; set; } = null!;
}

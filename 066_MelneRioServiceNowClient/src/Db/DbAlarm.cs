/*
 * Entity Framework mapping of monitor.Alarm rows, read through SNowDbContext.Alarms; no
 * relationship is configured, so incident rows refer to alarms only through a plain AlarmId value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.ServiceNow.Client.Db;

[Table("Alarm", Schema = "monitor")]
internal class DbAlarm
{
	[Key]
	[Column("alarm_id")]
	public long AlarmId { get; set; }
	[Required]
	[Column("name")]
	[StringLength(255)]
	public string Name { get; set; }
	[Column("enabled")]
	public short Enabled { get; set; }
	[Column("alarm_type")]
	public short AlarmType { get; set; }
	[Column("delete_time", TypeName = "datetime")]
	public DateTime? DeleteTime { get; set; }
}

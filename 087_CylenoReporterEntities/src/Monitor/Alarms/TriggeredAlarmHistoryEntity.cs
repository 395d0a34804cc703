/*
 * Maps monitor.TriggeredAlarmsHistory, a denormalised row keyed by a triggered alarm id and a
 * sub-alarm id. It stores alarm and entity names and types next to their ids, along with a source,
 * an optional backup server id and an IsLatest flag.
 */
namespace Cyleno.Reporter.Entities.Monitor.Alarms;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

[Table("TriggeredAlarmsHistory", Schema = "monitor")]
public class TriggeredAlarmHistoryEntity
{
    [Column("time", TypeName = "datetime")]
    public DateTime Time { get; set; }
    /// <summary>
    /// Status and AlarmType are int here, while TriggeredAlarm.Status and Alarm.AlarmType are
    /// short, so values copied from those fields widen.
    /// </summary>
    [Column("status")]
    public int Status { get; set; }
    [Column("description")]
    public string Description { get; set; }
    [Column("triggered_alarm_id")]
    public long TriggeredAlarmId { get; set; }
    [Column("triggered_sub_alarm_id")]
    public long TriggeredSubAlarmId { get; set; }
    [Column("alarm_id")]
    public long AlarmId { get; set; }
    [Column("alarm_name")]
    [StringLength(255)]
    public string AlarmName { get; set; }
    [Column("alarm_type")]
    public int AlarmType { get; set; }
    [Column("entity_id")]
    public long EntityId { get; set; }
    [Column("entity_name")]
    [StringLength(512)]
    public string EntityName { get; set; }
    [Column("entity_type")]
    public short EntityType { get; set; }
    [Column("source")]
    [StringLength(255)]
    public string Source { get; set; }
    [Column("bp_server_id")]
    public long? BpServerId { get; set; }
    [Column("is_latest")]
    public bool IsLatest { get; set; }

    /// <summary>
    /// Both navigations are nullable, as is BpServerId, so a row may carry no backup server and no
    /// repository.
    /// </summary>
    public virtual BpBackupServer? BackupServer { get; set; }
    public virtual BpRepositoryBase? RepositoryBase { get; set; }
}

/*
 * Entity Framework row for monitor.ServiceNowIncidents, linking one triggered sub-alarm occurrence
 * to a remote incident and its target and current state. SNowDbContext indexes it on
 * (TriggeredSubAlarmId, AlarmTriggeredTime) and deletes it together with its owning sub-alarm.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Enums;
using Cyleno.ServiceNow.Client;

namespace MelneRio.ServiceNow.Client.Db;

[Table("ServiceNowIncidents", Schema = "monitor")]
internal class DbSNowIncident
{
	/// <summary>
	/// Generated by the database on insert, so a new entity carries 0 until it is saved.
	/// </summary>
	[Key]
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	public long Id { get; set; }
	public long AlarmId { get; set; }
	public long TriggeredSubAlarmId { get; set; }
	public DateTime AlarmTriggeredTime { get; set; }
	public AlarmStatus AlarmStatus { get; set; }
	[StringLength(128)]
	public string? IncidentId { get; set; }
	[StringLength(128)]
	public string? IncidentNumber { get; set; }
	/// <summary>
	/// Target status, impact and urgency are required values, while IncidentCurrentStatus and the
	/// update and resolve fields are nullable.
	/// </summary>
	public SNowIncidentState IncidentTargetStatus { get; set; }
	public SNowIncidentImpact IncidentTargetImpact { get; set; }
	public SNowIncidentUrgency IncidentTargetUrgency { get; set; }
	public SNowIncidentState? IncidentCurrentStatus { get; set; }
	public DateTime? IncidentUpdateTime { get; set; }
	public DateTime? IncidentResolveTime { get; set; }
	public string? IncidentResolveNotes { get; set; }
	[StringLength(256)]
	public string? IncidentResolvedBy { get; set; }
	[StringLength(512)]
	public string? DisplayName { get; set; }
	public string? Source { get; set; }
	public string? EntityName { get; set; }
	public string? Description { get; set; }
	public string? AlarmResolveDescription { get; set; }
	public string? AlarmResolveComment { get; set; }
	
	// navigation links
	public virtual DbTriggeredSubAlarm TriggeredSubAlarm { get; set; }
}

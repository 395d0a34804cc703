/*
 * Maps a row of monitor.VbmJobSessionLogItem, keyed by uid and server id, to a log entry with a
 * type code, title and times, linked to one VbmJobSession.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmJobSessionLogItem", Schema = "monitor")]
public class VbmJobSessionLogItem
{
	[Key]
	[Column("uid")]
	public Guid Uid { get; set; }

	[Key]
	[Column("vbm_server_id")]
	public long VbmServerId { get; set; }

	[Column("session_id")]
	public Guid? SessionId { get; set; }

	[Column("usn")]
	public long? Usn { get; set; }

	[Column("type")]
	public int? Type { get; set; }

	[Column("title")]
	public string? Title { get; set; }

	/// <summary>
	/// No store type is given here, unlike the datetime columns in other classes, so the provider's
	/// default date type is used.
	/// </summary>
	[Column("creation_time")]
	public DateTime? CreationTime { get; set; }

	[Column("end_time")]
	public DateTime? EndTime { get; set; }

	public virtual VbmJobSession? VbmJobSession { get; set; }
}

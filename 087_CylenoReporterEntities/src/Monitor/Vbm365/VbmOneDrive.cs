/*
 * Maps a row of monitor.VbmOneDrive, keyed by object id, organization id and server id, to a name,
 * url and user id linked to one VbmOrganization.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmOneDrive", Schema = "monitor")]
public class VbmOneDrive
{
	/// <summary>
	/// Unlike the Guid keys in the other classes, this key part is a string bounded to 900
	/// characters.
	/// </summary>
	[Key]
	[Column("object_id")]
	[StringLength(900)]
	public string ObjectId { get; set; }

	[Key]
	[Column("organization_id")]
	public Guid OrganizationId { get; set; }

	[Key]
	[Column("vbm_server_id")]
	public long VbmServerId { get; set; }

	[Column("name")]
	public string? Name { get; set; }

	[Column("url")]
	public string? Url { get; set; }

	[Column("user_id")]
	public string? UserId { get; set; }

	public virtual VbmOrganization? VbmOrganization { get; set; }
}

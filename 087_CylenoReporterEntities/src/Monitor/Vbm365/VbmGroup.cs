/*
 * Maps a row of monitor.VbmGroup, identified by three key columns (object_id, organization_id,
 * vbm_server_id), to an entity. The entity has optional descriptive text and type codes, plus
 * navigations to its server, its organization and its restore-point links.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmGroup", Schema = "monitor")]
public class VbmGroup
{
	[Key]
	[Column("object_id")]
	public Guid ObjectId { get; set; }

	[Key]
	[Column("organization_id")]
	public Guid OrganizationId { get; set; }

	[Key]
	[Column("vbm_server_id")]
	public long VbmServerId { get; set; }

	[Column("delete_time", TypeName = "datetime")]
	public DateTime? DeleteTime { get; set; }

	/// <summary>
	/// [Required] makes raw_id a non-null column and fails validation on null, while every other
	/// text column in this class accepts null.
	/// </summary>
	[Required]
	[Column("raw_id")]
	public string RawId { get; set; }

	[Column("display_name")]
	public string? DisplayName { get; set; }

	[Column("name")]
	public string? Name { get; set; }

	[Column("managed_by")]
	public string? ManagedBy { get; set; }

	[Column("site")]
	public string? Site { get; set; }

	[Column("type")]
	public int? Type { get; set; }

	[Column("location_type")]
	public int? LocationType { get; set; }

	public virtual VbmServer? VbmServer { get; set; }
	public virtual VbmOrganization? VbmOrganization { get; set; }
	public virtual ICollection<VbmRestorePointGroup>? VbmRestorePointGroups { get; set; }
}

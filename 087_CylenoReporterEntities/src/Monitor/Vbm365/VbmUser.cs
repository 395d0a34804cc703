/*
 * Maps a user account known to a VBM server, keyed by ObjectId, OrganizationId and server id. It
 * holds a required RawId, a display name, a name and an integer type code. VbmRestorePointUsers
 * lists its restore-point rows, one for each restore point that captured the user.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmUser", Schema = "monitor")]
public class VbmUser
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

    [Required]
    [Column("raw_id")]
    public string RawId { get; set; }

    [Column("display_name")]
    public string DisplayName { get; set; }

    [Column("name")]
    public string Name { get; set; }

    [Column("type")]
    public int? Type { get; set; }

    public virtual VbmServer VbmServer { get; set; }
    public virtual VbmOrganization VbmOrganization { get; set; }
    public virtual ICollection<VbmRestorePointUser> VbmRestorePointUsers { get; set; }
}

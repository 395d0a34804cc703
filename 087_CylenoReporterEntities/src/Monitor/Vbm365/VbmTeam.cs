/*
 * Maps a team known to a VBM server, keyed by ObjectId, OrganizationId and server id. It stores
 * the display name, description and mail, links to its server and organization, and lists the
 * restore-point rows that captured it.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmTeam", Schema = "monitor")]
public class VbmTeam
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

    [Column("display_name")]
    public string DisplayName { get; set; }

    [Column("description")]
    public string Description { get; set; }

    [Column("mail")]
    public string Mail { get; set; }

    /// <summary>
    /// This attribute binds the navigation to VbmServerId, so the server id is both part of the key
    /// and the link to VbmServer.
    /// </summary>
    [ForeignKey("VbmServerId")]
    public virtual VbmServer VbmServer { get; set; }

    public virtual VbmOrganization VbmOrganization { get; set; }
    public virtual ICollection<VbmRestorePointTeam> VbmTeamRestorePoints { get; set; }
}

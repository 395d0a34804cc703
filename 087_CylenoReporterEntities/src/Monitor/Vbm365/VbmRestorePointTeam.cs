/*
 * Maps one team captured in a restore point, keyed by team Uid, RestorePointUid and server id, and
 * storing the team's display name and description.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmRestorePointTeam", Schema = "monitor")]
public class VbmRestorePointTeam
{
    [Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [Key]
    [Column("restore_point_uid")]
    public Guid RestorePointUid { get; set; }

    [Key]
    [Column("vbm_server_id")]
    public long VbmServerId { get; set; }

    [Column("delete_time", TypeName = "datetime")]
    public DateTime? DeleteTime { get; set; }

    [Column("display_name")]
    public string DisplayName { get; set; }

    [Column("description")]
    public string Description { get; set; }

    /// <summary>
    /// InverseProperty pairs this reference with the VbmServer.VbmRestorePointTeam collection, so
    /// EF Core builds a single relationship over VbmServerId rather than two.
    /// </summary>
    [ForeignKey("VbmServerId")]
    [InverseProperty("VbmRestorePointTeam")]
    public virtual VbmServer VbmServer { get; set; }

    public virtual VbmTeam VbmTeam { get; set; }

    public virtual VbmRestorePoint VbmRestorePoint { get; set; }
}

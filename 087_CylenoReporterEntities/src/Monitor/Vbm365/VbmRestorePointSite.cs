/*
 * Maps one site captured in a restore point. The key of site Uid, RestorePointUid and server id
 * allows one row per site per restore point on each server. The row stores the name and URL and
 * links to the site, the restore point and the server.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmRestorePointSite", Schema = "monitor")]
public class VbmRestorePointSite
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

    [Column("name")]
    public string Name { get; set; }

    [Column("url")]
    public string Url { get; set; }

    public virtual VbmServer VbmServer { get; set; }
    public virtual VbmSite VbmSite { get; set; }
    public virtual VbmRestorePoint VbmRestorePoint { get; set; }
}

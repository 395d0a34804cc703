/*
 * Maps one group captured in a restore point. The key of group Uid, RestorePointUid and server id
 * allows one row per group per restore point on each server. Navigations reach the server, the
 * group, the restore point and the organization, and two nullable flags record whether the mailbox
 * and the site were backed up.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmRestorePointGroup", Schema = "monitor")]
public class VbmRestorePointGroup
{
    /// <summary>
    /// A three-part key made of [Key] attributes has to be declared with HasKey, in an explicit
    /// column order.
    /// </summary>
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

    [Column("account_id")]
    public string AccountId { get; set; }

    [Column("organization_id")]
    public Guid? OrganizationId { get; set; }

    [Column("display_name")]
    public string DisplayName { get; set; }

    [Column("email")]
    public string Email { get; set; }

    [Column("is_mailbox_backedup")]
    public bool? IsMailboxBackedup { get; set; }

    [Column("is_site_backedup")]
    public bool? IsSiteBackedup { get; set; }

    public virtual VbmServer VbmServer { get; set; }
    public virtual VbmGroup VbmGroup { get; set; }
    public virtual VbmRestorePoint VbmRestorePoint { get; set; }
    public virtual VbmOrganization VbmOrganization { get; set; }
}

/*
 * Maps one user account captured in a restore point. The key of user Uid, RestorePointUid and
 * server id gives one row per user per restore point on a server. The row copies account fields
 * such as display name, email and archive name, and four nullable flags record which of mailbox,
 * OneDrive, archive and personal site were backed up.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmRestorePointUser", Schema = "monitor")]
public class VbmRestorePointUser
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

    [Column("account_id")]
    public string AccountId { get; set; }

    [Column("organization_id")]
    public Guid? OrganizationId { get; set; }

    [Column("account_type")]
    public int? AccountType { get; set; }

    [Column("display_name")]
    public string DisplayName { get; set; }

    [Column("email")]
    public string Email { get; set; }

    [Column("archive_name")]
    public string ArchiveName { get; set; }

    /// <summary>
    /// Each of these four flags is nullable on its own, so a row can hold true, false or null for
    /// every item separately.
    /// </summary>
    [Column("is_mailbox_backedup")]
    public bool? IsMailboxBackedup { get; set; }

    [Column("is_onedrive_backedup")]
    public bool? IsOnedriveBackedup { get; set; }

    [Column("is_archive_backedup")]
    public bool? IsArchiveBackedup { get; set; }

    [Column("is_personal_site_backedup")]
    public bool? IsPersonalSiteBackedup { get; set; }

    public virtual VbmServer VbmServer { get; set; }
    public virtual VbmUser VbmUser { get; set; }
    public virtual VbmRestorePoint VbmRestorePoint { get; set; }
    public virtual VbmOrganization VbmOrganization { get; set; }
}

/*
 * Same two-column shape as the audit users cache: each row pairs a nullable string ID with an
 * initiator, and each is limited to 512 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Reports;

/// <summary>
/// Model for table reporter.[ReportCache_BackupJobChangeTracking_Users]
/// </summary>
[Table("ReportCache_BackupJobChangeTracking_Users", Schema = "reporter")]
public partial class ReportCacheBackupJobChangeTrackingUser
{
    [Column("ID")]
    [StringLength(512)]
    public string? Id { get; set; }

    [Column("Initiator")]
    [StringLength(512)]
    public string? Initiator { get; set; }
}

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Server;

/// <summary>
/// General reporter server settings. Single record table.
/// </summary>
[Table("ServerSettings", Schema = "reporter")]
public partial class ServerSetting
{
    /// <summary>
    /// The default of 1 matches the single-row design; code reading settings should expect exactly
    /// this row and not insert another.
    /// </summary>
    [Key]
    [DefaultValue(1)]
    public int Id { get; set; }

    /// <summary>
    /// Url to SQL Reporting Services Web Service
    /// </summary>
    [Column("SSRSUri")]
    [StringLength(500)]
    public string? Ssrsuri { get; set; }

    /// <summary>
    /// Nullable, so a missing value is distinct from false and callers must pick their own
    /// fallback.
    /// </summary>
    [Column("SSRSUseBaseIdentity")]
    public bool? SsrsuseBaseIdentity { get; set; }

    /// <summary>
    /// User name of SQL Reporting Services Web Service account
    /// </summary>
    [Column("SSRSIdentityUserName")]
    [StringLength(1024)]
    public string? SsrsidentityUserName { get; set; }

    /// <summary>
    /// Password of SQL Reporting Services Web Service account
    /// </summary>
    [Column("SSRSIdentityPassword")]
    [StringLength(1024)]
    public string? SsrsidentityPassword { get; set; }

    /// <summary>
    /// Nullable; null means no timeout was stored, so the consumer decides the effective limit.
    /// </summary>
    [Column("SSRSTimeout")]
    public int? Ssrstimeout { get; set; }

    [Column("SizeMeasureValues")]
    public int SizeMeasureValues { get; set; }

    [Column("SSRSEnabled")]
    public bool Ssrsenabled { get; set; }

    [Column("BusinessViewEnabled")]
    public bool BusinessViewEnabled { get; set; }

    [Column("SSRSUpdate")]
    public bool Ssrsupdate { get; set; }

    /// <summary>
    /// Stored in megabytes, so a value of 50 allows snapshots up to 50 * 1024 * 1024 bytes.
    /// </summary>
    [Column("SSRSSnapshotMaxSizeMB")]
    public int SsrssnapshotMaxSizeMb { get; set; }

    /// <summary>
    /// Raw image bytes for the header; CustomReportHeaderName carries its file name separately.
    /// </summary>
    [Column("CustomReportHeader")]
    public byte[]? CustomReportHeader { get; set; }

    [Column("CustomReportHeaderName")]
    [StringLength(1024)]
    public string? CustomReportHeaderName { get; set; }

    /// <summary>
    /// Edition of SQL Reporting Services
    /// </summary>
    [Column("SSRSEdition")]
    [StringLength(50)]
    public string? Ssrsedition { get; set; }

    /// <summary>
    /// Date of last check for updates
    /// </summary>
    [Column("LastCheckForUpdates", TypeName = "datetime")]
    public DateTime? LastCheckForUpdates { get; set; }

    /// <summary>
    /// Logo align
    /// </summary>
    [Column("LogoAlign")]
    public int? LogoAlign { get; set; }

    /// <summary>
    /// Limited to 50 characters by the column length.
    /// </summary>
    [Column("ScheduleKey")]
    [StringLength(50)]
    public string? ScheduleKey { get; set; }
}

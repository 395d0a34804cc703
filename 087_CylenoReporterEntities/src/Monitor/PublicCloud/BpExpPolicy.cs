/*
 * Maps a policy from the monitor.BpExpPolicy table, with its string identifiers, schedule flags,
 * timestamps and three XML columns. The policy shares its primary key with a BpExpObject row and
 * points to an enum value through its Type column. It also lists the jobs and backups that refer
 * to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;

namespace Cyleno.Reporter.Entities.Monitor.PublicCloud;

[Table("BpExpPolicy", Schema = "monitor")]
public class BpExpPolicy
{
    [Key, Column("id")]
    public long Id { get; set; }

    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    /// <summary>
    /// Required makes uid non-nullable both for validation and in the column mapping; it is a
    /// string here, not a Guid.
    /// </summary>
    [Required]
    [Column("uid")]
    public string Uid { get; set; } = null!;

    [Column("infrastructure_id")]
    public string? InfrastructureId { get; set; }

    [Column("repository_id")]
    public string? RepositoryId { get; set; }

    [Column("policy_tag")]
    public string? PolicyTag { get; set; }

    [Column("display_name")]
    public string? DisplayName { get; set; }

    /// <summary>
    /// Nullable, so a policy may have no type and then has no related BpExpEnumValue.
    /// </summary>
    [Column("type")]
    public long? Type { get; set; }

    [Column("creation_date", TypeName = "datetime")]
    public DateTime? CreationDate { get; set; }

    [Column("next_run_time", TypeName = "datetime")]
    public DateTime? NextRunTime { get; set; }

    [Column("is_schedule_configured")]
    public bool? IsScheduleConfigured { get; set; }

    [Column("is_schedule_enabled")]
    public bool? IsScheduleEnabled { get; set; }

    /// <summary>
    /// These three properties hold the raw XML text of the xml-typed columns; the class does not
    /// parse it.
    /// </summary>
    [Column("xs_type", TypeName = "xml")]
    public string? XsType { get; set; }

    [Column("xs_includes", TypeName = "xml")]
    public string? XsIncludes { get; set; }

    [Column("xs_excludes", TypeName = "xml")]
    public string? XsExcludes { get; set; }

    [ForeignKey("BpServerId")]
    public virtual Backup.BpBackupServer BpServer { get; set; } = null!;

    /// <summary>
    /// ForeignKey("Id") makes the policy's own primary key the link to BpExpObject, so a policy
    /// with id 42 belongs to the object with id 42.
    /// </summary>
    [ForeignKey("Id")]
    public virtual BpExpObject BpExpObject { get; set; } = null!;

    /// <summary>
    /// Type supplies the key of the enum value, so Type 7 loads the BpExpEnumValue whose key is 7.
    /// </summary>
    [ForeignKey("Type")]
    public virtual BpExpEnumValue BpExpEnumValue { get; set; } = null!;

    public virtual ICollection<Backup.BpJob> BpJobs { get; set; } = null!;
    public virtual ICollection<BpBackup> BpBackups { get; set; } = null!;
}

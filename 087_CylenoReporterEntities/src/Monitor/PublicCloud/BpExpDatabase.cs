/*
 * Maps one row of the monitor.BpExpDatabase table: a database seen under a backup server. The row
 * is keyed by its own id together with the server id, holds nullable size, status and type
 * columns, and links to the backup server and to a BpExpObject.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.PublicCloud;

[Table("BpExpDatabase", Schema = "monitor")]
public class BpExpDatabase
{
    /// <summary>
    /// Id and BpServerId are both marked [Key], but EF Core builds no composite key from attributes
    /// alone, so the model has to declare this key with HasKey.
    /// </summary>
    [Key]
    [Column("id")]
    public long Id { get; set; }

    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Required]
    [Column("uid")]
    public string Uid { get; set; }

    [Column("infrastructure_id")]
    public string InfrastructureId { get; set; }

    [Column("display_name")]
    public string DisplayName { get; set; }

    [Column("display_uid")]
    public string DisplayUid { get; set; }

    [Column("size")]
    public long? Size { get; set; }

    [Column("region")]
    public string Region { get; set; }

    [Column("engine")]
    public string Engine { get; set; }

    [Column("status")]
    public int? Status { get; set; }

    [Column("type")]
    public int? Type { get; set; }

    [Column("server_name")]
    public string ServerName { get; set; }

    /// <summary>
    /// This is a non-nullable short, so a new instance holds 0 here until it is set.
    /// </summary>
    [Column("source_collection_type")]
    public short SourceCollectionType { get; set; }

    public virtual Backup.BpBackupServer BpBackupServer { get; set; }
    public virtual BpExpObject BpExpObject { get; set; }
}

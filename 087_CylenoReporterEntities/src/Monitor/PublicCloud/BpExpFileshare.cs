/*
 * Maps a file share row of monitor.BpExpFileshare and has the same shape as BpExpDatabase. It has
 * a two-part key of id and backup server id, a required Uid, an optional size and region, and
 * links to the backup server and a BpExpObject.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.PublicCloud;

[Table("BpExpFileshare", Schema = "monitor")]
public class BpExpFileshare
{
    /// <summary>
    /// With two [Key] properties this key cannot come from attributes alone, so EF Core needs it
    /// declared with HasKey in the model.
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

    [Column("display_uid")]
    public string DisplayUid { get; set; }

    [Column("display_name")]
    public string DisplayName { get; set; }

    [Column("size")]
    public long? Size { get; set; }

    [Column("region")]
    public string Region { get; set; }

    /// <summary>
    /// This short cannot be null, so it reads 0 until it is set.
    /// </summary>
    [Column("source_collection_type")]
    public short SourceCollectionType { get; set; }

    public virtual Backup.BpBackupServer BpBackupServer { get; set; }
    public virtual BpExpObject BpExpObject { get; set; }
}

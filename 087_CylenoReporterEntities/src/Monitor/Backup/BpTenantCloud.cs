/*
 * Maps a monitor.BpTenantCloud row keyed by Id. Through nameof(Entity.Id), which evaluates to
 * "Id", that same Id is also the foreign key to Entity.
 */
namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpTenantCloud", Schema = "monitor")]
public class BpTenantCloud
{
    [Key]
    [Column("id")]
    public long Id { get; set; }

    [Column("uid")]
    public Guid? Uid { get; set; }

    [Column("bp_server_id")]
    public long? BpServerId { get; set; }

    [Column("expiration", TypeName = "datetime")]
    public DateTime? Expiration { get; set; }

    [Column("creation_time_utc", TypeName = "datetime")]
    public DateTime? CreationTimeUtc { get; set; }

    [Column("type")]
    public int? Type { get; set; }

    [ForeignKey(nameof(Entity.Id))]
    public virtual Entity Entity { get; set; }

    /// <summary>
    /// This collection has no initializer, so it is null on a new object until it is assigned or
    /// loaded.
    /// </summary>
    public virtual ICollection<BpTenantRepository> BpTenantRepositories { get; set; }
}

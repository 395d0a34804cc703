/*
 * Maps a monitor.BpTenantRepository row keyed by Id, with TenantId and RepositoryId as nullable
 * Guid columns. The BpTenantCloud navigation carries no ForeignKey attribute, so this class does
 * not set how it is matched.
 */
namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpTenantRepository", Schema = "monitor")]
public class BpTenantRepository
{
    [Key]
    [Column("id")]
    public long Id { get; set; }

    [Column("uid")]
    public Guid? Uid { get; set; }

    [Column("bp_server_id")]
    public long? BpServerId { get; set; }

    [Column("tenant_id")]
    public Guid? TenantId { get; set; }

    [Column("repository_id")]
    public Guid? RepositoryId { get; set; }

    [Column("state")]
    public int? State { get; set; }

    /// <summary>
    /// The latest_* columns are stored independently, and this class computes none of them from
    /// another.
    /// </summary>
    [Column("latest_quota")]
    public int? LatestQuota { get; set; }

    [Column("latest_used_quota")]
    public int? LatestUsedQuota { get; set; }

    [Column("latest_vms_count")]
    public int? LatestVmsCount { get; set; }

    [Column("latest_last_active", TypeName = "datetime")]
    public DateTime? LatestLastActive { get; set; }

    [Column("latest_server_count")]
    public int? LatestServerCount { get; set; }

    [Column("latest_workstation_count")]
    public int? LatestWorkstationCount { get; set; }

    [ForeignKey(nameof(Entity.Id))]
    public virtual Entity Entity { get; set; }

    public virtual BpTenantCloud BpTenantCloud { get; set; }
}

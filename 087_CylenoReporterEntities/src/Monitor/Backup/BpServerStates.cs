/*
 * Maps monitor.BpServerStates with BpServerId alone as the key, so each server has at most one row
 * here, and BpBackupServer links back to it.
 */
namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpServerStates", Schema = "monitor")]
public class BpServerStates
{
    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    /// <summary>
    /// The xml TypeName keeps these columns as database xml, but the property is a raw string, so
    /// any parsing falls to the caller.
    /// </summary>
    [Column("nx_proxy_to_inf_failed_connections", TypeName = "xml")]
    public string NxProxyToInfFailedConnections { get; set; }

    [Column("nx_platform_to_inf_failed_connections", TypeName = "xml")]
    public string NxPlatformToInfFailedConnections { get; set; }

    [Column("nx_platform_to_proxy_failed_connections", TypeName = "xml")]
    public string NxPlatformToProxyFailedConnections { get; set; }

    [Column("nx_platform_failed_connection_time", TypeName = "datetime")]
    public DateTime? NxPlatformFailedConnectionTime { get; set; }

    [Column("exp_failed_connections", TypeName = "xml")]
    public string ExpFailedConnections { get; set; }

    /// <summary>
    /// This column has no TypeName, so it gets the provider's default DateTime mapping rather than
    /// the datetime type used above.
    /// </summary>
    [Column("bp_last_check_time")]
    public DateTime? BpLastCheckTime { get; set; }

    public virtual BpBackupServer BpBackupServer { get; set; }
}

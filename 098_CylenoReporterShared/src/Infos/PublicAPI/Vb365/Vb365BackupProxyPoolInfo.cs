namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    /// <summary>
    /// Information about backup proxy pool in Cyleno Backup for Microsoft 365 server.
    /// </summary>
    public class Vb365BackupProxyPoolInfo
    {
        /// <summary>
        /// Unique identifier of the backup proxy pool in Cyleno Reporter.
        /// </summary>
        public long BackupProxyPoolId { get; set; }
        /// <summary>
        /// Unique identifier of the backup proxy pool in Cyleno Backup for Microsoft 365.
        /// </summary>
        public Guid? BackupProxyPoolUidInVb365 { get; set; }
        /// <summary>
        /// Name of the backup proxy pool.
        /// </summary>
        public string? Name { get; set; }
        /// <summary>
        /// Unique identifier of the Cyleno Backup for Microsoft 365 server in Cyleno Reporter.
        /// </summary>
        public long? Vb365ServerId { get; set; }
    }
}

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    /// <summary>
    /// Information about backup proxy in Cyleno Backup for Microsoft 365 server.
    /// </summary>
    public class Vb365BackupProxyInfo
    {
        /// <summary>
        /// Unique identifier of the backup proxy in Cyleno Reporter.
        /// </summary>
        public long BackupProxyId { get; set; }
        /// <summary>
        /// Unique identifier of the backup proxy in Cyleno Backup for Microsoft 365.
        /// </summary>
        public Guid? BackupProxyUidInVb365 { get; set; }
        /// <summary>
        /// If included to a proxy pool, the unique identifier of the proxy pool in Cyleno Backup for Microsoft 365.
        /// </summary>
        public Guid? BackupProxyPoolUidInVb365 { get; set; }
        /// <summary>
        /// Unique identifier of the Cyleno Backup for Microsoft 365 server in Cyleno Reporter.
        /// </summary>
        public long? Vb365ServerId { get; set; }
        /// <summary>
        /// Type of the backup proxy.
        /// </summary>
        public Vb365ProxyType Type { get; set; }
        /// <summary>
        /// Indicates if the server uses internet proxy.
        /// </summary>
        public bool? UseInternetProxy { get; set; }
        /// <summary>
        /// Type of the internet proxy.
        /// </summary>
        public Vb365InternetProxyType InternetProxyType { get; set; }
        /// <summary>
        /// Hostname of the backup proxy.
        /// </summary>
        public string? HostName { get; set; }
        /// <summary>
        /// Description of the backup proxy.
        /// </summary>
        public string? Description { get; set; }
        /// <summary>
        /// Port used in the communication with the backup proxy.
        /// </summary>
        public int? Port { get; set; }
        /// <summary>
        /// Number of threads handling backup and restore tasks.
        /// </summary>
        public int? ThreadsNumber { get; set; }
        /// <summary>
        /// Indicates if the network throttling is enabled.
        /// </summary>
        public bool? EnableNetworkThrottling { get; set; }
        /// <summary>
        /// Current status of the backup proxy
        /// </summary>
        public Vb365ProxyStatus Status { get; set; }
        /// <summary>
        /// List of backup repositories associated with the proxy.
        /// </summary>
        public IEnumerable<long>? RepositoryIds { get; set; }
    }
}

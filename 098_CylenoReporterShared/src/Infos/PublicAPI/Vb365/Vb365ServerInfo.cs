namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    /// <summary>
    /// Information about Cyleno Backup for Microsoft 365 server
    /// </summary>
    public class Vb365ServerInfo
    {
        /// <summary>
        /// Unique identifier of a Cyleno Backup for Microsoft 365 server in Cyleno Reporter.
        /// </summary>
        public long Vb365ServerId { get; set; }
        /// <summary>
        /// Hostname of a Cyleno Backup for Microsoft 365 server.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Version of a Cyleno Backup for Microsoft 365 server.
        /// </summary>
        public string? Version { get; set; }
        /// <summary>
        /// REST API port number.
        /// </summary>
        public int? Port { get; set; }
        /// <summary>
        /// Error that appears when Cyleno Reporter fails to connect to a Cyleno Backup for Microsoft 365 server.
        /// </summary>
        public string? ConnectionError { get; set; }
        /// <summary>
        /// Current status of a Cyleno Backup for Microsoft 365 server.
        /// </summary>
        public Vb365ServerConnectionState ConnectionState { get; set; }
    }
}

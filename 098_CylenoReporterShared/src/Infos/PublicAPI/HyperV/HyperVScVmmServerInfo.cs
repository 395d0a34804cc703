namespace Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV
{
    /// <summary>
    /// Represents HyperV's SCVMM server used for environment monitoring
    /// </summary>
    public class HyperVScVmmServerInfo
    {
        /// <summary>
        /// SCVMM server ID
        /// </summary>
        public long ScvmmServerId { get; set; }

        /// <summary>
        /// SCVMM name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Port number
        /// </summary>
        public int? Port { get; set; }

        /// <summary>
        /// Error message returned in case of connection problems
        /// </summary>
        public string ConnectionError { get; set; }

        /// <summary>
        /// Returns connection state
        /// </summary>
        public HyperVConnectionState ConnectionState { get; set; }

        /// <summary>
        /// Product version
        /// </summary>
        public string Version { get; set; }
    }
}

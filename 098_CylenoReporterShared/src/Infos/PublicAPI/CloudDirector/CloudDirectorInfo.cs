namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector
{
    /// <summary>
    /// Represents a cloud director server used for environment monitoring
    /// </summary>
    public class CloudDirectorInfo
    {
        /// <summary>
        /// Cloud director server ID
        /// </summary>
        public long CloudDirectorServerId { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Returns connection state
        /// </summary>
        public CloudDirectorConnectionState ConnectionState { get; set; }

        /// <summary>
        /// Error message returned in case of connection problems
        /// </summary>
        public string ConnectionError { get; set; }

        /// <summary>
        /// Version
        /// </summary>
        public string Version { get; set; }
    }
}

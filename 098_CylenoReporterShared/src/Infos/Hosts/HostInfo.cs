namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    /// <summary>
    /// Monitored service host summary.
    /// </summary>
    public class HostInfo
    {
        /// <summary>
        /// Service host name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Service host id
        /// </summary>
        public long HostId { get; set; }

        /// <summary>
        /// Type of the service host
        /// </summary>
        public HostType Type { get; set; }

        /// <summary>
        /// Port used to connect to service host
        /// </summary>
        public int? Port { get; set; }

        /// <summary>
        /// Service host version
        /// </summary>
        public string Version { get; set; }

        public HostStatus Status { get; set; }

        public LicenseBehaviourStatus LicenseBehaviour { get; set; }

        /// <summary>
        /// Whether the host is excluded from processing.
        /// </summary>
        public ExcludeState ExcludeState { get; set; }
    }
}

using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV
{
    /// <summary>
    /// Represents HyperV's host cluster used for environment monitoring
    /// </summary>
    public class HyperVClusterInfo
    {
        /// <summary>
        /// Host cluster ID
        /// </summary>
        public long HostClusterId { get; set; }

        /// <summary>
        /// Host cluster name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// ScVmm server Id
        /// </summary>
        public long? ScvmmServerId { get; set; }

        /// <summary>
        /// Error message returned in case of connection problems
        /// </summary>
        public string ConnectionError { get; set; }

        /// <summary>
        /// Returns connection state
        /// </summary>
        public HyperVConnectionState ConnectionState { get; set; }

        /// <summary>
        /// Represents Business View's groups which include a host cluster
        /// </summary>
        public IEnumerable<long> BusinessViewGroupIds { get; set; }
    }
}

using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    /// <summary>
    /// Cyleno Backup Enterprise Manager server information
    /// </summary>
    public class EnterpriseManagerServerInfo
    {
        /// <summary>
        /// VBEM server ID
        /// </summary>
        /// <example>12</example>
        public long EnterpriseManagerServerId { get; set; }

        /// <summary>
        /// Linked backup servers
        /// </summary>
        public IEnumerable<long> BackupServerIds { get; set; }

        /// <summary>
        /// Cyleno Backup Enterprise Manager server name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Cyleno Backup Enterprise Manager server version
        /// </summary>
        /// <example>10.1.1.2261</example>
        public string Version { get; set; }

        /// <summary>
        /// Cyleno Backup Enterprise Manager server connection error
        /// </summary>
        /// <example>The RPC server is unavailable</example>
        public string ConnectionError { get; set; }

        /// <summary>
        /// Cyleno Backup Enterprise Manager connection state Possible values: [Unknown, Connected, Error]
        /// </summary>
        /// <example>Connected</example>
        public EnterpriseManagerConnectionState ConnectionState { get; set; }

        /// <summary>
        /// Platform type of server
        /// Possible values: [Unknown, Undefined, Saas, Aws, Azure, HyperV, Nimble, EvteTo]
        /// </summary>
        /// <example>EvteTo</example>
        public BackupPlatformType Platform { get; set; }
    }
}

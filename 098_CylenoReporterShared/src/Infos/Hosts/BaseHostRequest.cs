using System.ComponentModel;

namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    /// <summary>
    /// Common fields for adding or editing a host.
    /// </summary>
    public class BaseHostRequest
    {
        public long CredentialId { get; set; }

        /// <summary>
        /// Optional separate credential for the agent service; null means none is given.
        /// </summary>
        public long? AgentServiceCredentialId { get; set; }

        public string Host { get; set; }

        /// <summary>
        /// Port is a value type; 0 means it was not set by the caller.
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// If it has value:
        /// allow / or disallow Embedded Dashboard access.
        /// If it is null:
        /// do not change the value.
        /// </summary>
        [DefaultValue(true)]
        public bool? EmbeddedDashboardAccess { get; set; }
    }
}

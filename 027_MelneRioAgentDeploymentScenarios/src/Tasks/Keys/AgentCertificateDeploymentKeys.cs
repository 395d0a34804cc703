/*
 * Supplies store key names for an agent certificate deployment, rooted at this type's name with no
 * outer prefix, plus a nested connection polling key set.
 */
using System.ComponentModel;
using JetBrains.Annotations;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class AgentCertificateDeploymentKeys : KeySet
    {
        /// <summary>
        /// Prefix is "AgentCertificateDeploymentKeys", so CertificateKey is
        /// "AgentCertificateDeploymentKeys.CertificateKey" and the polling keys sit under
        /// "AgentCertificateDeploymentKeys.AgentConnectionPollingKeys".
        /// </summary>
        public AgentCertificateDeploymentKeys() : base(nameof(AgentCertificateDeploymentKeys))
        {
            AgentConnectionPolling = new AgentConnectionPollingKeys(Prefix);
        }

        [UsedImplicitly] public string AgentIdKey => GetKey(nameof(AgentIdKey));

        [UsedImplicitly] public string AgentInstanceIdKey => GetKey(nameof(AgentInstanceIdKey));

        [UsedImplicitly] public string AgentHostNameKey => GetKey(nameof(AgentHostNameKey));

        [UsedImplicitly] public string CertificateKey => GetKey(nameof(CertificateKey));

        public AgentConnectionPollingKeys AgentConnectionPolling { get; }

        /// <summary>
        /// A shared instance; the constructor stays public, so other instances can exist and
        /// produce identical key strings.
        /// </summary>
        [UsedImplicitly]
        public static AgentCertificateDeploymentKeys Instance { get; } = new();
    }
}

/*
 * Key names for the Linux bundle spec and agent setup config under a caller prefix, e.g.
 * "P.LinuxAgentBundleKeys.BundleSpec".
 */
using System.ComponentModel;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class LinuxAgentBundleKeys : KeySet
    {
        public LinuxAgentBundleKeys(string prefix) : base(GetKey(prefix, nameof(LinuxAgentBundleKeys)))
        {
        }

        public string BundleSpec => GetKey(nameof(BundleSpec));

        public string AgentSetupConfig => GetKey(nameof(AgentSetupConfig));
    }
}

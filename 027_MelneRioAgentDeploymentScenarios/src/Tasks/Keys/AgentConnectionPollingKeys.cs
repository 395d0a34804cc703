/*
 * Names the store keys for connection polling interval and timeout, nested under a parent prefix.
 */
using System.ComponentModel;
using JetBrains.Annotations;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class AgentConnectionPollingKeys : KeySet
    {
        /// <summary>
        /// Joining prefix and type name here gives the same result as passing both to the base,
        /// e.g. "P.AgentConnectionPollingKeys.TimeoutMinutesKey".
        /// </summary>
        public AgentConnectionPollingKeys(string prefix) : base(GetKey(prefix, nameof(AgentConnectionPollingKeys)))
        {
        }

        [UsedImplicitly]
        public string IntervalSecondsKey => GetKey(nameof(IntervalSecondsKey));

        [UsedImplicitly]
        public string TimeoutMinutesKey => GetKey(nameof(TimeoutMinutesKey));
    }
}

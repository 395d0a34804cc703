/*
 * Key names for installer exit-code values, e.g. ExitCodeKeys("X").RebootRequired gives
 * "X.ExitCodeKeys.RebootRequired".
 */
using System.ComponentModel;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class ExitCodeKeys : KeySet
    {
        public ExitCodeKeys(string prefix) : base(prefix, nameof(ExitCodeKeys))
        {
        }

        public string Success => GetKey(nameof(Success));

        public string RebootRequired => GetKey(nameof(RebootRequired));
    }
}

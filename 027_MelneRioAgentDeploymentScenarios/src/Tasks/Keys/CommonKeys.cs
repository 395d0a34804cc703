/*
 * Fixed, unprefixed key strings of the form "CommonKeys.Name"; the nested Bool and Int groups
 * insert their group name, e.g. "CommonKeys.Bool.True" or "CommonKeys.Int.Zero".
 */
using System.ComponentModel;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal static class CommonKeys
    {
        internal const string MachineNameKey = nameof(CommonKeys) + "." + nameof(MachineNameKey);
        internal const string RebootRequired = nameof(CommonKeys) + "." + nameof(RebootRequired);
        internal const string RebootFinished = nameof(CommonKeys) + "." + nameof(RebootFinished);
        /// <summary>
        /// Same format as the constants above, but a static field rather than a const, so C# won't
        /// accept it where a constant is required, such as an attribute argument or a case label.
        /// </summary>
        internal static string IsAgentDisconnected = nameof(CommonKeys) + "." + nameof(IsAgentDisconnected);
        internal static string LastExceptionMessage = nameof(CommonKeys) + "." + nameof(LastExceptionMessage);

        /// <summary>
        /// These values are built from names alone, so no KeySet instance is needed to obtain them.
        /// </summary>
        internal static class Bool
        {
            internal const string Type = nameof(CommonKeys) + "." + nameof(Bool) + "." + nameof(Type);
            internal const string True = nameof(CommonKeys) + "." + nameof(Bool) + "." + nameof(True);
            internal const string False = nameof(CommonKeys) + "." + nameof(Bool) + "." + nameof(False);
        }

        internal static class Int
        {
            internal const string Type = nameof(CommonKeys) + "." + nameof(Int) + "." + nameof(Type);
            internal const string Zero = nameof(CommonKeys) + "." + nameof(Int) + "." + nameof(Zero);
        }
    }
}

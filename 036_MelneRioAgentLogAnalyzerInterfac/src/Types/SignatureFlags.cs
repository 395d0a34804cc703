/*
 * Bit flags for SignatureInfo, so 3 means TriggerOnlyOnce and CloudConnect together.
 */
using System;

namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    [Flags]
    public enum SignatureFlags
    {
        None = 0,
        TriggerOnlyOnce = 1,
        CloudConnect = 2
    }
}

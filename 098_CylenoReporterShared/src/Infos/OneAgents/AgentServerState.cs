/*
 * Agent server states; Unknown is 0 and so the default.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
    public enum AgentServerState
    {
        Unknown = 0,
        Ok = 1,
        NotResponding = 2,
        Excluded = 3,
        UnsupportedVersion = 4
    }
}

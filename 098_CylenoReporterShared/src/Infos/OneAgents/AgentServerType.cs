/*
 * Agent server kinds; only VbrServer is named beside Unknown at 0.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
    public enum AgentServerType
    {
        Unknown = 0,
        VbrServer = 1
    }
}

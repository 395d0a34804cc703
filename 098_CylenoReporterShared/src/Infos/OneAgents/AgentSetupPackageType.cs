/*
 * Setup package kinds; Windows is 0 here but 1 in OsType.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
    public enum AgentSetupPackageType
    {
        Windows = 0,
        Linux = 1,
    }
}

/*
 * Summary states; Green, Yellow and Red follow Unknown 0 and None 1.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
    public enum AgentSummaryState
    {
        Unknown = 0,
        None = 1,
        Green = 2,
        Yellow = 3,
        Red = 4
    }
}

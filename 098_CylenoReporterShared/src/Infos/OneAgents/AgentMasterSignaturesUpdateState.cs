/*
 * Signature update states; Unknown 0 and None 1 are separate values.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
    public enum AgentMasterSignaturesUpdateState
    {
        Unknown = 0,
        None = 1,
        Ok = 2,
        Failed = 3
    }
}

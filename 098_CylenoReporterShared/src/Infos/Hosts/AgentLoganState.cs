/*
 * AgentLogan states with Unknown at 0, the default value.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public enum AgentLoganState
    {
        Unknown = 0,
        Ok = 1,
        Warning = 2,
        Error = 3,
        Running = 4
    }
}

/*
 * Agent states from 0 to 15; Unknown and None are distinct, and Installing, Updating, Uninstalling
 * and Repairing are each followed by their failed state.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
    public enum AgentState
    {
        Unknown = 0,
        None = 1,
        NotInstalled = 2,
        Connecting = 3,
        Connected = 4,
        Installing = 5,
        InstallFailed = 6,
        NotResponding = 7,
        Updating = 8,
        UpdateFailed = 9,
        Uninstalling = 10,
        UninstallFailed = 11,
        Repairing = 12,
        RepairFailed = 13,
        ManagedBy = 14,
        Duplicated = 15
    }
}

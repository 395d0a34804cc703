/*
 * VM states numbered without gaps from 0 to 10, from Enabled 1 and Paused 3 through Starting 5 to
 * Resuming 10.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV
{
    public enum HyperVVmPowerState
    {
        Unknown = 0,
        Enabled = 1,
        Disabled = 2,
        Paused = 3,
        Suspended = 4,
        Starting = 5,
        Snapshotting = 6,
        Saving = 7,
        Stopping = 8,
        Pausing = 9,
        Resuming = 10,
    }
}

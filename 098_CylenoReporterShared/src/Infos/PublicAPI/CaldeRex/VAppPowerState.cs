/*
 * PoweredOn 1 and PoweredOff 2 follow the host order, not CaldeRexVmPowerState, where PoweredOff
 * is 1.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public enum VAppPowerState
    {
        Unknown = 0,
        PoweredOn = 1,
        PoweredOff = 2,
        Suspended = 3,
        PartiallyRunning = 4,
        InconsistentState = 5,
    }
}

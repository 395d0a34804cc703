/*
 * PoweredOn is 1 and PoweredOff 2, the reverse of CaldeRexVmPowerState.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public enum CaldeRexHostPowerState
    {
        Unknown = 0,
        PoweredOn = 1,
        PoweredOff = 2,
        Standby = 3,
    }
}

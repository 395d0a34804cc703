namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    /// <summary>
    /// PoweredOff is 1 and PoweredOn is 2, which is the reverse of CaldeRexHostPowerState.
    /// </summary>
    public enum CaldeRexVmPowerState
    {
        Unknown = 0,
        PoweredOff = 1,
        PoweredOn = 2,
        Suspended = 3,
    }
}

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV
{
    /// <summary>
    /// The values match CaldeRexHostPowerState.
    /// </summary>
    public enum HyperVHostPowerState
    {
        Unknown = 0,
        PoweredOn = 1,
        PoweredOff = 2,
        Standby = 3,
    }
}

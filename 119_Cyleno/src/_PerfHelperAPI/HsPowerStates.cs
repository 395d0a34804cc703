/*
 * Power state reported by IHostSystem.PowerState; zero, the default, means Unknown.
 */
namespace _PerfHelperAPI
{
    public enum HsPowerStates
    {
        Unknown = 0,
        PoweredOn,
        PoweredOff,
        StandBy
    }
}

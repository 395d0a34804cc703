/*
 * VM power state with explicit values; Unknown (0) is the default.
 */
namespace _PerfHelperAPI
{
    public enum VmPowerState
    {
        Unknown = 0,
        PoweredOff = 1,
        PoweredOn = 2,
        Suspended = 3
    }
}

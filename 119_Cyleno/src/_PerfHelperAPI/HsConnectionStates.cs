/*
 * Connection state of IHostSystem; Unknown is 0, so default values read as Unknown.
 */
namespace _PerfHelperAPI
{
    public enum HsConnectionStates
    {
        Unknown = 0,
        Connected,
        NotResponding,
        Disconnected
    }
}

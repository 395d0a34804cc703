/*
 * VM connection state with explicit values 0–5; Unknown is the default.
 */
namespace _PerfHelperAPI
{
    public enum VmConnectionState
    {
        Unknown = 0,
        Connected = 1,
        Disconnected = 2,
        Orphaned = 3,
        Inaccessible = 4,
        Invalid = 5,
    }
}

/*
 * Tools status of a VM, ordered from NotInstalled to Ok; Unknown is 0.
 */
namespace _PerfHelperAPI
{
    public enum VmToolsStatus
    {
        Unknown = 0,
        NotInstalled,
        NotRunning,
        Old,
        Ok
    }
}

/*
 * Virtual app power state, including transitional states; Unknown is 0.
 */
namespace _PerfHelperAPI
{
    public enum VaPowerState
    {
        Unknown = 0,
        Started,
        Stopped,
        Starting,
        Stopping
    }
}

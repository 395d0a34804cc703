/*
 * Read-only name and parent of a compute resource that is also an IMoRef.
 */
namespace _PerfHelperAPI
{
    public interface IComputeResource : IMoRef
    {
        string Name { get; }
        IMoRef Parent { get; }
    }
}

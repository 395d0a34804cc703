/*
 * Read-only name and parent of a pool object that is also an IMoRef.
 */
namespace _PerfHelperAPI
{
    public interface IClusterResourcePool : IMoRef
    {
        string Name { get; }
        IMoRef Parent { get; }
    }
}

/*
 * Virtual app view: name, parent, product details, power state and CPU and memory usage. Unlike
 * IResourcePool, it does not extend IMoRef.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("2A698D64-CB7A-4ab9-B3B3-EEBE05671C8F")]
    public interface IVirtualApp
    {
        string Name { get; }
        IMoRef Parent { get; }
        string ProductName { get; }
        string ProductVersion { get; }
        string ProductVendor { get; }
        VaPowerState PowerState { get; }
        IRpResourceUsage CpuUsage { get; }
        IRpResourceUsage MemoryUsage { get; }
    }
}

/*
 * Resource pool view with name and parent, separate CPU and memory allocation settings, and
 * separate CPU and memory usage figures.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("450EF2D5-74E1-4fee-9EF8-BA46A07DCF11")]
    public interface IResourcePool : IMoRef
    {
        string Name { get; }
        IMoRef Parent { get; }
        IRpResourceAllocation CpuAllocation { get; }
        IRpResourceAllocation MemoryAllocation { get; }
        IRpResourceUsage CpuUsage { get; }
        IRpResourceUsage MemoryUsage { get; }
    }
}

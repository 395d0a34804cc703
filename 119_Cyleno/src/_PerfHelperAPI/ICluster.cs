/*
 * Read-only cluster view: name, two feature flags, CPU and memory totals, core and host counts,
 * and the parent reference. Inheriting IMoRef lets a cluster be passed wherever an IMoRef is
 * expected.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("F1ECDC23-25DF-4af0-8127-1CA697AF6077")]
    public interface ICluster : IMoRef
    {
        string Name { get; }
        bool IsDasEnabled { get; }
        bool IsDrsEnabled { get; }
        long TotalCpu { get; }
        long TotalMemory { get; }
        int CpuCoreCount { get; }
        int HostCount { get; }
        IMoRef Parent { get; }
    }
}

/*
 * Read-only host view holding the hardware description, capacity, maintenance and vMotion flags,
 * connection and power state, current CPU and memory usage, and boot time. Two methods return
 * arrays instead of properties: hardware sensors as IHsHardwareSensor entries, and VMFS mounts as
 * IHsVmfsMountInfo entries.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("32D5F459-7849-4174-8A69-C96021F61FA1")]
    public interface IHostSystem : IMoRef
    {
        #region Properties
        string Name { get; }
        string Vendor { get; }
        string Model { get; }
        string Version { get; }
        string CpuModel { get; }
        int CpuPackagesCount { get; }
        int CpuCoresCount { get; }
        int CpuMhz { get; }
        long MemorySize { get; }
        int NicCount { get; }
        int HbaCount { get; }
        bool IsMaintenanceMode { get; }
        bool IsVmotionEnabled { get; }
        IMoRef Parent { get; }
        HsConnectionStates ConnectionState { get; }
        HsPowerStates PowerState { get; }
        int CpuUsage { get; }
        int MemoryUsage { get; }
        DateTime BootTime { get; }
        #endregion

        #region Methods
        IHsHardwareSensor[] GetSensors();
        IHsVmfsMountInfo[] GetVmfsMountInfo();
        #endregion
    }
}

using System;
using System.Runtime.InteropServices;

using MelneRio.Enums.CaldeRex;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Host system entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("32D5F459-7849-4174-8A69-C96021F61FA1")]
    public interface IHostSystem : IMoRef, IObjectPermissions
    {
        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Vendor.
        /// </summary>
        string Vendor { get; }

        /// <summary>
        /// Model.
        /// </summary>
        string Model { get; }

        /// <summary>
        /// Version.
        /// </summary>
        string Version { get; }

        /// <summary>
        /// API Version.
        /// </summary>
        string ApiVersion { get; }

        /// <summary>
        /// CPU model.
        /// </summary>
        string CpuModel { get; }

        /// <summary>
        /// CPU packagesCount.
        /// </summary>
        int CpuPackagesCount { get; }

        /// <summary>
        /// CPU coresCount.
        /// </summary>
        int CpuCoresCount { get; }

        /// <summary>
        /// CPU Mhz.
        /// </summary>
        int CpuMhz { get; }

        /// <summary>
        /// Memory size.
        /// </summary>
        long MemorySize { get; }

        /// <summary>
        /// NIC count.
        /// </summary>
        int NicCount { get; }

        /// <summary>
        /// HBA count.
        /// </summary>
        int HbaCount { get; }

        /// <summary>
        /// Is maintenance mode.
        /// </summary>
        bool IsMaintenanceMode { get; }

        /// <summary>
        /// Is VMotion enabled.
        /// </summary>
        bool IsVmotionEnabled { get; }

        /// <summary>
        /// Parent.
        /// </summary>
        IMoRef Parent { get; }

        /// <summary>
        /// Datastores.
        /// </summary>
        IMoRef[] Datastores { get; }

        /// <summary>
        /// Networks.
        /// </summary>
        IMoRef[] Networks { get; }

        /// <summary>
        /// Product line ID.
        /// </summary>
        string ProductLineId { get; }

        /// <summary>
        /// Connection state.
        /// </summary>
        HsConnectionStates ConnectionState { get; }

        /// <summary>
        /// Power state.
        /// </summary>
        HsPowerStates PowerState { get; }

        /// <summary>
        /// CPU usage.
        /// </summary>
        int CpuUsage { get; }

        /// <summary>
        /// Memory usage.
        /// </summary>
        int MemoryUsage { get; }

        /// <summary>
        /// Boot time.
        /// </summary>
        DateTime BootTime { get; }

        /// <summary>
        /// Get sensors.
        /// </summary>
        /// <returns>Array of IHsHardwareSensor.</returns>
        IHsHardwareSensor[] GetSensors();

        /// <summary>
        /// Get vmfs mount info.
        /// </summary>
        /// <returns>Array of <see cref="IHsVmfsMountInfo"/>.</returns>
        IHsVmfsMountInfo[] GetVmfsMountInfo();

        /// <summary>
        /// Is available host.
        /// </summary>
        /// <returns>Host availability.</returns>
        bool IsAvailableHost();

        /// <summary>
        /// Triggered sensor groups.
        /// </summary>
        IHsTriggeredSensorGroup[] TriggeredSensorGroups { get; }

        /// <summary>
        /// Portgroups.
        /// </summary>
        IHsPortgroup[] Portgroups { get; }

        /// <summary>
        /// Sensors property.
        /// </summary>
        IHsHardwareSensor[] SensorsProp { get; }

        /// <summary>
        /// Vmfs mount info property.
        /// </summary>
        IHsVmfsMountInfo[] VmfsMountInfoProp { get; }

        /// <summary>
        /// Pnics.
        /// </summary>
        IHsPnic[] Pnics { get; }
    }

    /// <summary>
    /// Host system hardware sensor.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("AC8FA96B-8866-4a10-AD0A-02C1823E280F")]
    public interface IHsHardwareSensor
    {
        /// <summary>
        /// Type.
        /// </summary>
        string SensorType { get; }

        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// State.
        /// </summary>
        int State { get; }

        /// <summary>
        /// Reading.
        /// </summary>
        double Reading { get; }

        /// <summary>
        /// Units.
        /// </summary>
        string Units { get; }

        /// <summary>
        /// Details.
        /// </summary>
        string Details { get; }
    }

    /// <summary>
    /// Host system PNIC (required for alarms).
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("E5C161D5-90EB-4E58-8E78-4BF7030AD39F")]
    public interface IHsPnic
    {
        /// <summary>
        /// Key.
        /// </summary>
        string Key { get; }

        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Is down.
        /// </summary>
        bool IsDown { get; }
    }

    /// <summary>
    /// Host system portgroup (required for alarms).
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("6EF2279A-ECDB-4AEB-8A15-8ED920E7BE00")]
    public interface IHsPortgroup
    {
        /// <summary>
        /// Esx.
        /// </summary>
        IMoRef Esx { get; }

        /// <summary>
        /// Key.
        /// </summary>
        string Key { get; }

        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }
    }

    /// <summary>
    /// Host system triggered sensor group (required for alarms).
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("B30135A2-4D2B-4827-AB57-FDD9DA2E8950")]
    public interface IHsTriggeredSensorGroup
    {
        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// State.
        /// </summary>
        int State { get; }
    }

    /// <summary>
    /// Host system VMFS mount info.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("1DD83B42-F44A-4da5-9F52-22EA8F5E56E9")]
    public interface IHsVmfsMountInfo
    {
        /// <summary>
        /// Partition name.
        /// </summary>
        string PartitionName { get; }

        /// <summary>
        /// Volume name.
        /// </summary>
        string VolumeName { get; }

        /// <summary>
        /// Volume UUID.
        /// </summary>
        string VolumeUuid { get; }
    }
}
